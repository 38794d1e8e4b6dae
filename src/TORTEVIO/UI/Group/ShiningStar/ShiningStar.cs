/*
 * Runs a catch-the-falling-stars minigame inside a UI group: two copies of the character, one
 * game-view width apart, move sideways while a button is held and wrap around the view edges,
 * while pooled gold stars, silver stars and bad objects fall and are tested against both baskets.
 * ReadyToPlay resets everything when the group turns PreVisible, but nothing advances until the
 * external GameStart call sets _start. Each shown frame animates, advances a 30-second phase clock
 * that raises speeds, fades banners, moves, resolves catches and spawns one drop. Losing the last
 * heart calls EndGame, which reports to CallToMgr, and SendResult forwards the totals.
 */
using System.Collections.Generic;
using UnityEngine;
using T.Unity;
using T.Data;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using Melvania.Game;

namespace TORTEVIO.UI.Group.ShiningStar
{
    /// <summary>
    /// Groups the payload shapes named in calls between this group and CallToMgr; in this class
    /// those calls pass plain arguments rather than these structs.
    /// </summary>
    public class CallToMgrInner
    {
		/// <summary> { CallToMgr => ShiningStar }
		/// ※ CallToMgr에 대한 호출(CallToMgr.PauseShiningStarButtonClick() return bool);
		///    isExit : false => 게임 재개 요청
		///    isExit : true	=> 게임 종료 요청
		/// </summary>
		public struct PauseShiningStarButtonClick
		{
			public bool			isExit;
		}

		/// <summary> { ShiningStar => CallToMgr }
		/// ※ CallToMgr에 대한 호출 (CallToMgr.SendShiningStarResult(struct SendShiningStarResult)로 호출해 주세요);
		/// </summary>
		public struct SendShiningStarResult
		{
			/// <summary>
			/// Matches the order SendResult passes: gold, silver and bad counts, reached phase,
			/// final score and seconds played.
			/// </summary>
			public int			GoldStar;
			public int			SilverStar;
			public int			Bomb;
			public int			Phase;
			public int			Score;
			public float		PlayTime;
		}

		/// <summary> { ShiningStar => CallToMgr }
		/// ※ CallToMgr에 대한 호출 (CallToMgr.ShiningStarGameState(struct ShiningStarGameState()로 호출해 주세요);
		///    목숨 모두 소진 => false;
		/// </summary>
		public struct ShiningStarGameState
		{
			public bool			play;
		}
    }

    public sealed class ShiningStar : ShiningStar_AutoGen
    {
        private const	float	AnimationDelay		= 0.15f;
        /// <summary>
        /// 240 px per second; MoveLutie multiplies it by the frame delta, so 0.5 s of holding moves
        /// the character 120 px.
        /// </summary>
        private const	float	LutieSpeed			= 4.0f * 60.0f; // px per sec
        private const	float	DropMaxSpeed		= 5.0f * 50.0f;
        /// <summary>
        /// Besides being the initial lower bound of drop speed, this also offsets DropY above the
        /// top of the game view in ReadyToPlay.
        /// </summary>
        private const	float	DropMinSpeed		= 5.0f * 20.0f;
        /// <summary>
        /// Each of the Increase constants except the first is applied once per phase in SetPhase.
        /// </summary>
        private const	float	IncreaseSpeedPercent= 0.099999994f;
        private const	float	IncreaseMaxSpeed	= 24.999998f;
        private const	float	IncreaseMinSpeed	= 9.999999f;
        private const	float	IncreaseLutieSpeed	= 8.999999f;
        private const	float	IncreaseLutieRate	= 0.9f;
        /// <summary>
        /// Half the side of the square hit box around a drop, before the hierarchy scale is applied
        /// in ReadyToPlay.
        /// </summary>
        private const	int		Radius				= 30;

        #region Variable
        private float			_phaseTime		= 0.0f;
        private float			_maxSpeed		= 0.0f;
        private float			_minSpeed		= 0.0f;
        private float			_dropDelay		= 0.0f;
        private float			_lutieSpeed		= 0.0f;
        private	float			_animationDelay	= 0.0f;
        private float			_dropTime		= 0.0f;
        private float			_playTime		= 0.0f;
        private float			_radiusByScale	= 0.0f;
        private float			_scale			= 1.0f;
        /// <summary>
        /// Lives left; VVUI_OnUpdate ends the game as soon as this is below 1.
        /// </summary>
        private int				_heart			= 0;
        private int				_animState		= 0;
        private int				_length			= 0;
        private int				_score			= 0;
        /// <summary>
        /// Score of the next ranking entry to beat; SetScore refreshes the next-rank display only
        /// when the score passes it, and int.MaxValue means no entry is left above.
        /// </summary>
        private int				_preScore		= 0;
        /// <summary>
        /// Index into the local ranking list of the entry currently targeted; int.MaxValue tells
        /// SetPreScoreText to do a full scan instead of stepping up from here.
        /// </summary>
        private int				_preIndex		= 0;
        private int				_phase			= 0;
        private float			_animationTime	= 0.0f;
        private float			_waitTime		= 0.0f;
        private float			_warningTime	= 0.0f;
        /// <summary>
        /// float.MinValue marks the spawn bounds as not yet computed; ReadyToPlay fills all three
        /// once and keeps them for later rounds.
        /// </summary>
        private float			DropMinX		= float.MinValue;
        private float			DropMaxX		= float.MinValue;
        private float			DropY			= float.MinValue;
        /// <summary>
        /// True means facing left (no rotation); false mirrors the character images by a 180 degree
        /// yaw.
        /// </summary>
        private bool			_viewCharSide	= false;
        private bool			_playWarning	= false;
        private bool			_playWaiting	= false;
        private bool			_warningIncrease= false;
        private bool			_waitingIncrease= false;
        private bool			_moveLeft		= false;
        private bool			_moveRight		= false;
        private bool			_start			= false;
        private bool			_playHurry		= false;
        #endregion

        #region transform
        private Transform			_parent		= null;
        private RectTransform[]		_charactor	= null;
        private RectTransform[]		_baskets		= null;
        private RectTransform[]		_imageRt		= null;
        #endregion

        #region Vector2 &  Rect
        private Vector2		_charDist		= new Vector2();
        private Rect		_charRect		= new Rect();
        private Rect		_targetRect		= new Rect();
        #endregion

        #region enum 
        private LutieMoveState _moveState = LutieMoveState.Stop;
        #endregion

        #region int & float
        /// <summary>
        /// Catch counters indexed 0 gold, 1 silver, 2 bad object, reset on each ReadyToPlay.
        /// </summary>
        private       int[] _receiveCount = null;
        private     float   StartX        = 0.0f;
        private     float   EndX          = 0.0f;
        #endregion

        #region DropObjControl_AutoGen
        private DropObjControl_AutoGen[]	_goldStars		= null;
        private DropObjControl_AutoGen[]	_silverStars	= null;
        private DropObjControl_AutoGen[]	_badObjects		= null;
        #endregion

        #region ImageControl_AutoGen
        private		ImageControl_AutoGen[]	_hearts			= null;
        #endregion

        #region System.DateTime
        System.DateTime ttt;
        #endregion


        protected override void VVUI_AfterAllControlInit()
        {
            // Fixed slot layout in Controls: bad objects 4-23, gold stars 24-43, silver stars
            // 44-63 and hearts 76-78; changing the group's control order breaks these offsets.
            _receiveCount = new int[3];
            for (int n = 0; n < _receiveCount.Length; ++n)
            {
                _receiveCount[n] = 0;
            }

            // Index 0 is the copy the player steers; SetCharactorPosition swaps the two entries
            // when it crosses an edge, while _baskets and _imageRt keep their original order.
            _charactor		  = new RectTransform[2];
            _charactor[0] = Lutie1.RectTransform;
            _charactor[1] = Lutie2.RectTransform;
            _length = _charactor.Length;

            _baskets			  = new RectTransform[_length];
            _baskets[0] = Basket1.RectTransform;
            _baskets[1] = Basket2.RectTransform;

            _imageRt			  = new RectTransform[_length];
            _imageRt[0] = LutieImage1.RectTransform;
            _imageRt[1] = LutieImage2.RectTransform;

            //---gold
            int cnt				= 20;
            _goldStars		  = new DropObjControl_AutoGen[cnt];
            for(int n = 0 ; n < cnt; ++n)
            {
                _goldStars[n] = Controls[24 + n] as DropObjControl_AutoGen;
            }

            //---silver
            cnt					= 20;
            _silverStars	  = new DropObjControl_AutoGen[cnt];
            for(int n = 0 ; n < cnt; ++n)
            {
                _silverStars[n] = Controls[44 + n] as DropObjControl_AutoGen;
            }

            //---bad
            cnt					= 20;
            _badObjects		  = new DropObjControl_AutoGen[cnt];
            for(int n = 0 ; n < cnt; ++n)
            {
                _badObjects[n] = Controls[4 + n] as DropObjControl_AutoGen;
            }

            cnt					= 3;
            _hearts			  = new ImageControl_AutoGen[cnt];
            for(int n = 0; n < cnt; ++n)
            {
                _hearts[n] = Controls[76 + n] as ImageControl_AutoGen;
            }

            float gameViewWidth	= GameView.RectTransform.sizeDelta.x;

            // One view width apart horizontally; with a width of 800 the copies sit 800 px apart
            // and the wrap bounds are -400 and 400.
            _charDist			  = gameViewWidth * Vector2.right;
            EndX				  = gameViewWidth * 0.5f;
            StartX				  = -EndX;
        }

        /// <summary> 显示/关闭状态
        /// </summary>
        /// <param name="onDisplay"> Visible/Invisible </param>
        protected override void VVUI_OnDisplay(OnDisplay onDisplay)
        {
            // Resetting on PreVisible puts the board in its initial state before the group is
            // seen; play still waits for GameStart.
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                ReadyToPlay();
            }
            else if (onDisplay == TORTEVIO.UI.K.OnDisplay.Invisible)
            {
                _start = false;
            }
        }

        /// <summary> 组控制器操作,主要是普通控制控制的事件(UIButton之类的)
        /// </summary>
        /// <param name="kind">  </param>
        /// <param name="onControl">  </param>
        protected override void VVUI_OnControl(GroupKeys kind, OnControl onControl)
        {
            // Input is ignored until GameStart; a held direction sets its flag on press and clears
            // it on click or pointer exit, so releasing outside the button still stops movement.
            if (_start)
            {
                if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
                {
                    if (kind == GroupKeys.Pause)
                    {
                        // Pausing is delegated to CallToMgr with true as the only argument; the
                        // group does not stop itself here.
                        CallToMgr.PauseShiningStarButtonClick(true);
                    }
                    else if (kind == GroupKeys.Left)
                    {
                        _moveLeft = false;
                    }
                    else if (kind == GroupKeys.Right)
                    {
                        _moveRight = false;
                    }
                }
                else if (onControl == TORTEVIO.UI.K.OnControl.PressBttton)
                {
                    if (kind == GroupKeys.Left)
                    {
                        _moveLeft = true;
                    }
                    else if (kind == GroupKeys.Right)
                    {
                        _moveRight = true;
                    }
                }
                else if (onControl == TORTEVIO.UI.K.OnControl.ExitButton)
                {
                    if (kind == GroupKeys.Left)
                    {
                        _moveLeft = false;
                    }
                    else if (kind == GroupKeys.Right)
                    {
                        _moveRight = false;
                    }
                }

            }
        }


        /// <summary> 组件更新(UI用的UpdateEventPerFrame())
        /// </summary>
        protected override void VVUI_OnUpdate()
        {
            if (State == TORTEVIO.UI.Group.K.State.Show && _start)
            {
                // Checked before any other step so a game that lost its last heart in the previous
                // frame ends before time advances again; EndGame clears _start, which the next
                // check uses to leave.
                if ( _heart < 1 )
                {
                    EndGame();
                }

                if ( !_start )
                    return;

                // Every per-frame step below receives this animation-dependent delta, while the
                // two banner fades read UnityEngine.Time.deltaTime directly.
                float time = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);

                _playTime += time;

                // The order matters: movement runs before collision, so catches use this frame's
                // basket positions, and spawning runs last.
                LutieAnimation(time);
                SetPhase(time);
                PlayResult();
                PlayWarning();
                MoveLutie(time);
                CheckDropObject();
                SetDrop(time);
            }
        }

        private void SetPhase(float time)
        {
            // Each phase lasts 30 seconds; subtracting 30 instead of zeroing keeps the overshoot,
            // e.g. 30.02 becomes 0.02.
            if (_phaseTime < 10.0f * 3.0f)
            {
                _phaseTime += time;
            }
            else
            {
                _phaseTime -= 10.0f * 3.0f;
                ++_phase;
                // The bonus grows with the phase number: 2000 on reaching phase 1, 4000 on phase
                // 2, 6000 on phase 3.
                AddScore(_phase * 2000);
                _dropDelay -= 0.03f;
                _lutieSpeed += IncreaseLutieSpeed;
                _animationDelay *= IncreaseLutieRate;
                _maxSpeed += IncreaseMaxSpeed;
                _minSpeed += IncreaseMinSpeed;
                Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.run));
                // Starts one fade in and out of the SpeedUp banner through PlayResult.
                _playWaiting = true;
            }
        }

        /// <summary> 방향 설정
        /// </summary>
        private void SetRunningSide()
        {
            // Applied to both image copies so the wrapped duplicate faces the same way as the
            // steered one.
            if (_viewCharSide)
            {
                for (int n = 0; n < _length; ++n)
                {
                    _imageRt[n].localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
                }
            }
            else
            {
                for (int n = 0; n < _length; ++n)
                {
                    _imageRt[n].localRotation = Quaternion.Euler(0.0f,180.0f,0.0f);
                }
            }
        }

        /// <summary> 움직임 제어 설정
        /// </summary>
        /// <param name="state"> LutieMoveState </param>
        private void SetMoveState(LutieMoveState state)
        {
            bool isDif = false;
            // Stop never changes the facing, so a stopped character keeps looking the way it last
            // moved.
            if (state != LutieMoveState.Stop)
            {
                global::Utl.Common.IsDifference(_viewCharSide, (state == LutieMoveState.Left), ref isDif);
                if (isDif)
                {
                    _viewCharSide =  (state == LutieMoveState.Left);
                    SetRunningSide();
                }
            }

            isDif = false;
            // The move state is replaced only when Utl.Common.IsDifference reports through isDif
            // that the two values differ.
            global::Utl.Common.IsDifference((int)state, (int)_moveState, ref isDif);
            if (isDif)
            {	
                _moveState = state;
            }
        }



        /// <summary> 루티 움직임
        /// </summary>
        /// <param name="time"> delta time </param>
        private void MoveLutie(float time)
        {
            LutieMoveState toMoveState;
            // Holding both buttons or neither resolves to Stop.
            if ( _moveLeft == _moveRight )
            {
                toMoveState = LutieMoveState.Stop; 
            }
            else if ( _moveLeft )
            {
                toMoveState = LutieMoveState.Left; 
            }
            else
            {
                toMoveState = LutieMoveState.Right; 
            }

            SetMoveState(toMoveState);

            switch(_moveState)
            {	
            case LutieMoveState.Left:
                SetCharactorPosition(_charactor[0].anchoredPosition + LutieSpeed * Vector2.left * time);
                break;
            case LutieMoveState.Right:
                SetCharactorPosition(_charactor[0].anchoredPosition + LutieSpeed * Vector2.right * time);
                break;
            }
        }

        private void SetCharactorPosition(Vector2 pos)
        {
            _charactor[0].anchoredPosition = pos;

            float posX = pos.x;

            // The partner copy is placed on the opposite side of the view: a lead copy at x = -100
            // puts the partner at 700 when the view is 800 wide, and one at 100 puts it at -700.
            if ( posX < 0.0f )
            {
                _charactor[1].anchoredPosition = pos + _charDist;
            }
            else
            {
                _charactor[1].anchoredPosition = pos - _charDist;
            }

            // Once the lead copy leaves [StartX, EndX] the partner, which is now inside, becomes
            // the lead; with bounds ±400, a lead at 410 hands over to the partner at -390.
            if (posX < StartX || posX > EndX)
            {
                RectTransform temp		= _charactor[0];
                _charactor[0] = _charactor[1];
                _charactor[1] = temp;
            }
        }

        private void LutieAnimation(float time)
        {
            _animationTime += time;

            // Subtracting the delay keeps the remainder, so frames change on average every
            // _animationDelay seconds even at uneven frame rates; SetPhase shrinks that delay by
            // 10 percent each phase.
            if (_animationTime > _animationDelay)
            {
                _animationTime -= _animationDelay;

                // Cycles through the four sprites 0, 1, 2, 3 and back to 0, setting both copies
                // alike.
                ++_animState;
                //---초기화
                if ( _animState > 3 )
                {
                    _animState = 0;
                }

                switch(_animState)
                {
                case 0:
                    LutieImage1.SetSprite(LocalSprite.Lutie1);
                    LutieImage2.SetSprite(LocalSprite.Lutie1);
                    break;
                case 1:
                    LutieImage1.SetSprite(LocalSprite.Lutie2);
                    LutieImage2.SetSprite(LocalSprite.Lutie2);
                    break;
                case 2 :
                    LutieImage1.SetSprite(LocalSprite.Lutie3);
                    LutieImage2.SetSprite(LocalSprite.Lutie3);
                    break;
                case 3:
                    LutieImage1.SetSprite(LocalSprite.Lutie4);
                    LutieImage2.SetSprite(LocalSprite.Lutie4);
                    break;
                }
            }
        }

        /// <summary> 경고 등장 판단 (true : 먼저 보이기 시작)
        /// </summary>
        private void SetWarningIncrease(bool b)
        {
            _warningIncrease	= b;
            _warningTime		= 0.0f;

            // Passing true restarts a fade-in from Alpha0 and disarms _playWarning, so PlayWarning
            // finishes after one full pulse.
            if ( b )
            {
                Warning.SetColor(global::C.Ui.Alpha0);
                _playWarning	= false;
            }
            else
            {
                Warning.SetColor(global::C.Ui.AlphaPer5);
            }
            
        }

        /// <summary> 속도 증가 표시 판단(true : 먼저 보이기 시작)
        /// </summary>
        private void SetWaitingIncrease(bool b)
        {
            _waitingIncrease	= b;
            _waitTime			= 0.0f;

            // Mirrors SetWarningIncrease for the SpeedUp banner, but leaves _playWaiting to
            // PlayResult.
            if (b)
            {
                SpeedUp.SetColor(global::C.Ui.Alpha0);
            }
            else
            {
                SpeedUp.SetColor(global::C.Ui.Alpha1);
            }
        }


        /// <summary> 경고 
        /// </summary>
        private void PlayWarning()
        {
            if (!_playWarning)
            {
                return;
            }

            // Fade-in lerps toward AlphaPer5 until that alpha is reached, then
            // SetWarningIncrease(false) starts the fade-out; when the fade-out reaches Alpha0,
            // SetWarningIncrease(true) ends the pulse.
            if (_warningIncrease)
            {
                if (Warning.GetColor().a < global::C.Ui.AlphaPer5.a )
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
            
            // The lerp factor gains eight per second, so each half of the pulse takes about 1/8 s.
            _warningTime += UnityEngine.Time.deltaTime * 8.0f;
        }
        /// <summary> 기다림 
        /// </summary>
        private void PlayResult()
        {
            if ( !_start )
                return;

            if ( !_playWaiting )
                return;

            // Same two-half fade as PlayWarning between Alpha0 and Alpha1, clearing _playWaiting
            // when the fade-out completes.
            if (_waitingIncrease)
            {
                if (SpeedUp.GetColor().a < global::C.Ui.Alpha1.a )
                {
                    SpeedUp.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.Alpha1, _waitTime));
                }
                else
                {
                    SetWaitingIncrease(false);
                }
            }
            else
            {
                if (SpeedUp.GetColor().a > global::C.Ui.Alpha0.a)
                {
                    SpeedUp.SetColor(Color.Lerp(global::C.Ui.Alpha1, global::C.Ui.Alpha0, _waitTime));
                }
                else
                {
                    SetWaitingIncrease(true);
                    _playWaiting = false;
                }
            }

            // The factor gains three per second, so each half of the banner fade lasts about 1/3
            // s.
            _waitTime += UnityEngine.Time.deltaTime * 1.0f * 3.0f;
        }

        /// <summary> 바구니와 드랍 오브젝트 충돌 검사
        /// </summary>
        private void CheckDropObject()
        {
            for (int n = 0; n < _length; ++n)
            {
                RectTransform basket	= _baskets[n];
                // The basket rect is rebuilt in world space, with size multiplied by the hierarchy
                // scale so it matches the world-space drop boxes in CheckRect.
                float left				= basket.position.x - basket.rect.width * 0.5f * _scale;
                float bottom			= basket.position.y - basket.rect.height * 0.5f * _scale;
                _charRect				= new Rect(left, bottom, basket.rect.width * _scale, basket.rect.height * _scale);

                // All three pools are tested against each of the two baskets, so either the
                // steered or the wrapped copy can catch.
                CheckRect(_goldStars);
                CheckRect(_silverStars);
                CheckRect(_badObjects);
            }
        }

        /// <summary> 오브젝트 충돌 처리
        /// </summary>
        /// <param name="objects"> 검사할 드랍 오브젝트 </param>
        private void CheckRect(DropObjControl_AutoGen[] objects)
        {
            float left		= 0.0f;
            float bottom	= 0.0f;
            float size		= 0.0f;
            for (int n = 0; n < objects.Length; ++n)
            {
                DropObjControl_AutoGen drop = objects[n];
                if ( drop.State == DropObjectState.Hide )
                {
                    continue;
                }

                // Only drops whose anchored height lies within -510 to -335 are tested; above or
                // below that band no catch is possible.
                if (drop.anchoredPosition.y < -510.0f || drop.anchoredPosition.y > -335.0f)
                {
                    continue;
                }

                // Each drop is treated as a square of side 2 * _radiusByScale centred on its world
                // position; with scale 1 that is 60 by 60.
                left		= drop.WorldPosition.x - _radiusByScale;
                bottom		= drop.WorldPosition.y - _radiusByScale;
                size		= _radiusByScale * 2.0f;
                _targetRect	= new Rect(left, bottom, size, size);

                if (_charRect.Overlaps(_targetRect))
                {
                    if (drop._type == Tags.GoldStar)
                    {
                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.star2));
                        ++_receiveCount[0];
                        // Gold adds 1000 points and silver 300; each catch also bumps its counter
                        // in _receiveCount.
                        AddScore(1000);
                    }
                    else if (drop._type == Tags.SilverStar)
                    {
                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.star1));
                        ++_receiveCount[1];
                        AddScore(300);
                    }
                    else if (drop._type == Tags.BadObject)
                    {
                        Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.g4boomb));
                        _playWarning = true;
                        ++_receiveCount[2];
                        // A bad object costs one heart, starts the warning pulse, and on the last
                        // heart leads to EndGame in the next update.
                        SetHeart(_heart - 1);
                    }

                    // Every caught object, whatever its type, is reinitialised so it stops
                    // counting as a live drop.
                    drop.InitObject();
                }
            }
        }

        /// <summary> 드랍
        /// </summary>
        /// <param name="time"> delta time </param>
        private void SetDrop(float time)
        {
            // At most one spawn per frame; the overshoot is kept so the average rate follows
            // _dropDelay, which SetPhase cuts by 0.03 s each phase.
            if (_dropTime < _dropDelay)
            {
                _dropTime += time;
            }
            else
            {
                _dropTime -= _dropDelay;
                DropObjControl_AutoGen[] dropObjects = null;
                // Random.Range with int bounds excludes 12, so values 0-11 give gold 1 in 12,
                // silver 5 in 12 and bad objects 6 in 12.
                int rate = Random.Range(0, 12);
                if (rate < 1) // gold
                {
                    dropObjects = _goldStars;
                }
                else if (rate < 6) // silver
                {
                    dropObjects = _silverStars;
                }
                else // bad
                {
                    dropObjects = _badObjects;
                }

                int count = dropObjects.Length;
                int index = -1;
                for (int n = 0; n < count; ++n)
                {
                    if ( dropObjects[n].State == DropObjectState.Hide )
                    {
                        index			= n;
                        break;
                    }
                }

                // If every object of the chosen pool is already visible, this spawn is skipped
                // rather than taken from another pool.
                if (index == -1)
                {
                    return;
                }
                                
                DropObjControl_AutoGen drop	= dropObjects[index];

                // Speed and horizontal start are drawn uniformly from the current phase's range
                // and the precomputed spawn bounds.
                float speed				= Random.Range(_minSpeed, _maxSpeed);
                float startX			= Random.Range(DropMinX, DropMaxX);
                drop.SetDropStart(new Vector2(startX, DropY), speed);
            }
        }


        /// <summary> 하트 설정
        /// </summary>
        /// <param name="count"> 설정할 목숨 갯수 </param>
        private void SetHeart(int count)
        {
            // Counts above 3 are ignored; each heart image n is shown only when n is less than the
            // count, so 1 shows only the first.
            if (count <= 3)
            {
                _heart = count;
                // The hurry sound plays once per round, the first time the hearts reach 1;
                // ReadyToPlay clears the flag.
                if ( _heart == 1 && !_playHurry)
                {
                    _playHurry = true;
                    Api.Events.AddEvent(E.PlaySFX.GetFromPool(SFXType.hurry));
                }

                for (int n = 0; n < 3; ++n)
                {
                    _hearts[n].SpriteEnabled = (n < count);
                }
            }
        }

        /// <summary> 준비
        /// </summary>
        private void ReadyToPlay()
        {
            SetMoveState(LutieMoveState.Stop);
            _moveLeft		= false;
            _moveRight		= false;
            _viewCharSide	= false;

            _scale			= 1.0f;
            // Multiplies localScale.x up the whole parent chain to get the world scale; e.g. 0.5
            // under a parent at 2 gives 1, so _radiusByScale is 30.
            _parent			= transform;
            while (_parent != null)
            {
                _scale		= _parent.localScale.x * _scale;
                _parent		= _parent.parent;
            }

            _radiusByScale = _scale * Radius;

            if ( DropMinX == float.MinValue || DropMaxX == float.MinValue || DropY == float.MinValue)
            {
                // Keeps spawn points at least two radii inside the view edges: with EndX 400, x
                // runs from -340 to 340.
                DropMaxX			= EndX - Radius * 2;
                DropMinX			= -DropMaxX;
                DropY				= GameView.RectTransform.sizeDelta.y / 2.0f + DropMinSpeed;
            }

            _maxSpeed				= DropMaxSpeed;
            _minSpeed				= DropMinSpeed;
            _dropDelay				= 0.5f;
            _lutieSpeed				= LutieSpeed;
            _animationDelay			= AnimationDelay;
            _playHurry				= false;
            _phase					= 0;
            _phaseTime				= 0.0f;
            _playTime				= 0.0f;
            // Setting _preScore to -1 and _preIndex to int.MaxValue makes SetScore(0) below do a
            // full ranking scan and fill the next-rank display.
            _preScore				= -1;
            _preIndex				= int.MaxValue;
            SetHeart(3);
            SetScore(0);
            // Equal to the initial delay, so the first drop spawns on the first started frame.
            _dropTime				= 0.5f;
            SetCharactorPosition(Vector2.zero);

            int count				= _goldStars.Length;
            for (int n = 0; n < count; ++n)
            {
                _goldStars[n].InitObject();
            }

            count					= _silverStars.Length;
            for (int n = 0; n < count; ++n)
            {
                _silverStars[n].InitObject();
            }

            count					= _badObjects.Length;
            for (int n = 0; n < count; ++n)
            {
                _badObjects[n].InitObject();
            }

            for (int n = 0; n < _receiveCount.Length; ++n)
            {
                _receiveCount[n] = 0;
            }

            _playWarning			= false;
            _playWaiting			= false;
            // Re-arms both banners for a fresh fade-in; _playWarning and _playWaiting were cleared
            // first so neither starts until triggered.
            SetWaitingIncrease(true);
            SetWarningIncrease(true);
            SetRunningSide();
        }

        /// <summary> 점수 설정
        /// </summary>
        /// <param name="score"> 설정할 점수 </param>
        private void SetScore(int score)
        {
            _score = score;
            Score.SetText(_score.ToString("n0"));

            // The ranking lookup runs only when the score passes the current target, not on every
            // change.
            if (_score > _preScore)
            {
                SetPreScoreText();
            }
        }

        /// <summary> 점수 추가
        /// </summary>
        /// <param name="addScore"> 추가할 점수 </param>
        private void AddScore(int addScore)
        {
            SetScore(_score + addScore);
        }

        private void SetPreScoreText()
        {
            // The walk below treats Ranks as ordered from highest score down.
            List<LocalRanking>  ranks = UserData.Instance.LocalStarValue.Ranks;

            // 최고점수 갱신
            if (ranks == null || ranks.Count == 0)
            {
                // With no stored ranks the player is shown as rank 1 with no score to beat, and
                // int.MaxValue stops further lookups this round.
                _preScore = int.MaxValue;
                NextRank.SetText(F.RankText(1));
                NextScore.SetText(string.Empty);
                return;
            }

            // 같은 라운드내에서 점수 갱신
            if (_preIndex == int.MaxValue)
            {
                // The full scan stops at the first entry below the score and steps back one; if
                // none is below, it ends at the last index. With [5000, 3000, 1000] and score 0,
                // _preIndex becomes 2.
                for (int n = 0; n < ranks.Count; ++n)
                {
                    _preIndex = n;
                    if (ranks[n].Score < _score)
                    {
                        _preIndex--;
                        break;
                    }
                }
            }
            else
            {
                // Later lookups step upward from the previous target: with the list above, a score
                // of 1200 passes 1000 and stops at index 1, targeting 3000.
                while (ranks[_preIndex].Score < _score)
                {
                    --_preIndex;
                    if ( _preIndex < 0 )
                    {
                        break;
                    }
                }
            }

            // A negative index means every stored score has been passed, so the display shows rank
            // 1 and no target.
            if (_preIndex < 0)
            {
                _preScore = int.MaxValue;
                NextRank.SetText(F.RankText(1));
                NextScore.SetText(string.Empty);
            }
            else
            {
                _preScore = ranks[_preIndex].Score;
                // Shows the rank text for _preIndex + 2 along with that entry's score; for
                // _preIndex 1 the rank text comes from F.RankText(3).
                NextRank.SetText(F.RankText(_preIndex + 2));
                NextScore.SetText(_preScore.ToString("n0"));
            }
        }

        /// <summary> 끝냄
        /// </summary>
        private void EndGame()
        {
            ttt				= System.DateTime.UtcNow;

            // Clearing _start stops VVUI_OnUpdate and input handling; the drops are frozen in
            // place with DoMove off rather than reset, and ReadyToPlay resets them later.
            _start				= false;
            int count			= _goldStars.Length;
            for (int n = 0; n < count; ++n)
            {
                _goldStars[n].DoMove		= false;
            }


            count				= _silverStars.Length;
            for (int n = 0; n < count; ++n)
            {
                _silverStars[n].DoMove			= false;
            }

            count				= _badObjects.Length;
            for (int n = 0; n < count; ++n)
            {
                _badObjects[n].DoMove			= false;
            }
            SetMoveState(LutieMoveState.Stop);

            // Reports that play is over; the totals go out separately when SendResult is called.
            CallToMgr.ShiningStarGameState(false);
        }

        [VVAttribute.T.UIGroupExternCallAutoGen]
        public void GameStart()
        {
            // Only sets the flag; ReadyToPlay must already have run through the PreVisible display
            // event for the round to start from reset state.
            _start = true;
        }
        
        [VVAttribute.T.UIGroupExternCallAutoGen]
        public void SendResult()
        {
            // Sends gold, silver and bad catch counts with phase, score and play time as of the
            // call, so calling it before EndGame reports partial values.
            CallToMgr.SendShiningStarResult(_receiveCount[0], _receiveCount[1], _receiveCount[2], _phase, _score, _playTime);
        }

    } // UIGroup End!
} // TORTEVIO.UI.Group.ShiningStar End!
