using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.Controls;
using Random = UnityEngine.Random;

namespace TORTEVIO.UI.Group.PenguinHouse
{
    /// <summary>
    /// 企鹅之家
    /// </summary>
    public sealed class PenguinHouse : PenguinHouse_AutoGen
    {
        #region Variables

        /// <summary>
        /// 最大被選中的物件數量
        /// </summary>
        const int MaxSelected = 10;

        /// <summary>
        /// 最大佇列數量
        /// </summary>
        const int MaxQueue = 9;

        /// <summary>
        /// 連擊的文字格式
        /// </summary>
        const string ComboFormat = "{0} Combo";

        /// <summary>
        /// 連擊的時間
        /// </summary>
        const float ComboTime = 2f;

        /// <summary>
        /// 連擊漸淡用的變化量
        /// </summary>
        const float DeltaCombo = 0.5f;

        /// <summary>
        /// 移動的時間
        /// </summary>
        const float MoveTime = 0.1f;

        /// <summary>
        /// 移動用的乘數
        /// </summary>
        const float MoveMul = 10f;

        /// <summary>
        /// 選錯後的時間
        /// </summary>
        const float FailedTime = 0.15f;

        /// <summary>
        /// 選錯後的移動乘數
        /// </summary>
        const float FailedMul = 1f / FailedTime;

        /// <summary>
        /// 選錯後的等待時間
        /// </summary>
        const float WaitTime = 0.35f;

        /// <summary>
        /// 系列大小的遞減量
        /// </summary>
        const float DecreaseScale = 0.08f;

        /// <summary>
        /// 遊戲是否開始
        /// </summary>
        bool _start;

        /// <summary>
        /// 是否是接到企鵝
        /// </summary>
        bool _equal;

        /// <summary>
        /// 目前是上半還是下半
        /// </summary>
        bool _dirTop;

        /// <summary>
        /// 播放失敗的行為
        /// </summary>
        bool _playFailed;

        /// <summary>
        /// 播放執行中的行為
        /// </summary>
        bool _playRunning;

        /// <summary>
        /// 開始播放警告
        /// </summary>
        bool _playWarning;

        /// <summary>
        /// 警告漸高
        /// </summary>
        bool _warningIncrease;

        /// <summary>
        /// 播放最後半分鐘警告
        /// </summary>
        bool _playHurry;

        /// <summary>
        /// 是否有改變階段
        /// </summary>
        bool _phaseChange;

        /// <summary>
        /// 暫停行為
        /// </summary>
        bool _paused;

        /// <summary>
        /// 剩餘時間
        /// </summary>
        float _timerTime;

        /// <summary>
        /// 警告的時間
        /// </summary>
        float _warningTime;

        /// <summary>
        /// 連擊的時間
        /// </summary>
        float _comboTime;

        /// <summary>
        /// 遊戲時間
        /// </summary>
        float _playTime;

        /// <summary>
        /// 企鵝路徑時間
        /// </summary>
        float _penguinTime;

        /// <summary>
        /// 選錯後的等待時間
        /// </summary>
        float _waitTime;

        /// <summary>
        /// 選錯的中類次數
        /// </summary>
        int _failedCount;
        
        /// <summary>
        /// 目前連擊數量
        /// </summary>
        int _combo;

        /// <summary>
        /// 目前分數
        /// </summary>
        int _score;

        /// <summary>
        /// 下個排名的分數
        /// </summary>
        int _preScore;

        /// <summary>
        /// 上個排名的順位
        /// </summary>
        int _preIndex;

        /// <summary>
        /// 捕捉的連擊數紀錄
        /// </summary>
        readonly List<int> _combos = new List<int>(50);
        
        DateTime LastRecodeComboTime = DateTime.UtcNow;

        #region Cache Variables

        /// <summary>
        /// 目前階段
        /// 1.三隻企鵝
        /// 2.四隻企鵝
        /// 3.五隻企鵝
        /// </summary>
        int _phase;

        /// <summary>
        /// 先前的階段
        /// </summary>
        int _lastPhase;
        
        float[] _lineScale;

        Vector3[] _linePos;

        Vector3[] _penguinsViewPos;

        Vector3[] _penguinsHidePos;

        Vector3 _posLeft;
        
        Vector3 _posRight;

        Vector3 _posHide;

        Color[] _lineColors;

        Outline _outline;

        PenguinObjControl_AutoGen[] _blues;

        PenguinObjControl_AutoGen[] _greens;

        PenguinObjControl_AutoGen[] _reds;

        PenguinObjControl_AutoGen[] _yellows;

        Queue<PenguinObjControl_AutoGen> _queue;

        PenguinObjControl_AutoGen[] _selecteds;

        PenguinObjControl_AutoGen _selected;
        
        ImageControl_AutoGen[] _penguins;

        PenguinColor[] _colors;

        #endregion

        #endregion

        #region Override Methods

        protected override void VVUI_AfterAllControlInit()
        {
            _outline = Combo.GetComponent<Outline>();
            TimeBar.SliderMaxValue = 60f;
            _queue = new Queue<PenguinObjControl_AutoGen>(MaxQueue);
            var l = 15;
            _blues = new PenguinObjControl_AutoGen[l];
            for (var i = 0; i < l; i++)
            {
                // The colour groups use fixed Controls indices: reds 16–30, blues 31–45, greens
                // 46–60, yellows 61–75. Side images are 77–80 and line panels 7–15. These must
                // match the control order.
                _blues[i] = Controls[31 + i] as PenguinObjControl_AutoGen;
                _blues[i].InitObject();
            }

            l = 15;
            _greens = new PenguinObjControl_AutoGen[l];
            for (var i = 0; i < l; i++)
            {
                _greens[i] = Controls[46 + i] as PenguinObjControl_AutoGen;
                _greens[i].InitObject();
            }

            l = 15;
            _reds = new PenguinObjControl_AutoGen[l];
            for (var i = 0; i < l; i++)
            {
                _reds[i] = Controls[16 + i] as PenguinObjControl_AutoGen;
                _reds[i].InitObject();
            }

            l = 15;
            _yellows = new PenguinObjControl_AutoGen[l];
            for (var i = 0; i < l; i++)
            {
                _yellows[i] = Controls[61 + i] as PenguinObjControl_AutoGen;
                _yellows[i].InitObject();
            }

            l = 4;
            _penguins = new ImageControl_AutoGen[l];
            _penguinsViewPos = new Vector3[l];
            _penguinsHidePos = new Vector3[l];
            for (var i = 0; i < l; i++)
            {
                _penguins[i] = Controls[77 + i] as ImageControl_AutoGen;
                _penguinsViewPos[i] = _penguins[i].RectTransform.anchoredPosition;
                // The hidden spot for each side penguin is 150 units below its shown spot.
                _penguinsHidePos[i] = _penguinsViewPos[i] + Vector3.down * 150f;
            }

            l = MaxQueue;
            _linePos = new Vector3[l];
            _lineScale = new float[l];
            _lineColors = new Color[l];
            for (var i = 0; i < l; i++)
            {
                var panel = Controls[7 + i] as PanelControl_AutoGen;
                _linePos[i] = panel.RectTransform.anchoredPosition;
                // Scale shrinks 0.08 per slot, from 1.0 in front to 0.36 at slot 8. The last three
                // slots get darker shadow tints.
                _lineScale[i] = 1 - DecreaseScale * i;
                if (i < l - 3)
                    _lineColors[i] = global::C.Ui.White;
                else if (i == l - 3)
                    _lineColors[i] = global::C.Ui.ShadowPer15;
                else if (i == l - 2)
                    _lineColors[i] = global::C.Ui.ShadowPer30;
                else if (i == l - 1)
                    _lineColors[i] = global::C.Ui.ShadowPer45;
            }

            _colors = new[]
            {
                PenguinColor.Blue, PenguinColor.Green, PenguinColor.Red, PenguinColor.Yellow
            };
            _posLeft = LeftPos.RectTransform.anchoredPosition;
            _posRight = RightPos.RectTransform.anchoredPosition;
            _posHide = HidePos.RectTransform.anchoredPosition;
            _selecteds = new PenguinObjControl_AutoGen[MaxSelected];
        }

        protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay)
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
                ReadyToPlay();
            else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Invisible)
                _start = false;
        }
        
        protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl)
        {
            if (!_start || onControl != TORTEVIO.UI.K.OnControl.ClickButton) return;
            if (kind == GroupKeys.Pause)
            {
                CallToMgr.PausePenguinHouseButtonClick(true);
            }
            else
            {
                //是否可以點選，如果選錯在執行的過程中則要先等他結束後才可再點
                if (_playFailed) return;
                switch (kind)
                {
                    case GroupKeys.Left: ChooseButton(PenguinObjectDir.Left); break;
                    case GroupKeys.Right: ChooseButton(PenguinObjectDir.Right); break;
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {
            if (State == Group.K.State.Show && _start)
            {
                var time = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);
                if (_timerTime > 0)
                {
                    _timerTime -= time;
                    SetTimer(_timerTime);
                }
                else EndGame();
                // EndGame clears _start, so the rest of the frame must not run after time runs
                // out.
                if (!_start) return;
                _playTime += time;
                SetPausedBehaivor(time);
                SetPenguinView(time); //企鵝路徑
                PlayRunning(time); //玩法的動畫
                PlayFailed(time); //播放選錯的動畫
                PlayCombo(time); //拉高連擊
                PlayWarning();
            }
        }

        #endregion

        //初始化企鵝物件
        void InitAllPenguinObject()
        {
            if (_queue.Count > 0) _queue.Clear();
            var l = _blues.Length;
            for (var i = 0; i < l; i++)
            {
                _blues[i].HideObject();
                _blues[i].SetSprite(LocalSprite.Blue1);
            }

            l = _greens.Length;
            for (var i = 0; i < l; i++)
            {
                _greens[i].HideObject();
                _greens[i].SetSprite(LocalSprite.Green1);
            }

            l = _reds.Length;
            for (var i = 0; i < l; i++)
            {
                _reds[i].HideObject();
                _reds[i].SetSprite(LocalSprite.Red1);
            }

            l = _yellows.Length;
            for (var i = 0; i < l; i++)
            {
                _yellows[i].HideObject();
                _yellows[i].SetSprite(LocalSprite.Yellow1);
            }

            for (var i = 0; i < MaxSelected; i++)
                _selecteds[i] = null;
        }

        void ChooseButton(PenguinObjectDir dir)
        {
            // Peek needs a non-empty queue. ResetPenguinQueue fills it to MaxQueue, and each
            // correct pick dequeues one and adds one.
            var first = _queue.Peek();
            _equal = first.Dir == dir;
            if (_equal)
            {
                _selected = _queue.Dequeue();
                _selected.State = PenguinObjectState.Select;
                var toPosition = _posLeft;
                if (_selected.Dir == PenguinObjectDir.Right) toPosition = _posRight;
                _selected.SetDest(toPosition, 1, global::C.Ui.White);
                _selected.SetSprite(GetPenguinSprite(_selected.ColorPenguin, true));
                // The selected penguin takes the first free slot. If all MaxSelected slots are
                // full, it is not tracked here.
                for (var i = 0; i < MaxSelected; i++)
                {
                    if (_selecteds[i] != null) continue;
                    _selecteds[i] = _selected;
                    break;
                }

                AddQueue();
                SetDestQueue();
                _playRunning = true;
                PlayComboSound();
                // Score is 50 plus 20 for each combo step beyond the first. Combo 1 gives 50,
                // combo 2 gives 70, and combo 5 gives 130. SetCombo runs first so the new combo
                // value is used.
                int add = 50;
                SetCombo(_combo + 1);
                if (_combo > 1)
                    add += (_combo - 1) * 20;
                AddScore(add);
                SetLutieImage();
            }
            else SelectFailed();
        }

        void PlayComboSound()
        {
            if (_combo < 5)
            {
                //1~5 combo 聲音1
                Api.Events.AddEvent(E.PlayCombo.GetFromPool(ComboType.combo1));
            }
            else if (_combo < MaxSelected)
            {
                Api.Events.AddEvent(E.PlayCombo.GetFromPool(ComboType.combo2));
            }
            else if (_combo < 15)
            {
                Api.Events.AddEvent(E.PlayCombo.GetFromPool(ComboType.combo3));
            }
            else if (_combo < 20)
            {
                Api.Events.AddEvent(E.PlayCombo.GetFromPool(ComboType.combo4));
            }
            else
            {
                Api.Events.AddEvent(E.PlayCombo.GetFromPool(ComboType.combo5));
            }
        }

        void SelectFailed()
        {
            // A wrong pick costs one second and counts a mistake. It also ends the combo through
            // RecordCombo.
            _timerTime--;
            SetTimer(_timerTime);
            _failedCount++;
            _playWarning = true;
            _playFailed = true;
            // _dirTop true marks the first (hide) leg of the wrong-pick animation that PlayFailed
            // runs.
            _dirTop = true;
            SetDestQueue(true);
            RecordCombo();
            Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.@fail));
            SetLutieImage();
        }
        
        //設定移動的目的地
        void SetDestQueue(bool failed = false)
        {
            // ToArray returns the queue from front to back, so index 0 is the front penguin and
            // gets slot 0's position, scale and colour.
            var l = _queue.ToArray();
            var l2 = l.Length;
            if (failed)
            {
                // On a wrong pick every queued penguin heads to the hide position, using the scale
                // and colour of the rearmost slot.
                var index = l.Length - 1;
                for (var i = 0; i < l2; i++)
                    l[i].SetDest(_posHide, _lineScale[index], _lineColors[index]);
            }
            else
            {
                for (var i = 0; i < l2; i++)
                    l[i].SetDest(_linePos[i], _lineScale[i], _lineColors[i]);
            }
        }

        //重設企鵝的位置
        void SetPositionPenguins()
        {
            var l = _queue.ToArray();
            for (var i = 0; i < l.Length; i++)
            {
                l[i].anchoredPosition = _linePos[i];
                l[i].localScale = Vector3.one * _lineScale[i];
                l[i].SetColor(_lineColors[i]);
            }
        }

        void ResetPenguinQueue(bool start = false)
        {
            if (_queue.Count > 0) _queue.Clear();
            InitAllPenguinObject();
            while (_queue.Count < MaxQueue)
                AddQueue();
            if (start) SetPositionPenguins();
        }

        void AddQueue()
        {
            // Colour count is 2 plus the phase, capped at 4. Phase 0 draws from the first two
            // shuffled colours, phase 1 from three, and phase 2 or above from all four.
            var phase = 2 + _phase;
            if (phase > _colors.Length) phase = _colors.Length;
            var index = Random.Range(0, phase);
            var color = _colors[index];
            var freeIndex = -1;
            var arr = GetPenguinArray(color);
            for (var i = 0; i < arr.Length; i++)
            {
                if (arr[i].State != PenguinObjectState.Hide) continue;
                freeIndex = i;
                break;
            }

            // If the chosen colour's 15 objects are all in use, this retries with a new random
            // colour. With 9 queued and at most 10 selected this normally ends, but it recurses
            // with no limit.
            if (freeIndex == -1)
            {
                AddQueue();
                return;
            }

            var lastIndex = _linePos.Length - 1;
            _queue.Enqueue(arr[freeIndex]);
            arr[freeIndex].State = PenguinObjectState.Allow;
            if (!arr[freeIndex].SpriteEnabled) arr[freeIndex].SpriteEnabled = true;
            arr[freeIndex].SetSprite(GetPenguinSprite(color));
            // Each new penguin starts at the last line slot; SetDestQueue later moves it forward.
            arr[freeIndex].anchoredPosition = _linePos[lastIndex];
            arr[freeIndex].localScale = _lineScale[lastIndex] * Vector3.one;
            arr[freeIndex].SetColor(_lineColors[lastIndex]);
            // Sending the object to the first sibling draws the new back-of-line penguin behind
            // the ones already queued.
            arr[freeIndex].RectTransform.SetAsFirstSibling();
        }

        /// <summary>
        /// 設定在暫停中不要出現系列的物件
        /// </summary>
        /// <param name="b"></param>
        void SetHideLinePenguins(bool b)
        {
            var l = _queue.ToArray();
            for (int i = 0; i < l.Length; i++)
                l[i].SpriteEnabled = b;
        }

        /// <summary>
        /// This shuffles the four colours into _colors. Even indices are sent left and odd indices
        /// right through SetPenguinImage. Side penguins from index 2 up start hidden.
        /// </summary>
        void SetDir()
        {
            var pc = new List<PenguinColor>();
            pc.Add(PenguinColor.Blue);
            pc.Add(PenguinColor.Green);
            pc.Add(PenguinColor.Red);
            pc.Add(PenguinColor.Yellow);
            for (var i = 0; i < _colors.Length; i++)
            {
                var color = Random.Range(0, pc.Count);
                _colors[i] = pc[color];
                pc.Remove(_colors[i]);
            }

            for (var i = 0; i < _penguins.Length; i++)
            {
                SetPenguinImage(i, _colors[i]);
                if (i > 1) _penguins[i].RectTransform.anchoredPosition = _penguinsHidePos[i];
            }
        }

        UnityEngine.Sprite GetPenguinSprite(PenguinColor color, bool select = false)
        {
            switch (color)
            {
                case PenguinColor.Blue: return select ? LocalSprite.Blue2 : LocalSprite.Blue1;
                case PenguinColor.Green: return select ? LocalSprite.Green2 : LocalSprite.Green1;
                case PenguinColor.Red: return select ? LocalSprite.Red2 : LocalSprite.Red1;
                case PenguinColor.Yellow: return select ? LocalSprite.Yellow2 : LocalSprite.Yellow1;
                default: return null;
            }
        }

        PenguinObjControl_AutoGen[] GetPenguinArray(PenguinColor color)
        {
            switch (color)
            {
                case PenguinColor.Blue: return _blues;
                case PenguinColor.Green: return _greens;
                case PenguinColor.Red: return _reds;
                case PenguinColor.Yellow: return _yellows;
                default: return null;
            }
        }

        void SetPenguinView(float time)
        {
            if (!_phaseChange) return;
            // A zero delta is treated as paused, so the slide is frozen.
            if (time <= 0) return;
            var visible = false;
            var start = 2;
            var now = start + _phase;
            var last = start + _lastPhase;
            Vector3 from, to;
            // _penguinTime runs 0 to 1 at MoveMul per second, so the slide takes about 0.1 s. Only
            // side penguins that were visible under the previous phase are lerped. The final pass
            // then snaps every side penguin from index 2 to its end spot.
            if (_penguinTime < 1f)
            {
                for (var i = start; i < _penguins.Length; i++)
                {
                    if (i < last)
                    {
                        visible = i < now;
                        to = visible ? _penguinsViewPos[i] : _penguinsHidePos[i];
                        from = visible ? _penguinsHidePos[i] : _penguinsViewPos[i];
                        _penguins[i].RectTransform.anchoredPosition = Vector3.Lerp(from, to, _penguinTime);
                    }
                }

                _penguinTime += time * MoveMul;
            }
            else
            {
                for (var i = start; i < _penguins.Length; i++)
                {
                    visible = i < now;
                    to = visible ? _penguinsViewPos[i] : _penguinsHidePos[i];
                    _penguins[i].RectTransform.anchoredPosition = to;
                }

                _phaseChange = false;
                _penguinTime = 0f;
            }
        }

        void SetPenguinImage(int index, PenguinColor color)
        {
            UnityEngine.Sprite sp = GetPenguinSprite(color);
            PenguinObjControl_AutoGen[] objs = GetPenguinArray(color);
            if (sp != null) _penguins[index].SetSprite(sp);
            if (objs != null)
            {
                for (var i = 0; i < objs.Length; i++)
                {
                    // Index parity sets the side: 0 and 2 go left, 1 and 3 go right.
                    objs[i].Dir = index % 2 > 0 ? PenguinObjectDir.Right : PenguinObjectDir.Left;
                    objs[i].ColorPenguin = color;
                }
            }
        }
        
        void SetPausedBehaivor(float time)
        {
            // A zero timer delta is taken as paused. The queue sprites are hidden while paused and
            // shown again when time flows.
            if (time > 0)
            {
                if (_paused)
                {
                    _paused = false;
                    SetHideLinePenguins(true);
                }
            }
            else
            {
                if (!_paused)
                {
                    _paused = true;
                    SetHideLinePenguins(false);
                }
            }
        }

        void SetWarningIncrease(bool b)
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

        void PlayWarning()
        {
            if (!_playWarning) return;
            if (_warningIncrease)
            {
                // Warning alpha swings between Alpha0 and AlphaPer5. Each full rise ends by
                // calling SetWarningIncrease(true), which clears _playWarning, so one wrong pick
                // gives one flash.
                if (Warning.GetColor().a < global::C.Ui.AlphaPer5.a)
                    Warning.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.AlphaPer5, _warningTime));
                else
                    SetWarningIncrease(!_warningIncrease);
            }
            else
            {
                if (Warning.GetColor().a > global::C.Ui.Alpha0.a)
                    Warning.SetColor(Color.Lerp(global::C.Ui.AlphaPer5, global::C.Ui.Alpha0, _warningTime));
                else SetWarningIncrease(!_warningIncrease);
            }

            // This uses Unity's own delta rather than the game timer, so the flash keeps going
            // while the game timer is paused.
            _warningTime += UnityEngine.Time.deltaTime * 8f;
        }

        void PlayCombo(float time)
        {
            // The combo label fades over 2 s, since it gains DeltaCombo 0.5 per second.
            if (_combo < 1) return;
            if (_comboTime < 1f)
            {
                Combo.SetColor(Color.Lerp(global::C.Ui.Alpha1, global::C.Ui.Alpha0, _comboTime));
                _outline.effectColor = Color.Lerp(global::C.Ui.BlackAlpha1, global::C.Ui.BlackAlpha0, _comboTime);
                _comboTime += time * DeltaCombo;
            }
        }

        void PlayRunning(float time)
        {
            if (!_playRunning) return;
            var move = time * MoveMul;
            var stop = true;
            for (var i = 0; i < MaxSelected; i++)
            {
                if (_selecteds[i] != null)
                {
                    // A selected penguin keeps moving at 70% of queue speed until it arrives. Then
                    // it is hidden and its slot freed for reuse.
                    if (!_selecteds[i].IsDest() && _selecteds[i].State == PenguinObjectState.Select)
                    {
                        stop = false;
                        _selecteds[i].SetMoveObject(move * .7f);
                    }
                    else
                    {
                        _selecteds[i].HideObject();
                        _selecteds[i] = null;
                    }
                }
            }

            //如果選錯就不動中間的那堆企鵝
            if (_playFailed) return;
            var l = _queue.ToArray();
            var ll = l.Length;
            for (var i = 0; i < ll; i++)
            {
                if (!l[i].IsDest())
                {
                    stop = false;
                    l[i].SetMoveObject(move);
                }
            }

            if (stop) { _playRunning = false; SetLutieImage(); }
        }

        /// <summary>
        /// 選錯後執行的動畫
        /// </summary>
        /// <param name="time"></param>
        void PlayFailed(float time)
        {
            if (!_playFailed) return;
            // _waitTime is set to WaitTime in ReadyToPlay, so it must be zeroed before a wrong
            // pick to delay the hide leg. Nothing shown here does that before the first leg.
            if (_waitTime < WaitTime)
            {
                _waitTime += time;
                return;
            }

            // FailedMul is 1/FailedTime. A step of time * FailedMul covers the move in about 0.15
            // s, assuming SetMoveObject treats it as a fraction.
            var move = time * FailedMul;
            var isDest = true;
            var l = _queue.ToArray();
            var ll = l.Length;
            for (var i = 0; i < ll; i++)
            {
                if (!l[i].IsDest())
                {
                    isDest = false;
                    l[i].SetMoveObject(move);
                }
            }

            if (isDest)
            {
                // A wrong pick plays in two legs. First the queue moves to the hide position. Then
                // the queue is rebuilt and slides back into line after another wait. Clicks are
                // blocked until _playFailed clears after the second leg.
                if (_dirTop)
                {
                    _dirTop = false;
                    ResetPenguinQueue();
                    SetDestQueue();
                    // Resetting the wait makes the refilled queue pause WaitTime before moving
                    // back in.
                    _waitTime = 0f;
                }
                else
                {
                    _playFailed = false;
                }
            }
        }

        /// <summary>
        /// 截斷目前的連擊數，並且記錄起來
        /// </summary>
        void RecordCombo()
        {
            // Only combos above 0 are kept for the result, so a wrong pick right after another
            // adds nothing.
            if (_combo > 0) _combos.Add(_combo);
            SetCombo(0);
        }

        void SetCombo(int combo, bool start = false)
        {
            if (combo > _combo)
            {
                // A new combo step more than 5000 ms after the last recorded step records the
                // running combo and restarts the count at 1, but only when it was above 1.
                if ((DateTime.UtcNow - LastRecodeComboTime).TotalMilliseconds > 5000 && _combo > 1)
                {
                    _combos.Add(_combo);
                    combo = 1;
                }
                
                LastRecodeComboTime = DateTime.UtcNow;
            }
            _combo = combo;
            if (_combo > 0)
            {
                Combo.SetText(string.Format(ComboFormat, _combo));
                Combo.SetColor(global::C.Ui.Alpha1);
                _outline.effectColor = global::C.Ui.BlackAlpha1;
                // Each combo threshold in PhaseCombo moves the phase up by one, until phase equals
                // the table length. A combo of 0 resets the phase to 0 instead.
                if (_phase < TORTEVIO.Game.C.PenguinHouse.PhaseCombo.Length && _combo >= TORTEVIO.Game.C.PenguinHouse.PhaseCombo[_phase])
                    SetPhase(_phase + 1);
            }
            else
            {
                Combo.SetText(string.Empty);
                // start is true only from ReadyToPlay, so extra side penguins snap hidden instead
                // of sliding out.
                SetPhase(0, start);
            }

            _comboTime = 0f;
        }

        void SetPhase(int phase, bool start = false)
        {
            _lastPhase = _phase;
            _phase = phase;
            if (start && _phase == 0)
            {
                for (var i = 2; i < _penguins.Length; i++)
                    _penguins[i].RectTransform.anchoredPosition = _penguinsHidePos[i];
                _phaseChange = false;
            }
            else
            {
                _phaseChange = true;
                _penguinTime = 0f;
            }
        }

        void SetLutieImage()
        {
            UnityEngine.Sprite sp = null;
            if (_playRunning) sp = LocalSprite.Lutie2;
            else if (_playFailed) sp = LocalSprite.Lutie3;
            else sp = LocalSprite.Lutie1;
            if (sp != null) Lutie.SetSprite(sp);
        }

        void SetTimer(float f)
        {
            // The hurry sound plays once per round, when under 10 s remain.
            if (f < 10f && !_playHurry)
            {
                _playHurry = true;
                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.@hurry));
            }

            TimeBar.SetSliderValue(f);
            RemainSecond.SetText(TimeBar.SliderValue.ToString("F0"));
        }

        void ReadyToPlay()
        {
            _paused = false;
            _playHurry = false;
            _playFailed = false;
            _playRunning = false;
            SetWarningIncrease(true);
            if (_combos.Count > 0)
                _combos.Clear();
            _failedCount = 0;
            // Starting at WaitTime skips the pre-move wait.
            _waitTime = WaitTime;
            _timerTime = 60f;
            SetTimer(_timerTime);
            _playTime = 0f;
            _preScore = -1;
            // _preScore -1 forces a rank lookup on SetScore(0). int.MaxValue makes that lookup a
            // fresh full scan.
            _preIndex = int.MaxValue;
            SetScore(0);
            SetCombo(0, true);
            SetDir();
            ResetPenguinQueue(true);
            SetLutieImage();
        }

        void SetScore(int score)
        {
            _score = score;
            Score.SetText(_score.ToString("n0"));
            if (_score > _preScore) SetPreScoreText();
        }

        void AddScore(int addScore) => SetScore(_score + addScore);
        
        void SetPreScoreText()
        {
            var l = UserData.Instance.LocalHouseValue.Ranks;
            // With no rank list, or an empty one, first place is shown and int.MaxValue blocks
            // further lookups.
            if (l == null || l.Count == 0)
            {
                _preScore = int.MaxValue;
                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);
                return;
            }

            // int.MaxValue marks "not yet searched". The first pass scans ranks in list order and
            // stops one above the first entry whose score is below _score. If every entry is at or
            // above _score, _preIndex ends on the last entry.
            if (_preIndex == int.MaxValue)
            {
                for (int i = 0; i < l.Count; i++)
                {
                    _preIndex = i;
                    if (l[i].Score < _score)
                    {
                        _preIndex--;
                        break;
                    }
                }
            }
            else
            {
                // On later calls this walks upward from the last index: each rank the score now
                // beats moves _preIndex one up, stopping below 0 when first place is passed.
                while (l[_preIndex].Score < _score)
                {
                    _preIndex--;
                    if (_preIndex < 0) break;
                }
            }

            // A negative index means the score beats every entry. Setting _preScore to
            // int.MaxValue stops any further lookups this round.
            if (_preIndex < 0)
            {
                _preScore = int.MaxValue;
                NextRank.SetText(Melvania.Game.F.RankText(1));
                NextScore.SetText(string.Empty);
            }
            else
            {
                // _preScore caches the score to beat, so SetScore only re-runs this search once
                // _score passes it. Rank text is _preIndex + 2 because index 0 is first place and
                // the shown rank is the slot just below the target. For example, with _preIndex 0,
                // the text is RankText(2).
                _preScore = l[_preIndex].Score;
                NextRank.SetText(Melvania.Game.F.RankText(_preIndex + 2));
                NextScore.SetText(_preScore.ToString("n0"));
            }
        }

        /// <summary>
        /// 時間到
        /// </summary>
        void EndGame()
        {
            RecordCombo();
            _start = false;
            SetTimer(0f);
            CallToMgr.PenguinHouseGameState(false);
        }

        #region External Call

        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void GameStart() => _start = true;

        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void LeaveGameFromPauseWindow()
        {
            // This shows the queue again because SetPausedBehaivor may not run again after leaving
            // from pause.
            _paused = false;
            SetHideLinePenguins(true);
        }

        /// <summary>
        /// 提供給結算指定遊戲資訊
        /// </summary>
        [TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
        public void SendResult()
        {
            // Combos are sent as JSON along with mistakes, score and play time.
            int[] combos = _combos.ToArray();
            string json = TORTEVIO.Json.F.ToJson(combos);
            CallToMgr.SendPenguinHouseResult(json, _failedCount, _score, _playTime);
        }

        #endregion
    }
}
