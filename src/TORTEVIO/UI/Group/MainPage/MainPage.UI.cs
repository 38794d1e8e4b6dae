/*
 * Generated base for the MainPage group. It gives typed access to the group's controls by fixed
 * slot number and resolves named sprites from the group's local atlas through an index table. It
 * also binds attributed methods of the concrete subclass as extern functions by reflection. Setup
 * runs in a fixed order: VVUI_AfterAllControlInitForAutoGen registers the extern functions first,
 * and only then calls the subclass's VVUI_AfterAllControlInit. Unregistering drops the cached
 * manager and removes every function stored under the "MainPage" key.
 */
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.UI.Controls;

using System;
using System.Collections.Generic;

namespace TORTEVIO.UI.Group.MainPage
{
    /// <summary> Please modify it through attributes in the namespace, classes, and attribute sections. </summary>
	public abstract class MainPage_AutoGen : IUIGroup<GroupKeys>
	{
		/// <summary>
		/// Each accessor reads a fixed slot of Controls and casts it with as, so a control of
		/// another type at that slot yields null instead of an exception. Slots run 1 to 39;
		/// GroupKeyLength reports 40 so that slot 39 is covered.
		/// </summary>
		public TORTEVIO.UI.Controls.PanelControl_AutoGen     Root             { get { return Controls[1]  as TORTEVIO.UI.Controls.PanelControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Bg               { get { return Controls[2]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Window           { get { return Controls[3]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     TopBar           { get { return Controls[4]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Title            { get { return Controls[5]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner1          { get { return Controls[6]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText1      { get { return Controls[7]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner2          { get { return Controls[8]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText2      { get { return Controls[9]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner3          { get { return Controls[10]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText3      { get { return Controls[11]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner4          { get { return Controls[12]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText4      { get { return Controls[13]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner5          { get { return Controls[14]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText5      { get { return Controls[15]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner6          { get { return Controls[16]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText6      { get { return Controls[17]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner7          { get { return Controls[18]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText7      { get { return Controls[19]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   Banner8          { get { return Controls[20]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BannerText8      { get { return Controls[21]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Dot              { get { return Controls[22]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Star1            { get { return Controls[23]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Star2            { get { return Controls[24]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Star3            { get { return Controls[25]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Star4            { get { return Controls[26]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Star5            { get { return Controls[27]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Minutes          { get { return Controls[28]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Colon            { get { return Controls[29]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Seconds          { get { return Controls[30]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   AdsButton        { get { return Controls[31]  as ButtonControl_AutoGen;                 } }
		public ButtonControl_AutoGen                   RankingButton    { get { return Controls[32]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      RankingText      { get { return Controls[33]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   OptionButton     { get { return Controls[34]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      OptionText       { get { return Controls[35]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public ButtonControl_AutoGen                   CafeButton       { get { return Controls[36]  as ButtonControl_AutoGen;                 } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      CafeText         { get { return Controls[37]  as TORTEVIO.UI.Controls.TextControl_AutoGen;    } }
		public TORTEVIO.UI.Controls.PanelControl_AutoGen     Ground           { get { return Controls[38]  as TORTEVIO.UI.Controls.PanelControl_AutoGen;   } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Lutie            { get { return Controls[39]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;   } }

        #region AutoSprite
        /// <summary>
        /// Resolves named sprites for this group by indexing its LocalSpriteAtlas. The same group
        /// instance is shared with the outer class.
        /// </summary>
        public class InnerLocalSprite
        {
            /// <summary>
            /// Members appear in the same order as the entries of s_SpriteStartIndices, so a
            /// member's position selects its start slot.
            /// </summary>
            public enum Info
			{
				Background,
				Banner,
				Board,
				Dot,
				GameBannerScore,
				Lutie1,
				Lutie2,
				Lutie3,
				Lutie4,
				MainButtonCafe,
				MainButtonFreeStar,
				MainButtonOption,
				MainButtonRanking,
				MainButtonStar,
				MainButtonStarBack,
				MainGamebuttonReady,
				TopBar,
			}

            /// <summary>
            /// The group whose LocalSpriteAtlas every getter reads, read at each call and never
            /// copied.
            /// </summary>
            IUIGroup<GroupKeys> _group;

            public InnerLocalSprite( IUIGroup<GroupKeys> group )
            {
                _group = group;
            }

            /// <summary>
            /// Entry i is the first atlas slot for Info member i. Board starts at 6, and each later
            /// entry is one more than the one before it, so TopBar (entry 16) resolves to slot 20.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = { 0, 0, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
            
			public UnityEngine.Sprite Background { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[0] ]; } }
			/// <summary>
			/// Adds the MiniGame value to entry 1. A MiniGame value of 2 therefore reads atlas slot
			/// 0 + 2 = 2.
			/// </summary>
			public UnityEngine.Sprite GetBanner( TORTEVIO.R.K.MiniGame idx ) { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[1] + (int)idx ]; }
			public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[2] ]; } }
			public UnityEngine.Sprite Dot { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[3] ]; } }
			public UnityEngine.Sprite GameBannerScore { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[4] ]; } }
			public UnityEngine.Sprite Lutie1 { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[5] ]; } }
			public UnityEngine.Sprite Lutie2 { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[6] ]; } }
			public UnityEngine.Sprite Lutie3 { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[7] ]; } }
			public UnityEngine.Sprite Lutie4 { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[8] ]; } }
			public UnityEngine.Sprite MainButtonCafe { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[9] ]; } }
			public UnityEngine.Sprite MainButtonFreeStar { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[10] ]; } }
			public UnityEngine.Sprite MainButtonOption { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[11] ]; } }
			public UnityEngine.Sprite MainButtonRanking { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[12] ]; } }
			public UnityEngine.Sprite MainButtonStar { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[13] ]; } }
			public UnityEngine.Sprite MainButtonStarBack { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[14] ]; } }
			public UnityEngine.Sprite MainGamebuttonReady { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[15] ]; } }
			public UnityEngine.Sprite TopBar { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[16] ]; } }
        }
        private InnerLocalSprite _localSprite = null;
        /// <summary>
        /// Creates the wrapper on first access with this group and reuses it on every later access.
        /// </summary>
        public InnerLocalSprite LocalSprite { get { if(_localSprite == null) { _localSprite = new InnerLocalSprite( this ); } return _localSprite; } }
        #endregion

        #region AutoExternCall
        /// <summary>
        /// On first read, or after it has been cleared, fetches the shared IUIVVMgr instance and
        /// casts it with as. If that instance is not a UIVVMgr, the result is null. Assigning null
        /// forces a fresh lookup on the next read.
        /// </summary>
        public UIVVMgr UIVVMgr 
		{ 
			get
			{
				if( _uIVVMgr == null )
				{
					_uIVVMgr = UnityShare.IIVVMgrBehaviourTemplete<TORTEVIO.UI.IUIVVMgr>.Instance as UIVVMgr;
				}
				return _uIVVMgr;
			}
			set
			{
				_uIVVMgr = value;
			}
		}

		private UIVVMgr _uIVVMgr = null;
		
		/// <summary>
		/// Looks up the attributed method named SetScoreText and binds it to this instance as a
		/// parameterless Action. It registers the delegate under group "MainPage" and name
		/// "SetScoreText". CreateDelegate throws if the method's signature does not match Action.
		/// </summary>
		void RegisteExternCallSetScoreText( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
		{
			UIVVMgr.RegisteGroupExternFunction("MainPage", "SetScoreText", (Action) Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "SetScoreText" ).MethodInfo ) );  
	  	}
		/// <summary>
		/// Does the same for ResetStarAmount, which must also take no parameters and return void to
		/// bind as Action.
		/// </summary>
		void RegisteExternCallResetStarAmount( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
		{
			UIVVMgr.RegisteGroupExternFunction("MainPage", "ResetStarAmount", (Action) Delegate.CreateDelegate(typeof(Action), this, methods.Find(v => v.MethodInfo.Name == "ResetStarAmount" ).MethodInfo ) );  
	  	}
		/// <summary>
		/// Collects every method on the runtime type that carries UIGroupExternCallAutoGen, then
		/// registers each expected name from that list.
		/// </summary>
		public void RegisteExternCall()
		{
			Type type = GetType();
			// GetType returns the concrete subclass, so methods declared there are found. The
			// flags include non-public members, static members, and members inherited up the
			// hierarchy.
			List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>( type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy );
			RegisteExternCallSetScoreText( methods );
			RegisteExternCallResetStarAmount( methods );

		}
		/// <summary>
		/// Clearing the cached manager first makes the next line re-read the shared instance before
		/// it removes all "MainPage" functions.
		/// </summary>
		public void UnRegisteExternCall()
		{
			UIVVMgr = null;
			UIVVMgr.UnRegisteGroupExternFunction( "MainPage" );
		}
		#endregion		

		/// <summary>
		/// Registration comes first, so extern functions are already bound when the subclass's init
		/// hook runs.
		/// </summary>
		protected override void VVUI_AfterAllControlInitForAutoGen()
		{
			RegisteExternCall();
			VVUI_AfterAllControlInit();
		}

		protected override void VVUI_OnDisplayForAutoGen( TORTEVIO.UI.K.OnDisplay onDisplay )
		{
			VVUI_OnDisplay( onDisplay );
		}
		public override int  GroupKind()
        {
            return -641116753;
        }
        public override int  GroupIndex()
        {
            return Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.MainPage );
        }
        /// <summary>
        /// Matches the highest control slot used above (39) plus one.
        /// </summary>
        public override int  GroupKeyLength()
        {
            return 40;
        }

		/// <summary>
		/// The subclass's post-init hook. It runs after extern registration.
		/// </summary>
		protected abstract void VVUI_AfterAllControlInit();
	}
}
