/*
 * Runs a 60-second matching minigame. The player taps, among 28 shuffled board boxes, the gem that
 * matches the center of a seven-icon target strip, while a runner crosses the screen and a hidden
 * character pops up at five shuffled moments. VVUI_OnUpdate drains the timer each frame and drives
 * the pause covers, the pop-up state machine, the combo fade, the warning flash and the short
 * post-tap lockout that reshuffles the board. Touched and HitIlenoar take input from
 * VVUI_OnControl and change score, combo, timer and the pop-up's face. ReadyToPlay, run on
 * PreVisible, fills the target queue, board and appear schedule that these paths index into, and
 * only then does GameStart set _start. SendResult reports the recorded combos, score, penalty
 * count and play time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.Json;
using TORTEVIO.R.K;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;

using Melvania.Game;

namespace TORTEVIO.UI.Group.GemStoneCatch
{
    /// <summary>
    /// Holds all per-round state; the only static member is the gem id table.
    /// </summary>
    public sealed class GemStoneCatch : GemStoneCatch_AutoGen
    {
        private const float ComboTime = 2f;
        /// <summary>
        /// Rate per second at which _comboTime advances in PlayCombo, so a combo's text fades over
        /// 1 / 0.5 = 2 seconds unless another match resets it.
        /// </summary>
        private const float DeltaCombo = 0.5f;
        private const string ComboFormat = "{0} Combo";

        /// <summary>
        /// The 27 gem ids placed on the board; 0 is reserved for the trap and -1 for empty strip
        /// slots, so neither appears here.
        /// </summary>
        private static readonly int[] _gemArray = new int[27]
        {
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10,
            11, 12, 13, 14, 15, 16, 17, 18, 19, 20,
            21, 22, 23, 24, 25, 26, 27
        };

        /// <summary>
        /// Queue of target ids; index Center is the current target and its neighbours fill the
        /// strip. Touched drops the head on every tap and appends only when the count is at most
        /// the strip length, so it never falls below the seven entries RefreshGameBoard reads.
        /// </summary>
        private List<int> _gemList = new List<int>(50);

        /// <summary>
        /// Scratch copy of _gemArray that the shuffle in RefreshGameBoard consumes.
        /// </summary>
        private List<int> _boardList = new List<int>(_gemArray.Length);
        /// <summary>
        /// Current layout: 28 ids matching the Box, Item and Frame controls by index, with exactly
        /// one 0 marking the trap.
        /// </summary>
        private List<int> _board = new List<int>(_gemArray.Length);

        /// <summary>
        /// Length of each finished combo, kept until the next ReadyToPlay and sent by SendResult.
        /// </summary>
        private List<int> _combos = new List<int>(50);
        /// <summary>
        /// Remaining-timer thresholds, in descending order, at which the hidden character may pop
        /// up; MoveIlenoar consumes them from the front.
        /// </summary>
        private List<float> _appearTimes = new List<float>(5);

        private bool _start;
        private bool _equal;

        private bool _readyToAppear;
        private bool _runningLeftDir;
        private bool _playRunning;
        private bool _playWarning;
        private bool _warningIncrease;
        private bool _playHurry;

        /// <summary>
        /// Mirrors whether the cover images are shown; set while the game timer delivers a zero
        /// delta.
        /// </summary>
        private bool _paused;
        /// <summary>
        /// True during the 0.2 s lockout after a tap, while Touched ignores input.
        /// </summary>
        private bool _touched;

        /// <summary>
        /// Progress of the runner's current crossing from 0 to 1, advancing 0.5 per second.
        /// </summary>
        private float _runnningTime;
        /// <summary>
        /// Progress through the current MoveIlenoar phase; SetDefaultState resets it at each phase
        /// change.
        /// </summary>
        private float _ilenoarTime;
        private float _warningTime;
        /// <summary>
        /// Seconds left in the round; starts at 60 and also loses 3 per penalty.
        /// </summary>
        private float _timerTime;

        /// <summary>
        /// Game-time seconds actually played, reported by SendResult.
        /// </summary>
        private float _playTime;
        private float _waitTime;
        private float _comboTime;

        /// <summary>
        /// Index of the active strip slot: 7 / 2 = 3.
        /// </summary>
        private int Center;

        private int _touchIndex;
        private int _combo;

        private int _score;
        private int _preScore;
        private int _preIndex;
        /// <summary>
        /// Penalties counted by IlenoarGetScore, reported by SendResult.
        /// </summary>
        private int _ilenoarCount;

        /// <summary>
        /// RightPos is the runner's laid-out start position and LeftPos its mirror through the
        /// anchor origin, so crossings run between two symmetric points.
        /// </summary>
        private Vector3 RightPos;
        private Vector3 LeftPos;

        private Vector3 AppearPos;
        private Vector3 DisappearPos;

        private Outline _outline;

        private IlenoarHaveGemState _hasGemState = IlenoarHaveGemState.Normal;
        private IlenoarMoveState _moveState = IlenoarMoveState.Hide;

        private ImageControl_AutoGen[] _showList;
        private ImageControl_AutoGen[] _gemStones;
        private ImageControl_AutoGen[] _frames;
        private ImageControl_AutoGen[] _covers;

        /// <summary>
        /// Captures layout positions and gathers the control arrays; each loop relies on that
        /// kind's GroupKeys being consecutive from its 01 key.
        /// </summary>
        protected override void VVUI_AfterAllControlInit()
        {
            _outline = Combo.GetComponent<Outline>();

            RightPos = RunIlenoar.RectTransform.anchoredPosition;
            LeftPos = -RightPos;

            // The pop-up character's laid-out position is its hidden spot; it slides to the anchor
            // origin when shown.
            DisappearPos = HideIlenoar.RectTransform.anchoredPosition;
            AppearPos = Vector3.zero;

            // Matches the 60-second round, so the bar empties as _timerTime reaches 0.
            TimeBar.SliderMaxValue = 60f;

            int iconCount = 7;
            _showList = new ImageControl_AutoGen[iconCount];

            for (int i = 0; i < iconCount; i++)
            {
                _showList[i] = Controls[(int)GroupKeys.Show01 + i] as ImageControl_AutoGen;
            }

            iconCount = 28;
            _gemStones = new ImageControl_AutoGen[iconCount];

            for (int i = 0; i < iconCount; i++)
            {
                _gemStones[i] = Controls[(int)GroupKeys.Item01 + i] as ImageControl_AutoGen;
            }

            iconCount = 28;
            _frames = new ImageControl_AutoGen[iconCount];

            for (int i = 0; i < iconCount; i++)
            {
                _frames[i] = Controls[(int)GroupKeys.Frame01 + i] as ImageControl_AutoGen;
            }

            iconCount = 35;
            _covers = new ImageControl_AutoGen[iconCount];

            for (int i = 0; i < iconCount; i++)
            {
                _covers[i] = Controls[(int)GroupKeys.Cover01 + i] as ImageControl_AutoGen;
            }

            Center = _showList.Length / 2;
        }

        protected override void VVUI_OnDisplay(OnDisplay onDisplay)
        {
            // Setup happens before the group becomes visible, but play waits for GameStart.
            if (onDisplay == OnDisplay.PreVisible)
            {
                ReadyToPlay();
            }
            else if (onDisplay == OnDisplay.Invisible)
            {
                _start = false;
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, OnControl onControl)
        {
            if (onControl == OnControl.ClickButton)
            {
                if (kind == GroupKeys.Pause)
                {
                    if (_start)
                    {
                        // Every pause press during play counts; the fourth leaves the game instead
                        // of opening the pause window.
                        G.PauseCount++;

                        if (G.PauseCount > 3)
                        {
                            _paused = false;
                            SetHideGemstones();

                            CallToMgr.LeaveGame(0);

                            return;
                        }

                        CallToMgr.PauseGemStoneCatchButtonClick(true);
                    }
                }
                else if (kind == GroupKeys.HideIlenoar)
                {
                    HitIlenoar();
                }
                else if (kind >= GroupKeys.Box01 && kind <= GroupKeys.Box28)
                {
                    // Box01 to Box28 map to board indices 0 to 27, relying on consecutive keys.
                    int index = (int)(kind - GroupKeys.Box01);
                    Touched(index);
                }
            }
        }

        /// <summary>
        /// Only a backgrounding event during play adds to the same count the pause button uses.
        /// </summary>
        private void OnApplicationPause(bool pause)
        {
            if (_start == false || pause == false) return;

            G.PauseCount++;
        }

        protected override void VVUI_OnUpdate()
        {
            if (State == K.State.Show && _start == true)
            {
                // Catches a pause count over three that is reached while the timer is held, for
                // example through backgrounding, and leaves the game.
                if (G.PauseCount > 3 && Melvania.Timer.GetState() == Melvania.Timer.State.Pause)
                {
                    _paused = false;
                    SetHideGemstones();

                    CallToMgr.LeaveGame(0);

                    return;
                }

                // The game-timer delta is 0 while paused, which SetPausedBehaivor uses to detect
                // the pause.
                float dt = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);

                // A penalty can push the timer below 0; the next frame then ends the round.
                // EndGame clears _start, so the check below skips the rest of that frame.
                if (_timerTime > 0f)
                {
                    _timerTime -= dt;
                    SetTimer(_timerTime);
                }
                else
                {
                    EndGame();
                }

                if (_start == false) return;

                _playTime += dt;

                SetPausedBehaivor(dt);

                MoveIlenoar(dt);

                PlayCombo(dt);
                PlayWarning();

                CheckTouched(dt);
            }
        }

        /// <summary>
        /// Covers are shown while paused and hidden otherwise, so the board cannot be read during a
        /// pause.
        /// </summary>
        private void SetHideGemstones()
        {
            for (int i = 0; i < _covers.Length; i++)
            {
                _covers[i].SpriteEnabled = _paused;
            }
        }

        /// <summary>
        /// On the first zero delta it raises the covers. On the first positive delta after that it
        /// reshuffles the board before lowering them, so the layout seen before the pause is not
        /// the one played after it.
        /// </summary>
        private void SetPausedBehaivor(float time)
        {
            if (time > 0f)
            {
                if (_paused == true)
                {
                    RefreshGameBoard();

                    _paused = false;
                    SetHideGemstones();
                }
            }
            else
            {
                if (_paused == false)
                {
                    _paused = true;
                    SetHideGemstones();
                }
            }
        }

        /// <summary>
        /// Counts 0.2 s of game time after a tap, then clears the lockout and reshuffles the board,
        /// which also removes the tap highlight.
        /// </summary>
        private void CheckTouched(float time)
        {
            if (_touched == true)
            {
                if (_waitTime < 0.2f)
                {
                    _waitTime += time;
                }
                else
                {
                    _touched = false;
                    _waitTime = 0f;

                    RefreshGameBoard();
                }
            }
        }

        /// <summary>
        /// true restarts the fade-in phase from transparent and ends the flash by clearing
        /// _playWarning; false starts the fade-out phase from half alpha.
        /// </summary>
        private void SetWarningIncrease(bool b)
        {
            _warningIncrease = b;
            _warningTime = 0f;

            if (b == true)
            {
                Warning.SetColor(global::C.Ui.Alpha0);
                _playWarning = false;
            }
            else
            {
                Warning.SetColor(global::C.Ui.AlphaPer5);
            }
        }

        /// <summary>
        /// Plays one flash per penalty: fade in to AlphaPer5, fade out to transparent, then
        /// SetWarningIncrease(true) stops it. Lerp clamps at t = 1, so each target alpha is reached
        /// and the phase switches. At 8 per second each phase takes about 1/8 s, and the rate uses
        /// Unity's frame delta rather than the game timer.
        /// </summary>
        private void PlayWarning()
        {
            if (_playWarning == false) return;

            if (_warningIncrease == true)
            {
                if (Warning.GetColor().a < global::C.Ui.AlphaPer5.a)
                {
                    Warning.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.AlphaPer5, _warningTime));
                }
                else
                {
                    SetWarningIncrease(false);
                }
            }
            else
            {
                if (Warning.GetColor().a > global::C.Ui.Alpha0.a)
                {
                    Warning.SetColor(Color.Lerp(global::C.Ui.AlphaPer5, global::C.Ui.Alpha0, _warningTime));
                }
                else
                {
                    SetWarningIncrease(true);
                }
            }

            _warningTime += UnityEngine.Time.deltaTime * 8f;
        }

        /// <summary>
        /// Fades the combo text and its outline from opaque to clear as _comboTime runs from 0 to 1
        /// (2 s at DeltaCombo). If the fade ends without a match resetting _comboTime, the combo is
        /// recorded and cleared.
        /// </summary>
        private void PlayCombo(float time)
        {
            if (_combo < 1) return;

            if (_comboTime < 1f)
            {
                Combo.SetColor(Color.Lerp(global::C.Ui.Alpha1, global::C.Ui.Alpha0, _comboTime));
                _outline.effectColor = Color.Lerp(global::C.Ui.BlackAlpha1, global::C.Ui.BlackAlpha0, _comboTime);

                _comboTime += time * DeltaCombo;
            }
            else
            {
                RecordCombo();
            }
        }

        /// <summary>
        /// Stores a nonzero combo and clears the display; called when a combo ends by timeout,
        /// miss, penalty or end of round.
        /// </summary>
        private void RecordCombo()
        {
            if (_combo > 0)
            {
                _combos.Add(_combo);
            }

            SetCombo(0);
        }

        /// <summary>
        /// Setting any value restarts the fade timer, so each match gives the next one another 2
        /// seconds.
        /// </summary>
        private void SetCombo(int combo)
        {
            _combo = combo;

            if (_combo > 0)
            {
                Combo.SetText(string.Format(ComboFormat, _combo));
                Combo.SetColor(global::C.Ui.Alpha1);

                _outline.effectColor = global::C.Ui.BlackAlpha1;
            }
            else
            {
                Combo.SetText(string.Empty);
            }

            _comboTime = 0f;
        }

        /// <summary>
        /// b true means a right-to-left crossing that starts at RightPos facing forward; false
        /// starts at LeftPos flipped 180 degrees on Y. Clearing _playRunning ends the crossing,
        /// which gives MoveIlenoar a point where it may start a pop-up.
        /// </summary>
        private void SetRunningSide(bool b)
        {
            _playRunning = false;

            _runningLeftDir = b;
            // Keeps the overshoot past 1, so the next crossing starts slightly in.
            if (_runnningTime > 1f)
            {
                _runnningTime -= 1f;
            }

            if (b == true)
            {
                RunIlenoar.RectTransform.anchoredPosition = RightPos;
                RunIlenoar.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            else
            {
                RunIlenoar.RectTransform.anchoredPosition = LeftPos;
                RunIlenoar.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            }
        }

        /// <summary>
        /// Returns a hop height from 0 to delta. The phase is wrapped into [0, π), where sine is
        /// nonnegative, so the path is a chain of arcs. As called, with time = _runnningTime * 2,
        /// duration 0.25 and delta 20, the phase is 16 * _runnningTime: 0.1 gives phase 1.6 and a
        /// height near 20, and one crossing makes about five hops.
        /// </summary>
        private float BounceY(float time, float duration, float delta)
        {
            float v = time / duration * 2f;
            v %= Mathf.PI;

            return Mathf.Sin(v) * delta;
        }

        /// <summary>
        /// A new crossing starts only while no pop-up is pending. Once _readyToAppear is set, the
        /// runner finishes its current crossing and stops, and that is when MoveIlenoar lets the
        /// pop-up begin.
        /// </summary>
        private void PlayRunning(float time)
        {
            if (_playRunning == false && _readyToAppear == false)
            {
                _playRunning = true;
            }

            if (_playRunning == true)
            {
                if (_runningLeftDir == true)
                {
                    if (RunIlenoar.RectTransform.anchoredPosition.x > LeftPos.x && _runnningTime < 1f)
                    {
                        RunIlenoar.RectTransform.anchoredPosition = new Vector3(Mathf.Lerp(RightPos.x, LeftPos.x, _runnningTime), BounceY(_runnningTime * 2f, 0.25f, 20f), 0f);
                    }
                    else
                    {
                        SetRunningSide(false);
                    }
                }
                else
                {
                    if (RunIlenoar.RectTransform.anchoredPosition.x < RightPos.x && _runnningTime < 1f)
                    {
                        RunIlenoar.RectTransform.anchoredPosition = new Vector3(Mathf.Lerp(LeftPos.x, RightPos.x, _runnningTime), BounceY(_runnningTime * 2f, 0.25f, 20f), 0f);
                    }
                    else
                    {
                        SetRunningSide(true);
                    }
                }

                // At 0.5 per second, one crossing takes 2 s.
                _runnningTime += time * 0.5f;
            }
        }

        /// <summary>
        /// Resets per-phase progress and sets _playRunning, so the runner resumes once MoveIlenoar
        /// is back in Hide.
        /// </summary>
        private void SetDefaultState()
        {
            _readyToAppear = false;
            _playRunning = true;

            _ilenoarTime = 0f;
        }

        /// <summary>
        /// Normal is always applied and resets the sprite even when unchanged. Other states apply
        /// only on a change, so their sound plays once per change even though callers repeat them
        /// every frame.
        /// </summary>
        private void SetIlenoarGemState(IlenoarHaveGemState state)
        {
            bool isDifferent = state == IlenoarHaveGemState.Normal;

            if (isDifferent == false)
            {
                isDifferent = _hasGemState != state;
            }

            if (isDifferent == true)
            {
                _hasGemState = state;

                UnityEngine.Sprite ilenoarImage = LocalSprite.Ilenoar1;

                switch (_hasGemState)
                {
                    case IlenoarHaveGemState.GetGem:
                        ilenoarImage = LocalSprite.Ilenoar2;

                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g2happy));

                        break;

                    case IlenoarHaveGemState.NotHaveGem:
                        ilenoarImage = LocalSprite.Ilenoar3;

                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g2angry));

                        break;

                    case IlenoarHaveGemState.HitFromUser:
                        ilenoarImage = LocalSprite.Ilenoar4;

                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.hit));
                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g2punch));

                        break;
                }

                HideIlenoar.SetSprite(ilenoarImage);
            }
        }

        /// <summary>
        /// Hide lets the runner cross until the next threshold is reached and a crossing ends, then
        /// moves to Appear. Appear slides the character up in about 1/3 s. Wait keeps it up for 1.5
        /// s. Disappear and DisappearHurt slide it down in 1/3 s, consume the threshold and return
        /// to Hide.
        /// </summary>
        private void MoveIlenoar(float time)
        {
            switch (_moveState)
            {
                case IlenoarMoveState.Hide:

                    // With the list empty after five appearances, the character stays hidden for
                    // the rest of the round. A penalty can drop the timer past several thresholds,
                    // but each pop-up still consumes only one.
                    if (_appearTimes.Count > 0 && _timerTime <= _appearTimes[0])
                    {
                        _readyToAppear = true;
                    }
                    else
                    {
                        HideIlenoar.RectTransform.anchoredPosition = DisappearPos;
                        SetIlenoarGemState(IlenoarHaveGemState.Normal);
                    }

                    PlayRunning(time);

                    if (_readyToAppear == true && _playRunning == false)
                    {
                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g2appear));

                        _moveState = IlenoarMoveState.Appear;

                        SetDefaultState();
                    }


                    break;

                case IlenoarMoveState.Appear:

                    if (_ilenoarTime < 1f)
                    {
                        HideIlenoar.RectTransform.anchoredPosition = Vector3.Lerp(DisappearPos, AppearPos, _ilenoarTime);
                        _ilenoarTime += time * 3f;
                    }
                    else
                    {
                        SetDefaultState();

                        _moveState = IlenoarMoveState.Wait;
                    }

                    break;

                case IlenoarMoveState.Wait:

                    if (_ilenoarTime < 1.5f)
                    {
                        _ilenoarTime += time;

                        HideIlenoar.RectTransform.anchoredPosition = AppearPos;

                        // The player has the first second of Wait to hit the character. After that
                        // it turns angry unless a tap already gave it a gem, and from then on
                        // HitIlenoar rejects the hit because the face is no longer Normal.
                        if (_ilenoarTime > 1f)
                        {
                            if (_hasGemState != IlenoarHaveGemState.GetGem)
                            {
                                SetIlenoarGemState(IlenoarHaveGemState.NotHaveGem);
                            }
                        }
                    }
                    else
                    {
                        SetDefaultState();

                        _moveState = IlenoarMoveState.Disappear;
                    }

                    break;

                case IlenoarMoveState.Disappear:
                case IlenoarMoveState.DisappearHurt:

                    if (_ilenoarTime < 1f)
                    {
                        HideIlenoar.RectTransform.anchoredPosition = Vector3.Lerp(AppearPos, DisappearPos, _ilenoarTime);
                        _ilenoarTime += time * 3f;
                    }
                    else
                    {
                        _moveState = IlenoarMoveState.Hide;
                        SetIlenoarGemState(IlenoarHaveGemState.Normal);

                        // Consumes the threshold that triggered this pop-up.
                        _appearTimes.RemoveAt(0);

                        HideIlenoar.RectTransform.anchoredPosition = DisappearPos;

                        SetDefaultState();
                    }

                    break;
            }
        }

        /// <summary>
        /// Appends a uniformly random gem id (Random.Range with int bounds excludes the upper
        /// value), so the target queue can hold repeats.
        /// </summary>
        private void AddShowList()
        {
            int count = _gemArray.Length;
            int random = Random.Range(0, count);

            _gemList.Add(_gemArray[random]);
        }

        /// <summary>
        /// Reshuffles the board and redraws it and the target strip. sep is drawn from 1 to 27, and
        /// the trap 0 is inserted when the remaining count equals it. The count falls from 27 to 1,
        /// so this happens exactly once, at index 27 - sep. For example, sep = 27 puts the trap
        /// first and sep = 1 puts it at index 26, so the last box is always a gem.
        /// </summary>
        private void RefreshGameBoard()
        {
            // Clears the highlight from the last tapped box before redrawing.
            _frames[_touchIndex].SpriteEnabled = false;

            _boardList.Clear();
            _board.Clear();

            _boardList.AddRange(_gemArray);

            int index;
            int cnt = _boardList.Count;
            int sep = Random.Range(1, cnt + 1);

            while (cnt > 0)
            {
                index = Random.Range(0, cnt);

                if (cnt == sep)
                {
                    _board.Add(0);
                }

                _board.Add(_boardList[index]);
                // Ids are unique, so removing by value drops exactly the picked entry.
                _boardList.Remove(_boardList[index]);

                cnt = _boardList.Count;
            }

            cnt = _board.Count;

            for (int i = 0; i < cnt; i++)
            {
                if (_board[i] == 0)
                {
                    _gemStones[i].SetSprite(LocalSprite.TrapIllenoar);
                    continue;
                }

                _gemStones[i].SetSprite(LocalSprite.GetIconItem((Item)_board[i]));
            }

            // Strip slots holding -1 are hidden; only the center shows the real icon, and the
            // others show a gray placeholder.
            cnt = _showList.Length;

            for (int i = 0; i < cnt; i++)
            {
                if (_gemList[i] == -1)
                {
                    _showList[i].SpriteEnabled = false;
                }
                else if (i == Center)
                {
                    _showList[i].SpriteEnabled = true;
                    _showList[i].SetSprite(LocalSprite.GetIconItem((Item)_gemList[i]));
                }
                else
                {
                    _showList[i].SpriteEnabled = true;
                    _showList[i].SetSprite(GetGraySprite(_gemList[i]));
                }
            }
        }

        /// <summary>
        /// Picks one of three gray icons by id band: 1-9, 10-18 and 19-27.
        /// </summary>
        private UnityEngine.Sprite GetGraySprite(int index)
        {
            if (index < 10)
            {
                return LocalSprite.GrayGemsotn1;
            }
            else if (index < 19)
            {
                return LocalSprite.GrayGemsotn2;
            }
            else
            {
                return LocalSprite.GrayGemsotn3;
            }
        }

        /// <summary>
        /// Plays the hurry sound once per round below 10 s; the label shows the slider's value
        /// rather than f itself.
        /// </summary>
        private void SetTimer(float f)
        {
            if (f < 10f && _playHurry == false)
            {
                _playHurry = true;

                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.hurry));
            }

            TimeBar.SetSliderValue(f);
            RemainSecond.SetText(TimeBar.SliderValue.ToString("F0"));
        }

        /// <summary>
        /// A hit counts only while the character sits in Wait with a Normal face. It sends the
        /// character off hurt at once and resets _comboTime, which restarts the current combo's
        /// fade.
        /// </summary>
        private void HitIlenoar()
        {
            if (_moveState != IlenoarMoveState.Wait || _hasGemState != IlenoarHaveGemState.Normal)
            {
                return;
            }

            SetIlenoarGemState(IlenoarHaveGemState.HitFromUser);

            SetDefaultState();

            _moveState = IlenoarMoveState.DisappearHurt;
            _comboTime = 0f;
        }

        /// <summary>
        /// The trap costs a penalty. Any other box while the character is out (not Hide or
        /// DisappearHurt) is also a penalty and gives it the gem. Otherwise the box is compared
        /// with the target. A match scores 500 plus 200 per combo step past the first, so a third
        /// straight match gives 500 + 2 * 200 = 900; a miss ends the combo. In every branch the
        /// target queue advances by one.
        /// </summary>
        private void Touched(int index)
        {
            if (_start == false || _touched == true) return;

            // Starts the 0.2 s lockout; CheckTouched reshuffles the board when it ends.
            _touched = true;

            _touchIndex = index;
            _frames[_touchIndex].SpriteEnabled = true;

            if (_board[index] == 0)
            {
                IlenoarGetScore(true);
            }
            else if (_moveState != IlenoarMoveState.Hide && _moveState != IlenoarMoveState.DisappearHurt)
            {
                IlenoarGetScore(false);

                SetIlenoarGemState(IlenoarHaveGemState.GetGem);
            }
            else
            {
                _equal = _gemList[Center] == _board[index];

                Api.Events.AddEvent(E.PlaySFX.GetFromPool(_equal ? SFXType.g2ooh : SFXType.adjust_click));

                if (_equal == true)
                {
                    int score = 500;

                    SetCombo(_combo + 1);

                    if (_combo > 1)
                    {
                        score += (_combo - 1) * 200;
                    }

                    AddScore(score);
                }
                else
                {
                    RecordCombo();
                }
            }

            // Refills only when down to seven entries, which keeps the queue at least as long as
            // the strip.
            if (_gemList.Count <= _showList.Length)
            {
                AddShowList();
            }

            _gemList.RemoveAt(0);
        }

        /// <summary>
        /// Takes 3 s off the clock, adds one to the penalty count, starts a warning flash, ends the
        /// combo and plays the fail sound.
        /// </summary>
        private void IlenoarGetScore(bool slot)
        {
            _timerTime -= 3f;
            SetTimer(_timerTime);

            _ilenoarCount++;
            _playWarning = true;

            RecordCombo();

            Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.fail));
        }

        /// <summary>
        /// Resets all round state, and the order matters. _gemList must be filled before
        /// RefreshGameBoard reads it. That call clears the highlight at the previous _touchIndex
        /// before the index is reset. _preScore and _preIndex are reset before SetScore(0), so the
        /// rank display is rebuilt.
        /// </summary>
        private void ReadyToPlay()
        {
            _paused = false;
            _playHurry = false;

            _moveState = IlenoarMoveState.Hide;

            SetDefaultState();

            SetWarningIncrease(true);
            SetRunningSide(RunIlenoar.RectTransform.anchoredPosition.x > 0f);

            HideIlenoar.RectTransform.anchoredPosition = DisappearPos;

            float limit = 60f;
            List<float> timers = new List<float>();

            // For the appear schedule, gaps of 1, 3, 5, 7 and 9 s sum to 25, and the remaining 35
            // s is split into six equal parts of about 5.83 s.
            for (int i = 0; i < 5; i++)
            {
                int time = i * 2 + 1;

                timers.Add(time);
                limit -= time;
            }

            float delta = limit / (timers.Count + 1);
            limit = 60f;

            _appearTimes.Clear();

            int index;
            int cnt = timers.Count;

            // Draws the gaps in random order and subtracts each one plus the spread from 60,
            // giving five descending thresholds. The last is always 60 - 25 - 5 * 5.83, about 5.83
            // s remaining. If the first draw is 9, the first threshold is 60 - 14.83 = 45.17.
            while (cnt > 0)
            {
                index = Random.Range(0, cnt);
                limit -= timers[index] + delta;

                _appearTimes.Add(limit);

                timers.Remove(timers[index]);

                cnt = timers.Count;
            }

            _gemList.Clear();

            // Builds fifty targets; the Center (3) slots before the first active one are -1, so
            // the strip's left side starts empty.
            for (int i = 0; i < 50; i++)
            {
                if (i < Center)
                {
                    _gemList.Add(-1);
                    continue;
                }

                AddShowList();
            }

            RefreshGameBoard();

            _runnningTime = 0f;
            _ilenoarTime = 0f;

            _touchIndex = 0;

            _touched = false;
            _waitTime = 0f;

            _ilenoarCount = 0;

            if (_combos.Count > 0)
            {
                _combos.Clear();
            }

            _playTime = 0f;

            _timerTime = 60f;
            SetTimer(_timerTime);

            _preScore = -1;
            _preIndex = int.MaxValue;

            SetScore(0);
            SetCombo(0);

            G.PauseCount = 0;
        }

        /// <summary>
        /// Refreshes the next-rank display only when the score passes _preScore, which is -1 after
        /// a reset and int.MaxValue once first place is reached.
        /// </summary>
        private void SetScore(int score)
        {
            _score = score;

            Score.SetText(_score.ToString("n0"));

            if (_score > _preScore)
            {
                SetPreScoreText();
            }
        }

        private void AddScore(int addScore)
        {
            SetScore(_score + addScore);
        }

        /// <summary>
        /// Finds the lowest local ranking entry whose score is still at least the current score,
        /// treating Ranks as ordered from highest down, and shows its score and rank _preIndex + 2.
        /// The first call scans from the top; later calls walk up from the last index, since the
        /// score only rises. With scores 900, 500 and 200: at 0 the index is 2 (rank 4), at 500 it
        /// is 1 (rank 3), and at 1000 it passes the top and shows rank 1 with no score.
        /// </summary>
        private void SetPreScoreText()
        {
            List<global::T.Data.LocalRanking> ranks = UserData.Instance.LocalCatchValue.Ranks;
            
            if(ranks == null || ranks.Count == 0)
            {
                _preScore = int.MaxValue;

                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);

                return;
            }

            if (_preIndex == int.MaxValue)
            {
                // If no entry is below the score, the loop ends on the last index.
                for (int i = 0; i < ranks.Count; i++)
                {
                    _preIndex = i;

                    if (ranks[i].Score < _score)
                    {
                        _preIndex--;
                        break;
                    }
                }
            }
            else
            {
                while (ranks[_preIndex].Score < _score)
                {
                    _preIndex--;

                    if (_preIndex < 0) break;
                }
            }

            if (_preIndex < 0)
            {
                _preScore = int.MaxValue;

                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);

                return;
            }
            
            _preScore = ranks[_preIndex].Score;

            NextRank.SetText(Melvania.Game.F.RankText(_preIndex + 2));
            NextScore.SetText(_preScore.ToString("n0"));
        }

        /// <summary>
        /// Stores any live combo, stops updates, zeros the display and reports the stop to the
        /// manager.
        /// </summary>
        private void EndGame()
        {
            RecordCombo();

            _start = false;

            SetTimer(0f);

            CallToMgr.GemStoneCatchGameState(false);
        }

        /// <summary>
        /// Lets updates and taps run; ReadyToPlay must already have prepared the round.
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void GameStart()
        {
            _start = true;
        }

        /// <summary>
        /// Drops the covers when the player leaves through the pause window.
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void LeaveGameFromPauseWindow()
        {
            _paused = false;
            SetHideGemstones();
        }

        /// <summary>
        /// Serializes the recorded combo lengths as JSON and reports them with score, penalty count
        /// and play time; a combo still live at the end is included because EndGame records it.
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void SendResult()
        {
            int[] combos = _combos.ToArray();
            string json = TORTEVIO.Json.F.ToJson(combos);

            CallToMgr.SendGemStoneCatchResult(json, _score, _ilenoarCount, _playTime);
        }
    }
}
