/*
 * Generated base for the NicknameWindow group. It follows the same pattern as MainPage's: typed
 * accessors for control slots 1 to 10, and a sprite table that maps each Info member to the atlas
 * slot at its own position. It exposes one extern function, SetWarningText, bound as
 * Action<TORTEVIO.Server.Err>. Extern registration happens before the subclass's init hook.
 * Unregistering re-reads the manager instance and removes every function under "NicknameWindow".
 */
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.UI.Controls;

using System;
using System.Collections.Generic;

namespace TORTEVIO.UI.Group.NicknameWindow
{
    /// <summary> Please modify it through attributes in the namespace, classes, and attribute sections. </summary>
	public abstract class NicknameWindow_AutoGen : IUIGroup<GroupKeys>
	{
		/// <summary>
		/// Each accessor casts a fixed Controls slot with as, so a mismatched control type yields
		/// null. GroupKeyLength reports 11 to cover slot 10.
		/// </summary>
		public TORTEVIO.UI.Controls.PanelControl_AutoGen     Root              { get { return Controls[1]  as TORTEVIO.UI.Controls.PanelControl_AutoGen;       } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     BgPanel           { get { return Controls[2]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;       } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     Window            { get { return Controls[3]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;       } }
		public TORTEVIO.UI.Controls.ImageControl_AutoGen     TopBar            { get { return Controls[4]  as TORTEVIO.UI.Controls.ImageControl_AutoGen;       } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Title             { get { return Controls[5]  as TORTEVIO.UI.Controls.TextControl_AutoGen;        } }
		public TORTEVIO.UI.Controls.InputFieldControl_AutoGen InputField      { get { return Controls[6]  as TORTEVIO.UI.Controls.InputFieldControl_AutoGen;  } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Warning           { get { return Controls[7]  as TORTEVIO.UI.Controls.TextControl_AutoGen;        } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      Message           { get { return Controls[8]  as TORTEVIO.UI.Controls.TextControl_AutoGen;        } }
		public ButtonControl_AutoGen                   Button            { get { return Controls[9]  as ButtonControl_AutoGen;                     } }
		public TORTEVIO.UI.Controls.TextControl_AutoGen      BtnText           { get { return Controls[10]  as TORTEVIO.UI.Controls.TextControl_AutoGen;        } }

        #region AutoSprite
        /// <summary>
        /// Resolves this group's named sprites from its LocalSpriteAtlas.
        /// </summary>
        public class InnerLocalSprite
        {
            public enum Info
			{
				Board,
				Button,
				Empty,
				InputField,
				TopBar,
			}

            IUIGroup<GroupKeys> _group;

            public InnerLocalSprite( IUIGroup<GroupKeys> group )
            {
                _group = group;
            }

            /// <summary>
            /// This is an identity mapping: entry i equals i. InputField, at position 3, reads
            /// atlas slot 3.
            /// </summary>
            public static readonly int[] s_SpriteStartIndices = { 0, 1, 2, 3, 4 };
            
			public UnityEngine.Sprite Board { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[0] ]; } }
			public UnityEngine.Sprite Button { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[1] ]; } }
			public UnityEngine.Sprite Empty { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[2] ]; } }
			public UnityEngine.Sprite InputField { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[3] ]; } }
			public UnityEngine.Sprite TopBar { get { return _group.LocalSpriteAtlas[ s_SpriteStartIndices[4] ]; } }
        }
        private InnerLocalSprite _localSprite = null;
        /// <summary>
        /// Created once with this group on first access and reused after that.
        /// </summary>
        public InnerLocalSprite LocalSprite { get { if(_localSprite == null) { _localSprite = new InnerLocalSprite( this ); } return _localSprite; } }
        #endregion

        #region AutoExternCall
        /// <summary>
        /// Lazily fetches the shared IUIVVMgr instance cast to UIVVMgr, which is null if it has
        /// another type. Setting null forces a fresh lookup.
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
		/// Finds the attributed method named SetWarningText and binds it to this instance with a
		/// single Server.Err parameter. Lookup is by name only, so the first attributed method with
		/// that name in the list is the one used.
		/// </summary>
		void RegisteExternCallSetWarningText__VV_Server_Err( List<TORTEVIO.Reflection.GetMethodAttrebute> methods )
		{
			UIVVMgr.RegisteGroupExternFunction("NicknameWindow", "SetWarningText", (Action<TORTEVIO.Server.Err>) Delegate.CreateDelegate(typeof(Action<TORTEVIO.Server.Err>), this, methods.Find(v => v.MethodInfo.Name == "SetWarningText" ).MethodInfo ) );  
	  	}
		public void RegisteExternCall()
		{
			Type type = GetType();
			// Scans the runtime subclass, including non-public, static and inherited members, for
			// methods that carry UIGroupExternCallAutoGen.
			List<TORTEVIO.Reflection.GetMethodAttrebute> methods = TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>( type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy );
			RegisteExternCallSetWarningText__VV_Server_Err( methods );

		}
		/// <summary>
		/// Clears the cached manager first so the unregister call goes to a freshly fetched
		/// instance.
		/// </summary>
		public void UnRegisteExternCall()
		{
			UIVVMgr = null;
			UIVVMgr.UnRegisteGroupExternFunction( "NicknameWindow" );
		}
		#endregion		

		/// <summary>
		/// Extern functions are bound before the subclass hook runs, so the hook can rely on them.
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
            return 847827849;
        }
        public override int  GroupIndex()
        {
            return Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.NicknameWindow );
        }
        public override int  GroupKeyLength()
        {
            // Equals the highest control slot (10) plus one.
            return 11;
        }

		protected abstract void VVUI_AfterAllControlInit();
	}
}
