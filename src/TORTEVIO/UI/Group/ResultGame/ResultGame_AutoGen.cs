/*
 * Base for the game-result screen group, with the screen logic left to abstract hooks that a
 * subclass implements. It exposes the group's sixteen controls by fixed Controls slot, along with
 * its local sprites and the local ranking scroll. Button events from controls that belong to a
 * ranking row are sent to VVUI_OnScroll with that row and its key; all other buttons fall through
 * to the base group. After all controls are initialized, and each time the group turns invisible,
 * the scroll's row count is reset to its default before the subclass hook runs. CallToMgr queues
 * requests from this screen to the manager.
 */
using System;
using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;
using UnityEngine;
using UUI = TORTEVIO.UI;
using TORTEVIO.UI.Group.ResultGame;
using Time = UnityEngine.Time;
using Vector4 = UnityEngine.Vector4;


namespace TORTEVIO.UI.Group.ResultGame
{
	public abstract class ResultGame_AutoGen : IUIGroup<GroupKeys>
	{
		/// <summary>
		/// Slots 1 to 16 hold these controls. Slot 0 is unused, which is why GroupKeyLength returns
		/// 17.
		/// </summary>
		public TORTEVIO.UI.Controls.PanelControl_AutoGen Root { get { return Controls[1] as TORTEVIO.UI.Controls.PanelControl_AutoGen ; }}		public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar { get { return Controls[2] as TORTEVIO.UI.Controls.ImageControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen Title { get { return Controls[3] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.ImageControl_AutoGen ScoreBoard { get { return Controls[4] as TORTEVIO.UI.Controls.ImageControl_AutoGen ; }}		public TORTEVIO.UI.Controls.ImageControl_AutoGen NewRecord { get { return Controls[5] as TORTEVIO.UI.Controls.ImageControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen NewRecordText { get { return Controls[6] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen Score { get { return Controls[7] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen LocalRank { get { return Controls[8] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen GameRank { get { return Controls[9] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen TotalRank { get { return Controls[10] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public TORTEVIO.UI.Controls.PanelControl_AutoGen RecordBoard { get { return Controls[11] as TORTEVIO.UI.Controls.PanelControl_AutoGen ; }}		public ButtonControl_AutoGen ClickerBanner { get { return Controls[12] as ButtonControl_AutoGen; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen MyRecord { get { return Controls[13] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}		public LocalRankingScroll.Control LocalRankingScroll { get { return Controls[14] as LocalRankingScroll.Control; }}		public ButtonControl_AutoGen Button { get { return Controls[15] as ButtonControl_AutoGen; }}		public TORTEVIO.UI.Controls.TextControl_AutoGen BtnText { get { return Controls[16] as TORTEVIO.UI.Controls.TextControl_AutoGen ; }}	
		public class InnerLocalSprite
		{
			public enum Info
			{
				Background = 0,
				Board = 1,
				ClickerBanner1 = 2,
				ClickerBanner2 = 3,
				LocalRanking = 4,
				MyScore = 5,
				NewRecord = 6,
				Score = 7,
				Title = 8,
			}
			
			/// <summary>
			/// Maps each Info value to its atlas slot. Here every entry equals its own position, so
			/// Info.Title reads LocalSpriteAtlas[8].
			/// </summary>
			public static readonly int[] s_SpriteStartIndices = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
			IUIGroup<GroupKeys> _group;
			public InnerLocalSprite(IUIGroup<GroupKeys> group)
			{
				_group = group;
			}

			public UnityEngine.Sprite Background { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Background]]; } }
			public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Board]]; } }
			public UnityEngine.Sprite ClickerBanner1 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.ClickerBanner1]]; } }
			public UnityEngine.Sprite ClickerBanner2 { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.ClickerBanner2]]; } }
			public UnityEngine.Sprite LocalRanking { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.LocalRanking]]; } }
			public UnityEngine.Sprite MyScore { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.MyScore]]; } }
			public UnityEngine.Sprite NewRecord { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.NewRecord]]; } }
			public UnityEngine.Sprite Score { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Score]]; } }
			public UnityEngine.Sprite Title { get { return _group.LocalSpriteAtlas[s_SpriteStartIndices[(int)Info.Title]]; } }
		}

		private InnerLocalSprite _localSprite = null;
		/// <summary>
		/// Created on first access and kept for the group's lifetime.
		/// </summary>
		public InnerLocalSprite LocalSprite
		{
			get
			{
				if (_localSprite == null)
				{
					_localSprite = new ResultGame_AutoGen.InnerLocalSprite(this);
				}

				return _localSprite;
			}
		}

		private UIVVMgr _uIVVMgr = null;
		public UIVVMgr UIVVMgr
		{
			get
			{
				// Filled from the shared manager instance on first read unless a value was set. If
				// that instance is not a UIVVMgr, the as cast yields null and the lookup repeats
				// on the next read.
				if (_uIVVMgr == null)
				{
					_uIVVMgr = TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
				}
				return _uIVVMgr;
			}

			set
			{
				_uIVVMgr = value;
			}
		}
		public void RegisteExternCall()
		{
			
		}
		
		public void UnRegisteExternCall()
		{
			
		}
		
		protected override void OnButtonClick_Inner(SIButtonControl btn)
		{
			// A button belongs to a ranking row when CreateLocalRankingScrollGrowItem gave it that
			// row through SetScrollItem. Its MyIndexAtKeys is then read as a GrowItemKeys value.
			if (btn.ScrollItem is LocalRankingScroll.GrowItem)
			{
				VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, OnControl.ClickButton, btn.ScrollItem as LocalRankingScroll.GrowItem);
			}
			else{
				base.OnButtonClick_Inner(btn);
			}
		}

		protected override void OnButtonPressInner_Inner(SIButtonControl btn)
		{
			if (btn.ScrollItem is LocalRankingScroll.GrowItem)
			{
				VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, OnControl.PressBttton, btn.ScrollItem as LocalRankingScroll.GrowItem);
			}
			else{
				base.OnButtonPressInner_Inner(btn);
			}
		}
		
		protected override void OnButtonExitInner_Inner(SIButtonControl btn)
		{
			if (btn.ScrollItem is LocalRankingScroll.GrowItem)
			{
				VVUI_OnScroll((LocalRankingScroll.GrowItemKeys)btn.MyIndexAtKeys, OnControl.ExitButton, btn.ScrollItem as LocalRankingScroll.GrowItem);
			}
			else{
				base.OnButtonExitInner_Inner(btn);
			}
		}
		protected override void VVUI_AfterAllControlInitForAutoGen()
		{
			// Runs before the subclass's VVUI_AfterAllControlInit, so that hook sees the scroll
			// already at its default length.
			RegisteExternCall();
			this.LocalRankingScroll.MakeGrowItemsLengthDefault();
			VVUI_AfterAllControlInit();
		}

		protected override void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay)
		{
			// Rows are reset only on Invisible; other display states go straight to the subclass
			// hook.
			if (onDisplay == OnDisplay.Invisible)
			{
				this.LocalRankingScroll.MakeGrowItemsLengthDefault();
			}
			
			VVUI_OnDisplay(onDisplay);

		}
		
		
		protected abstract void VVUI_OnScroll(LocalRankingScroll.GrowItemKeys kind, OnControl onControl, LocalRankingScroll.GrowItem scrollItem);
		public abstract void OnUpdateLocalRankingScroll(LocalRankingScroll.GrowItem scrollGrowItem, int listIndex, bool isShowAtScreen);
		
		protected abstract void VVUI_AfterAllControlInit();
		
		
		public override int GroupKind() { return 1465931128; }
		
		public override int GroupIndex() { return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ResultGame); }
		public override int GroupKeyLength() { return 17; }
		
		public void CreateLocalRankingScrollGrowItem()
		{
			// Called through LocalRankingScroll.Control.CreateScrollGrowItem when the scroll needs
			// a new row.
			LocalRankingScroll.GrowItem growItem = this.LocalRankingScroll.CreateItem<LocalRankingScroll.GrowItem>();
			growItem.InnerInit();
			// Starts at 1 because InnerInit never fills slot 0 (None). Each control gets a back
			// reference to its row, which OnButtonClick_Inner and the other button handlers test.
			for (int i = 1; i < growItem.Controls.Length; i++)
            {
                UUI.Controls.IControl c = growItem.Controls[i];
                c.SetScrollItem(growItem);
            }
        }
	}
	

	public sealed class CallToMgr
    {
		public static void GoMainPageFromResultGame(int Int1)
        {
			IUIVVMgr mgr = IUIVVMgr.GetMgr();
			// Picks the buffer whose parity differs from the current frame: frame 10 gives index
			// 1, and frame 11 gives index 0.
			int thisFrameToGroup = (UnityEngine.Time.frameCount + 1) % 2;
			var toGroup = mgr.FromGroups[thisFrameToGroup];
			// The header carries this group's index and a call id (0 here, 1 in
			// OpenClickerDownLoadLink), followed by the integer argument.
			toGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ResultGame), 0);
			toGroup.AddExternCall(Int1);

		}
		
		public static void OpenClickerDownLoadLink(int Int1)
        {
			IUIVVMgr mgr = IUIVVMgr.GetMgr();
			int thisFrameToGroup = (UnityEngine.Time.frameCount + 1) % 2;
			var toGroup = mgr.FromGroups[thisFrameToGroup];
			toGroup.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ResultGame), 1);
			toGroup.AddExternCall(Int1);

		}
		
	}
}
