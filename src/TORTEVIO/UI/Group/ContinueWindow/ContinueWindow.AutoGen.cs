/*
 * auto generated ( date: 11-9-2021 / random: 63926 )
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using TORTEVIO.UI;
using TORTEVIO.UI.K;
using TORTEVIO.UI.Controls;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group.ContinueWindow
{
    using Group = TORTEVIO.UI.K.Group;
    using Enum = TORTEVIO.UI.Group.GroupAutoGen.Enum;

    /// <summary>
    /// Abstract base that the concrete ContinueWindow class derives from; it supplies the group's
    /// identity, typed control accessors and the init hook chain, and leaves
    /// VVUI_AfterAllControlInit for the subclass to fill in.
    /// </summary>
    public abstract class ContinueWindow_AutoGen : IUIGroup<GroupKeys>
	{
		#region [IUIGroup Property]
		public override Int32 GroupKind()
        {
            return 1205151376;
        }
		public override Int32 GroupIndex()
		{
			// Uses the same EnumToIndex(Group.ContinueWindow) value that CallToMgr writes into the
			// header of each queued call.
			return Enum.Group.EnumToIndex(Group.ContinueWindow);
		}
		public override Int32 GroupKeyLength()
		{
			return 3;
		}
		#endregion

		#region [Property]
		/// <summary>
		/// The 'as' cast yields null instead of throwing if the control stored at this slot has a
		/// different type.
		/// </summary>
		public PanelControl_AutoGen Root { get { return Controls[1] as PanelControl_AutoGen; } }
		public TextControl_AutoGen Test { get { return Controls[2] as TextControl_AutoGen; } }
		#endregion

		#region [UIVVMgr Property]
		UIVVMgr _uIVVMgr;
		public UIVVMgr UIVVMgr { 
			get {
				// Fetched on first read and cached; if Instance is not a UIVVMgr the cast leaves
				// null, so the next read tries the lookup again.
				if ( _uIVVMgr == null )
				{
					_uIVVMgr = IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;
				}
				return _uIVVMgr;
			} 
			set {
				_uIVVMgr = value;
			} 
		}
		#endregion

		#region [Regist Extern Call]
		public void RegisteExternCall() 
        {
		}

        public void UnRegisteExternCall()
        {
		}

		#endregion


		protected override void VVUI_AfterAllControlInitForAutoGen()
		{
            // Registration runs before the subclass hook, so code in that hook runs after any
            // registration.
            RegisteExternCall();
			VVUI_AfterAllControlInit();
		}

		/// <summary>
		/// Called after All control initialize
		/// </summary>
		protected abstract void VVUI_AfterAllControlInit();


        /// <summary>
        /// Part of custom update with can control characteristic
        /// </summary>
        /// <param name="onDisplay"></param>
		protected override void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay)
		{
			VVUI_OnDisplay(onDisplay);
        }
    }
}
