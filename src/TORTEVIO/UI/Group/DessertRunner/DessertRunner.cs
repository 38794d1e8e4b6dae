using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TORTEVIO.UI.Group.DessertRunner
{
    public sealed class DessertRunner : DessertRunner_AutoGen
    {
        private const float AnimationDelay = 0.15f;

        private static readonly int[] _gemArray = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
        private static System.Random rng = new System.Random();

        private List<int> _gemList = new List<int>();
        private System.Collections.Generic.List<int> _boardList = new System.Collections.Generic.List<int>(_gemArray.Length);
        private System.Collections.Generic.List<int> _board = new System.Collections.Generic.List<int>(_gemArray.Length);

        private int MaxShowList;
        private float DeltaRunning = 1f / 3f;
        private int Stage;
        private int[] _clearCounts;
        private int _heart;
        private int _animState;
        private int _score;
        private int _preScore;
        private int _preIndex;
        private int _answerIndex;
        private int _touchIndex;
        private int _plateIndex;

        private float _playTime;
        private float _questionTime;
        private float _animationTime;
        private float _touchDelayTime;
        private float _runnningTime;
        private float _answerTime;
        private float _waitTime;
        private float _warningTime;

        private bool _runningLeftDir;
        private bool _playWarning;
        private bool _playWaiting;
        private bool _warningIncrease;
        private bool _waitingIncrease;
        private bool _equal;
        private bool _clear;
        private bool _touched;
        private bool _start;

        private bool _canEscape;
        private bool _playHurry;

        private Vector3 RightPos;
        private Vector3 LeftPos;

        private AlayMoveState _moveState;

        private TORTEVIO.UI.Controls.ImageControl_AutoGen[] _showList;
        private TORTEVIO.UI.Controls.ImageControl_AutoGen[] _foodList;
        private TORTEVIO.UI.Controls.ImageControl_AutoGen[] _frames;
        private TORTEVIO.UI.Controls.ImageControl_AutoGen[] _hearts;
        private TORTEVIO.UI.Controls.ImageControl_AutoGen[] _steps;

        private bool isDisplayOnScreen;
        protected override void VVUI_AfterAllControlInit()
        {
            TimeBar.SliderMaxValue = 5f;
            RightPos = AlayImage.RectTransform.anchoredPosition;
            // The left end mirrors the right end through the origin.
            LeftPos = -RightPos;
            _clearCounts = new int[4];
            InitClearCount();
            int arraysize;
            // The control indices are fixed offsets into Controls. The row has 7 slots, the board
            // 15 icons and 15 frames, with 10 stage steps and 3 hearts.
            arraysize = 7; MaxShowList = arraysize; _showList = new TORTEVIO.UI.Controls.ImageControl_AutoGen[arraysize]; for (int i = 0; i < arraysize; i++) { _showList[i] = Controls[5 + i] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            arraysize = 15; _foodList = new TORTEVIO.UI.Controls.ImageControl_AutoGen[arraysize]; for (int i = 0; i < arraysize; i++) { _foodList[i] = Controls[40 + i] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            arraysize = 15; _frames = new TORTEVIO.UI.Controls.ImageControl_AutoGen[arraysize]; for (int i = 0; i < arraysize; i++) { _frames[i] = Controls[55 + i] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            arraysize = 10; _steps = new TORTEVIO.UI.Controls.ImageControl_AutoGen[arraysize]; for (int i = 0; i < arraysize; i++) { _steps[i] = Controls[15 + i] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            arraysize = 3; _hearts = new TORTEVIO.UI.Controls.ImageControl_AutoGen[arraysize]; for (int i = 0; i < arraysize; i++) { _hearts[i] = Controls[78 + i] as TORTEVIO.UI.Controls.ImageControl_AutoGen; }
            if (App.Act.Plaform == TORTEVIO.App.K.Plaform.Android ||
                App.Act.Plaform == TORTEVIO.App.K.Plaform.IOS ||
                App.Act.Plaform == TORTEVIO.App.K.Plaform.Editor
                )
            {
                _canEscape = true;
            }
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                isDisplayOnScreen = false;
                ReadyToPlay();
            }
            else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Invisible)
            {
                _start = false;
            }
        }

        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                if (kind == GroupKeys.Pause)
                {
                    ActionEscape();
                }
                else if (kind >= GroupKeys.Dish01 && kind <= GroupKeys.Dish15)
                {
                    // Maps the fifteen board buttons Dish01 to Dish15 onto indices 0 to 14,
                    // which index both _board and _frames.
                    int index = (int)kind - (int)GroupKeys.Dish01;
                    Touched(index);
                }
            }
        }
        protected override void VVUI_OnUpdate()
        {
            if (State == TORTEVIO.UI.Group.K.State.Show)
            {
                if (!isDisplayOnScreen)
                {
                    var ingame = IUIVVMgr.GetMgr().GetGroup(TORTEVIO.UI.K.Group.GameStartEnd.EnumToIndex());
                    if (ingame.State == TORTEVIO.UI.Group.K.State.Show)
                    {
                        isDisplayOnScreen = true;
                    }
                }

                if (_canEscape && Input.GetKeyDown(KeyCode.Escape))
                {
                    ActionEscape();
                }

                if (_start)
                {
                    // 목숨 확인
                    if (_heart < 1)
                    {
                        EndGame();
                    }

                    // After more than three pauses, leaving while paused ends the session.
                    if (G.PauseCount > 3 && Melvania.Timer.GetState() == Melvania.Timer.State.Pause)
                    {
                        CallToMgr.DessertRunnerLeaveGame(true);
                        return;
                    }

                    // EndGame above clears _start when the last heart is gone, so this check stops
                    // the rest of the frame from running after the game has ended.
                    if (!_start)
                    {
                        return;
                    }

                    var time = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);
                    _playTime += time;

                    ShowHidePanel(time);
                    AlayAnimation(time);
                    MoveAlay(time);
                    PlayWarning();
                    PlayResult(time);

                    if (_touched)
                    {
                        if (_touchDelayTime < 0.1f)
                        {
                            _touchDelayTime += UnityEngine.Time.deltaTime;
                        }
                        else
                        {
                            _touched = false;
                            _touchDelayTime = 0f;
                        }
                    }
                }
            }
        }
        void OnApplicationPause(bool pause)
        {
            CompulsionState(pause);
        }
        private void ActionEscape()
        {
            if (!_start)
            {
                return;
            }
            // Pauses are counted per game. ReadyToPlay resets the count.
            G.PauseCount++;
            BoardRearrangement();
            if (G.PauseCount > 3)
            {
                CallToMgr.DessertRunnerLeaveGame(true);
            }
            else
            {
                CallToMgr.PauseDessertRunnerButtonClick(true);
            }
        }
        private void ShowHidePanel(float time)
        {
            // The cover panels show only when the animation-dependent delta is zero or negative,
            // meaning the timer is not advancing (for example while paused), so the board is
            // hidden during that time.
            bool show = time <= 0;
            HidePanel.SpriteEnabled = show;
            HidePanel2.SpriteEnabled = show;
        }
        private void CompulsionState(bool b)
        {
            if (!_start || !b)
            {
                return;
            }

            G.PauseCount++;
            BoardRearrangement();
            switch (_moveState)
            {
                // If paused mid-run, the character is put back on the left side. Other states
                // continue unchanged.
                case AlayMoveState.Hide:
                    break;
                case AlayMoveState.Appear:
                    SetRunningSide(false);
                    break;
                default:
                    return;
            }
        }
        private void AlayAnimation(float time)
        {
            _animationTime += time;

            if (_animationTime > AnimationDelay)
            {
                // Subtracting instead of zeroing keeps the leftover time, so the four-frame cycle
                // stays at one frame per 0.15 s even when frame times vary.
                _animationTime -= AnimationDelay;
                _animState++;
                if (_animState > 3)
                {
                    _animState = 0;
                }
                switch (_animState)
                {
                    case 0:
                        AlayImage.SetSprite(LocalSprite.Alay1); break;
                    case 1:
                        AlayImage.SetSprite(LocalSprite.Alay2); break;
                    case 2:
                        AlayImage.SetSprite(LocalSprite.Alay3); break;
                    case 3:
                        AlayImage.SetSprite(LocalSprite.Alay4); break;
                }
            }
        }
        private void SetWarningIncrease(bool b)
        {
            _warningIncrease = b;
            _warningTime = 0f;
            if (b)
            {
                Warning.SetColor(global::C.Ui.Alpha0);
                _playWarning = false;
            }
            else
            {
                Warning.SetColor(global::C.Ui.AlphaPer5);
            }
        }
        private void SetWaitingIncrease(bool b)
        {
            _waitingIncrease = b;
            _waitTime = 0f;
            if (b)
            {
                Finished.SetColor(global::C.Ui.Alpha0);
            }
            else
            {
                Finished.SetColor(global::C.Ui.Alpha1);
            }
        }
        private void SetRunningSide(bool b)
        {
            _runningLeftDir = b;
            // Keeps only the part past 1, so a finished run starts the next one near 0 rather than
            // past the end of the lerp.
            if (_runnningTime > 1f)
            {
                _runnningTime -= 1f;
            }

            if (b)
            {
                AlayImage.RectTransform.anchoredPosition = RightPos;
                AlayImage.RectTransform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            else
            {
                AlayImage.RectTransform.anchoredPosition = LeftPos;
                // 프리펩 문제
                AlayImage.RectTransform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            }
        }
        private void SetTimer(float f)
        {
            TimeBar.SetSliderValue(f);
            RemainSecond.SetText(TimeBar.SliderValue.ToString("F0"));
        }
        private void PlayWarning()
        {
            if (!_playWarning)
            {
                return;
            }

            if (_warningIncrease)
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
            else if (Warning.GetColor().a > global::C.Ui.Alpha0.a)
            {
                Warning.SetColor(Color.Lerp(global::C.Ui.AlphaPer5, global::C.Ui.Alpha0, _warningTime));
            }
            else
            {
                SetWarningIncrease(true);
            }
            // A factor of 8 makes each fade direction take about 1/8 s, because the lerp parameter
            // reaches 1 after that much time.
            _warningTime += UnityEngine.Time.deltaTime * 8f;
        }
        private void PlayResult(float time)
        {
            if (!_start)
            {
                return;
            }

            if (!_playWaiting)
            {
                return;
            }

            if (_waitingIncrease)
            {
                if (Finished.GetColor().a < global::C.Ui.Alpha1.a)
                {
                    Finished.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.Alpha1, _waitTime));
                }
                else
                {
                    SetWaitingIncrease(false);
                }
            }
            else if (Finished.GetColor().a > global::C.Ui.Alpha0.a)
            {
                Finished.SetColor(Color.Lerp(global::C.Ui.Alpha1, global::C.Ui.Alpha0, _waitTime));
            }
            else
            {
                SetWaitingIncrease(true);
                _playWaiting = false;
            }
            // _waitTime is shared with the Hide countdown in MoveAlay. SetStateWait and
            // SetWaitingIncrease reset it before each use.
            _waitTime += time * 3f;
        }
        private void PlayRunning(float time)
        {
            if (_runningLeftDir)
            {
                if (AlayImage.RectTransform.anchoredPosition.x > LeftPos.x && _runnningTime < 1f)
                {
                    int count = _showList.Length;

                    AlayImage.RectTransform.anchoredPosition = Vector3.Lerp(RightPos, LeftPos, _runnningTime);
                    for (int i = count - 1; i >= 0; i--)
                    {
                        // When running left, the loop walks the row from the right end, and index
                        // counts from that end. This lets _plateIndex count eaten items in the
                        // order the character reaches them.
                        int index = count - 1 - i;
                        if (index == _plateIndex)
                        {
                            // An item counts as eaten once the character's world x has passed it.
                            // Only the next uneaten item is tested, so at most one plate changes
                            // per item per frame.
                            bool eat = _showList[i].transform.position.x >= AlayImage.transform.position.x;
                            if (eat)
                            {
                                _showList[i].SetSprite(LocalSprite.Plate);
                                _plateIndex++;
                                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g3eat));
                            }
                        }
                        // Items the character has not reached yet stay visible, and items it has
                        // passed are hidden.
                        _showList[i].SpriteEnabled = (_showList[i].transform.position.x < AlayImage.transform.position.x);
                    }
                }
                else
                {
                    SetStateAnswer();
                }
            }
            else
            {
                if (AlayImage.RectTransform.anchoredPosition.x < RightPos.x && _runnningTime < 1f)
                {
                    AlayImage.RectTransform.anchoredPosition = Vector3.Lerp(LeftPos, RightPos, _runnningTime);
                    for (int i = 0; i < _showList.Length; i++)
                    {
                        if (i == _plateIndex)
                        {
                            bool eat = _showList[i].transform.position.x <= AlayImage.transform.position.x;
                            if (eat)
                            {
                                _showList[i].SetSprite(LocalSprite.Plate);
                                _plateIndex++;
                                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g3eat));
                            }
                        }
                    }
                }
                else
                {
                    SetStateAnswer();
                }
            }
            // DeltaRunning sets how fast the lerp parameter grows. At 1/3 a full run takes 3 s.
            _runnningTime += time * DeltaRunning;
        }
        private void SetStateAnswer()
        {
            Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.star1));
            SetMoveState(AlayMoveState.Answer);
            RefreshGameBoard();
        }
        private void SetStateWait()
        {
            SetMoveState(AlayMoveState.Wait);
            _waitTime = 0f;
            _plateIndex = 0;
            _playWaiting = true;
            if (_clear)
            {
                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.star2));
            }
            else
            {
                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.fail));
            }
        }
        private void SetMoveState(AlayMoveState state)
        {
            if (_moveState != state)
            {
                _moveState = state;
                SetPauseButton(state);
            }
        }
        private void SetPauseButton(AlayMoveState state)
        {
        }
        private void MoveAlay(float time)
        {
            switch (_moveState)
            {
                case AlayMoveState.Hide:
                    // The character stays hidden for 2 s before each run.
                    if (_waitTime < 2f)
                    {
                        _waitTime += time;
                    }
                    else
                    {
                        _waitTime = 0f;
                        SetMoveState(AlayMoveState.Appear);
                    }
                    break;
                case AlayMoveState.Appear:
                    PlayRunning(time);
                    break;
                case AlayMoveState.Answer:
                    if (_answerTime > 0f)
                    {
                        _answerTime -= time;
                        SetTimer(_answerTime);
                    }
                    else
                    {
                        // The time ran out before the sequence was completed, so the stage fails.
                        // When _clear is set, the ClearStage coroutine handles the move to Wait
                        // instead.
                        if (!_clear)
                        {
                            SetStateWait();
                            CheckClearStage();
                        }
                    }
                    break;
                case AlayMoveState.Wait:
                    if (!_playWaiting)
                    {
                        SetRunningSide(false);
                        SetMoveState(AlayMoveState.Hide);
                        CheckClearStage();
                    }
                    break;
                default:
                    break;
            }
        }
        private void RefreshGameBoard()
        {
            bool isFirst = (_answerIndex == 0);
            for (int i = 0; i < _showList.Length; i++)
            {
                if (i < _answerIndex)
                    _showList[i].SetSprite(LocalSprite.GetIconFoodB((TORTEVIO.R.K.Food)_gemList[i]));
                else
                    _showList[i].SetSprite(LocalSprite.Qmark);

                // Only at the start of an answer, or after a wrong tap resets it, are all items
                // shown again and the touch frames cleared.
                if (isFirst)
                    _showList[i].SpriteEnabled = true;
            }

            if (isFirst)
            {
                for (int i = 0; i < _frames.Length; i++)
                    _frames[i].SpriteEnabled = false;
            }
        }
        private void InitClearCount()
        {
            for (int i = 0; i < _clearCounts.Length; i++)
            {
                _clearCounts[i] = -1;
            }
        }
        private void SetClearedStage()
        {
            int index = -1;
            for (int i = 0; i < _clearCounts.Length; i++)
            {
                if (_clearCounts[i] == -1)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                return;
            }
            // Stores the stage count cleared before this failure. For example, failing on stage 4
            // stores 3. Only the first four failures are kept, and later ones are dropped.
            _clearCounts[index] = Stage - 1;
        }
        private void CheckClearStage()
        {
            switch (_moveState)
            {
                case AlayMoveState.Hide:
                    _clear = false;
                    for (int i = 0; i < _showList.Length; i++)
                    {
                        _showList[i].SpriteEnabled = true;
                    }
                    break;
                case AlayMoveState.Wait:
                    if (_clear)
                    {
                        Finished.SetSprite(LocalSprite.Success);
                        Finished.SetNativeSize();
                    }
                    else
                    {
                        // Failure records the run, restarts at stage 1 and costs one heart. This
                        // is the only place a heart is lost.
                        SetClearedStage();
                        SetStage(1);
                        SetHeart(_heart - 1);
                        Finished.SetSprite(LocalSprite.Failed);
                        Finished.SetNativeSize();
                    }

                    for (int i = 0; i < _showList.Length; i++)
                    {
                        _showList[i].SpriteEnabled = false;
                    }
                    break;
                case AlayMoveState.Answer:
                    RefreshGameBoard();
                    // From stage 8 onward the sequence stays at MaxShowList (7) items. Later
                    // stages only get faster.
                    var max = Stage > MaxShowList;
                    var answerStage = max ? MaxShowList : Stage;
                    if (_answerIndex == answerStage)
                    {
                        _clear = true;
                        StartCoroutine(ClearStage());
                    }
                    break;
            }
        }
        IEnumerator ClearStage()
        {
            // The remaining time is captured before the delay because _answerTime keeps counting
            // down in Answer state during the 0.25 s wait.
            var remainTime = _answerTime;
            yield return Wait.Seconds(0.25f);
            // The group may have been hidden during the delay, so no score or stage change is
            // applied then.
            if (State != TORTEVIO.UI.Group.K.State.Show)
            {
                yield break;
            }

            if (remainTime < 0)
            {
                remainTime = 0;
            }
            var addScore = 2500;
            // Score example: clearing stage 3 with 2.4 s left gives 2500 + 2*1500 + 1200 = 6700.
            var bonusScore = (Stage - 1) * 1500;
            addScore += bonusScore;
            addScore += (int)(remainTime * 500f);

            // Unused answer time is added up and reported by SendResult.
            _questionTime += remainTime;
            AddScore(addScore);

            int nextStage = Stage + 1;
            SetStage(nextStage);

            SetStateWait();
            CheckClearStage();
        }
        private void Touched(int index)
        {
            if (!_start)
            {
                return;
            }

            if (_touched)
            {
                return;
            }

            if (_moveState != AlayMoveState.Answer || _clear)
            {
                // Taps outside the answer phase, or once the sequence is complete, only give the
                // disabled-button feedback.
                Api.Events.AddEvent(E.ButtonClick.GetFromPool(E.ButtonClickType.DisableButton));
                return;
            }

            // Blocks further taps until the 0.1 s debounce in VVUI_OnUpdate clears the flag.
            _touched = true;

            _touchIndex = index;
            _frames[_touchIndex].SpriteEnabled = true;
            _equal = _gemList[_answerIndex] == _board[index];

            Api.Events.AddEvent(E.ButtonClick.GetFromPool(_equal ? E.ButtonClickType.MemoryGame : E.ButtonClickType.Common));

            if (_equal)
            {
                _answerIndex++;
            }
            else
            {
                // A wrong tap sends progress back to the first item of the sequence and starts the
                // warning flash. It costs no heart; only the timeout does.
                _answerIndex = 0;
                _playWarning = true;
            }
            CheckClearStage();
        }
        private void SetHeart(int count)
        {
            // Counts above 3 are ignored because there are only three heart icons.
            if (count > 3)
            {
                return;
            }
            _heart = count;

            // The hurry sound plays once per game, the first time the player is down to one heart.
            // ReadyToPlay re-arms it.
            if (_heart == 1)
            {
                if (!_playHurry)
                {
                    _playHurry = true;
                    Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.hurry));
                }
            }

            for (int i = 0; i < 3; i++)
            {
                _hearts[i].SpriteEnabled = (i < count);
            }
        }

        /// <summary>
        /// This is a Fisher-Yates shuffle in place. Lists with 0 or 1 items are left unchanged.
        /// </summary>
        public static void Shuffle(ref List<int> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                int value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
        private void BoardRearrangement()
        {
            // The board is reshuffled whenever the game is paused, so the layout after resuming
            // differs from the one before.
            Shuffle(ref _board);

            var count = _board.Count;
            for (int i = 0; i < count; i++)
            {
                _foodList[i].SetSprite(LocalSprite.GetIconFood((TORTEVIO.R.K.Food)_board[i]));
            }
        }
        private void SetStage(int stage)
        {
            Stage = stage;

            for (int i = 0; i < _steps.Length; i++)
            {
                if (i < Stage)
                    _steps[i].SetSprite(LocalSprite.Count);

                else
                    _steps[i].SetSprite(LocalSprite.EmptyBar);
            }
            // Up to stage 7 a run takes 3 s. Each stage past 7 takes 0.1 s off, down to 0.1 s from
            // stage 36 on. For example, stage 10 gives 3 - 0.3 = 2.7 s, so DeltaRunning is about 0.37.
            float speed = 3f;
            int mod = Stage - MaxShowList;
            if (mod > 0)
            {
                speed -= 0.1f * mod;
            }
            if (speed < 0.1f)
            {
                speed = 0.1f;
            }
            DeltaRunning = 1f / speed;

            _answerTime = 5f; // 매 스테이지가 시작될 때 정답시간을 5로 초기화
            SetTimer(_answerTime);
            _waitTime = 0;
            _answerIndex = 0;

            _boardList.Clear();
            _gemList.Clear();

            _boardList.AddRange(_gemArray);

            var max = Stage > MaxShowList;
            var answerStage = max ? MaxShowList : Stage;

            var tempCount = _boardList.Count;
            var random = 0;
            // The answer is drawn without replacement, so the sequence never repeats a dessert.
            while (_gemList.Count < answerStage)
            {
                random = UnityEngine.Random.Range(0, tempCount);
                _gemList.Add(_boardList[random]);
                _boardList.Remove(_boardList[random]);
                tempCount = _boardList.Count;
            }

            // 보드 배열 다시
            _board.Clear();
            _boardList.Clear();
            _boardList.AddRange(_gemArray);
            tempCount = _boardList.Count;
            // The board always holds all fifteen desserts once each, so every answer item appears
            // on it exactly once.
            while (tempCount > 0)
            {
                var index = UnityEngine.Random.Range(0, tempCount); // 랜덤인덱스
                _board.Add(_boardList[index]); // 랜덤 인덱스 value 
                _boardList.Remove(_boardList[index]); // 그 항목 제거
                tempCount = _boardList.Count; // 임시 count 에 제거된 갯수 대입
            }

            tempCount = _board.Count; // 임시 count 에 배열에 들어있는 객체 수 대입
            for (int i = 0; i < tempCount; i++)
            {
                _foodList[i].SetSprite(LocalSprite.GetIconFood((TORTEVIO.R.K.Food)_board[i]));
            }

            tempCount = _showList.Length;
            float newSize = _showList[0].RectTransform.sizeDelta.x;
            // This is half the span of the row, used to center it. For example, with a size of 100
            // and 3 items, calc is 202 and the first item sits at 101 (or at -101 when running
            // right).
            float calc = newSize * (answerStage - 1) + (answerStage - 1);
            // anchorPosition = calc / 2
            float anchorPosition = calc / 2f;
            // RightMove 일 경우 pos 값 반전
            if (_runningLeftDir == false)
            {
                anchorPosition *= -1f;
            }

            for (int i = 0; i < tempCount; i++)
            {
                if (i < answerStage)
                {
                    _showList[i].SpriteEnabled = true;
                    _showList[i].SetSprite(LocalSprite.GetIconFoodB((TORTEVIO.R.K.Food)_gemList[i]));
                    _showList[i].gameObject.SetActive(true);
                    if (_runningLeftDir)
                    {
                        _showList[i].RectTransform.anchoredPosition = (anchorPosition - ((newSize + 2.0f) * i)) * Vector2.right;
                    }
                    else
                    {
                        _showList[i].RectTransform.anchoredPosition = (anchorPosition + ((newSize + 2.0f) * i)) * Vector2.right;
                    }
                }
                else
                {
                    // Slots beyond the current sequence length are deactivated.
                    _showList[i].gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < _frames.Length; i++)
            {
                _frames[i].SpriteEnabled = false;
            }
        }
        private void ReadyToPlay()
        {
            SetMoveState(AlayMoveState.Hide);
            SetWaitingIncrease(true);
            SetWarningIncrease(true);
            SetRunningSide(false);

            _playHurry = false;
            SetStage(1);
            _plateIndex = 0;
            _questionTime = _playTime = 0;
            // -1 makes the first SetScore(0) compute the rank target.
            _preScore = -1;
            // int.MaxValue marks that no rank has been looked up yet, so SetPreScoreText does a
            // full scan first.
            _preIndex = int.MaxValue;
            SetHeart(3);
            SetScore(0);
            _touchDelayTime = _runnningTime = _waitTime = _warningTime = 0;
            _touchIndex = 0;
            _touched = _playWaiting = false;
            SetScore(0);
            InitClearCount();
            G.PauseCount = 0;
        }
        private void SetScore(int score)
        {
            _score = score;
            Score.SetText(_score.ToString("n0"));
            // The next-rank text is recomputed only when the score passes the current target.
            if (_score > _preScore)
            {
                SetPreScoreText();
            }
        }
        private void AddScore(int addScore)
        {
            SetScore(_score + addScore);
        }
        private void SetPreScoreText()
        {
            var scoreList = UserData.Instance.LocalRunnerValue.Ranks;
            if (scoreList == null || scoreList.Count == 0)
            {
                // int.MaxValue means there is no higher score left to chase, so SetScore stops
                // recomputing.
                _preScore = int.MaxValue;
                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);
                return;
            }

            if (_preIndex == int.MaxValue)
            {
                // Scans the rank list from the top to the first entry below the current score. The
                // entry above that one becomes the target.
                for (int rank = 0; rank < scoreList.Count; rank++)
                {
                    _preIndex = rank;
                    if (scoreList[rank].Score < _score)
                    {
                        _preIndex = rank - 1;
                        break;
                    }
                }
            }
            else
            {
                // After the first scan, the target only moves up the list as the score grows.
                while (scoreList[_preIndex].Score < _score)
                {
                    _preIndex = _preIndex - 1;
                    if (_preIndex < 0)
                        break;
                }
            }

            if (_preIndex < 0)
            {
                _preScore = int.MaxValue;
                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);
                return;
            }

            _preScore = scoreList[_preIndex].Score;
            NextRank.SetText(Melvania.Game.F.RankText(_preIndex + 2));
            NextScore.SetText(_preScore.ToString("n0"));
        }
        private void EndGame()
        {
            _start = false;
            SetTimer(0f);
            CallToMgr.DessertRunnerGameState(false);
        }

        #region External Calls
        /// <summary>
        /// Input and updates do nothing until this sets _start.
        /// </summary>
        [VVAttribute.T.UIGroupExternCallAutoGen]
        public void GameStart()
        {
            _start = true;
        }
        [VVAttribute.T.UIGroupExternCallAutoGen]
        public void SendResult()
        {
            CallToMgr.SendDessertRunnerResult(_clearCounts[0], _clearCounts[1], _clearCounts[2], _clearCounts[3], _score, _questionTime, _playTime);
        }
        #endregion
    }
}
