/*
 * Plays the Ready, Start, Game Over and Game Clear banners by changing image alpha each frame, and
 * notifies the manager when a sequence finishes. The external entry points PlayStart and
 * PlayGameOver choose which _play flag is on and reset all four images to transparent.
 * VVUI_OnUpdate then steps the four Play methods while the group is shown. Ready hands over to
 * Start, and Start ends with CallToMgr.StartEnd; Over and Clear each end with
 * CallToMgr.GameOverEnd. All phases share one _animationTime clock, which every Set…Increase call
 * resets to 0.
 */
using UnityEngine;
namespace TORTEVIO.UI.Group.GameStartEnd{
	/// <summary>
	/// Each struct has the same field as the argument of the same-named CallToMgr method: one bool
	/// called play.
	/// </summary>
	public class CallToMgrInner{
		public struct GameOverEnd{
			public bool play;
		}
		public struct StartEnd{
			public bool play;
		}
	}
	public sealed class GameStartEnd : GameStartEnd_AutoGen {
		#region 資料
		/// <summary>
		/// 動畫時間
		/// </summary>
		private float _animationTime;
        /// <summary>
        /// 動畫參數 
        /// </summary>
        private bool _readyIncrease, _startIncrease, _overIncrease, _clearIncrease;
		/// <summary>
		/// 播放開關
		/// </summary>
		private bool _playReady, _playStart, _playOver, _playClear;
        #endregion

        #region 函式
        /// <summary>
        /// 在群組被初始化的時候做一些初始化
        /// </summary>
        protected override void VVUI_AfterAllControlInit () {
            // Every banner starts fully transparent, so nothing shows until PlayStart or
            // PlayGameOver arms a phase.
            Ready.SetColor(global::C.Ui.Alpha0);
            Start.SetColor(global::C.Ui.Alpha0);
            GameOver.SetColor(global::C.Ui.Alpha0);
            GameClear.SetColor(global::C.Ui.Alpha0);
        }
		/// <summary>
		/// 在控制器被顯示的時候做一些初始化的動作(通常是動畫)
		/// </summary>
		protected override void VVUI_OnDisplay(TORTEVIO.UI.K.OnDisplay onDisplay){
		}
		/// <summary>
		/// 當某個控制器被點擊時，或輸入文字時，或切換選取時，或滾動滑動條時，或滾動資料時會呼叫的函式
		/// </summary>
		protected override void VVUI_OnControl(GroupKeys kind, TORTEVIO.UI.K.OnControl onControl){
		}
		protected override void VVUI_OnUpdate () {
            // The clock advances only in the Show state, so a hidden group pauses mid-fade and
            // later resumes from the same _animationTime.
            if (State == Group.K.State.Show) {
                float deltaTime = Melvania.Timer.DeltaTime(Melvania.Timer.Type.DependanceAnimation);
                // The order matters: when PlayReady switches _playStart on, PlayStart already runs
                // in the same frame, starting from the clock PlayReady just advanced.
                PlayReady(deltaTime);
                PlayStart(deltaTime);
                PlayOver(deltaTime);
                PlayClear(deltaTime);
            }
        }
        #endregion
        #region 動畫
        /// <summary>
        /// 設定Ready是否遞增
        /// </summary>
        private void SetReadyIncrease(bool b) {
            // true prepares a fade-in by resetting the image to Alpha0; false prepares the hold or
            // fade-out by setting it to Alpha1. In both cases the shared clock restarts at 0.
            _readyIncrease = b;
            if(b)
                Ready.SetColor(global::C.Ui.Alpha0);
            else
                Ready.SetColor(global::C.Ui.Alpha1);
            _animationTime = 0;
        }
        /// <summary>
        /// 設定Start是否遞增
        /// </summary>
        private void SetStartIncrease(bool b) {
            _startIncrease = b;
            if (b)
                Start.SetColor(global::C.Ui.Alpha0);
            else
                Start.SetColor(global::C.Ui.Alpha1);
            _animationTime = 0;
        }
        /// <summary>
        /// 設定Over是否遞增
        /// </summary>
        private void SetOverIncrease(bool b) {
            _overIncrease = b;
            if (b)
                GameOver.SetColor(global::C.Ui.Alpha0);
            else
                GameOver.SetColor(global::C.Ui.Alpha1);
            _animationTime = 0;
        }
        /// <summary>
        /// 設定Clear是否遞增
        /// </summary>
        private void SetClearIncrease(bool b) {
            _clearIncrease = b;
            if (b)
                GameClear.SetColor(global::C.Ui.Alpha0);
            else
                GameClear.SetColor(global::C.Ui.Alpha1);
            _animationTime = 0;
        }
        /// <summary>
        /// The clock advances by twice the delta, and Color.Lerp clamps t. Ready therefore reaches
        /// Alpha1 when _animationTime hits 1, after about 0.5 s, holds for another 0.5 s, then
        /// snaps back to Alpha0 and hands over to Start.
        /// </summary>
        private void PlayReady(float time) {
            if(_playReady == false)
                return;

            if (_readyIncrease) {
                if (Ready.GetColor().a < global::C.Ui.Alpha1.a)
                    Ready.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.Alpha1, _animationTime));
                else
                    SetReadyIncrease(false);
            }
            else if (_animationTime >= 1) {
                SetReadyIncrease(true);
                _playReady = false;
                _playStart = true;
            }
            _animationTime += time * 2;
        }
        /// <summary>
        /// Start shows at full alpha at once and holds until the clock reaches 1, about 0.5 s. It
        /// then fades out over about 0.5 s; once alpha is no longer above Alpha0 it resets and
        /// queues StartEnd(true).
        /// </summary>
        private void PlayStart(float time) {
            if (_playStart == false)
                return;

            if (_startIncrease) {
                if (_animationTime < 1) {
                    if (Start.GetColor().a < global::C.Ui.Alpha1.a)
                        Start.SetColor(global::C.Ui.Alpha1);
                }
                else
                    SetStartIncrease(false);
            }
            else {
                if (Start.GetColor().a > global::C.Ui.Alpha0.a)
                    Start.SetColor(Color.Lerp(global::C.Ui.Alpha1, global::C.Ui.Alpha0, _animationTime));
                else {
                    SetStartIncrease(true);
                    _playStart = false;

                    CallToMgr.StartEnd(true);
                }
            }
            _animationTime += time * 2;
        }
        /// <summary>
        /// Same fade-in-then-hold shape as Ready, but the clock advances by the plain delta.
        /// Fade-in and hold take about 1 s each before GameOverEnd(true) is queued.
        /// </summary>
        private void PlayOver(float time) {
            if (_playOver == false)
                return;

            if (_overIncrease) {
                if (GameOver.GetColor().a < global::C.Ui.Alpha1.a) {
                    Color color = Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.Alpha1, _animationTime);
                    GameOver.SetColor(color);
                }
                else
                    SetOverIncrease(false);
            }
            else if (_animationTime >= 1) {
                SetOverIncrease(true);
                _playOver = false;
                CallToMgr.GameOverEnd(true);
            }
            _animationTime += time;
        }
        /// <summary>
        /// Same timing as PlayOver, applied to the GameClear image.
        /// </summary>
        private void PlayClear(float time) {
            if (_playClear == false)
                return;

            if (_clearIncrease) {
                if (GameClear.GetColor().a < global::C.Ui.Alpha1.a)
                    GameClear.SetColor(Color.Lerp(global::C.Ui.Alpha0, global::C.Ui.Alpha1, _animationTime));
                else
                    SetClearIncrease(false);
            }
            else if (_animationTime >= 1) {
                SetClearIncrease(true);
                _playClear = false;
                // Clear reports through the same GameOverEnd(true) call as the Over path.
                CallToMgr.GameOverEnd(true);
            }
            _animationTime += time;
        }
        /// <summary>
        /// 播放開始數場景
        /// </summary>
		[TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen]
		public void PlayStart(){
            // Arms only the Ready phase; PlayReady switches Start on later. The four Set calls
            // reset every image to Alpha0 and the clock to 0, so a call made mid-animation
            // restarts from transparent images.
            _playReady = true;
			_playStart = false;
			_playOver = false;
			_playClear = false;
            SetReadyIncrease(true);
            SetStartIncrease(true);
            SetOverIncrease(true);
            SetClearIncrease(true);
		}
        /// <summary>
        /// 設定遊戲結束值，並開始播放
        /// </summary>
		[TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen(new object[] { true }, new object[] { false })]
		public void PlayGameOver(bool clear){
			// clear turns on exactly one of the Over and Clear phases. Ready and Start are
			// switched off, so a running start sequence stops here.
			_playReady = false;
			_playStart = false;
			_playOver = !clear;
			_playClear = clear;
            SetReadyIncrease(true);
            SetStartIncrease(true);
            SetOverIncrease(true);
            SetClearIncrease(true);
        }
        #endregion
    }
}
