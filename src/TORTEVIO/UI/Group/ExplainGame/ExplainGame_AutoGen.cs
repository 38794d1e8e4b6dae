/*
 * Gives typed access to the ExplainGame group's controls and sprites, and registers its one
 * outside-callable function with the UI manager. Each control property casts a fixed slot of the
 * inherited Controls list with `as`, so a slot holding another type yields null rather than
 * throwing. During control initialisation the group reflects over its runtime type, binds
 * SetEventBanner as an Action on this instance and registers it under the group name. Only then
 * does it run the subclass's VVUI_AfterAllControlInit. The nested InnerLocalSprite maps sprite
 * names to positions in the group's LocalSpriteAtlas.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
namespace TORTEVIO.UI.Group.ExplainGame{
	public abstract class ExplainGame_AutoGen : TORTEVIO.UI.Group.IUIGroup<GroupKeys>{
		#region 資料
		/// <summary>
		/// Created on the first read of LocalSprite and reused afterwards.
		/// </summary>
		private TORTEVIO.UI.Group.ExplainGame.ExplainGame_AutoGen.InnerLocalSprite _localSprite;
		/// <summary>
		/// Cached manager. While it is null, the next UIVVMgr read fetches it again from the shared
		/// singleton instance.
		/// </summary>
		private UIVVMgr _uIVVMgr;
		#endregion
		#region 屬性
		
		///<summary>
		///Root(TORTEVIO.UI.Controls.PanelControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.PanelControl_AutoGen Root{
			get{
				// Control slots used by this class run from 1 to 33; no property here exposes slot
				// 0.
				return Controls[1] as TORTEVIO.UI.Controls.PanelControl_AutoGen;
			}
		}
		
		///<summary>
		///BgPanel(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen BgPanel{
			get{
				return Controls[2] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///Window(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Window{
			get{
				return Controls[3] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///TopBar(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen TopBar{
			get{
				return Controls[4] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///Title(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Title{
			get{
				return Controls[5] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///OpenMessage(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen OpenMessage{
			get{
				return Controls[6] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///CloseButton(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen CloseButton{
			get{
				// Buttons use the global-namespace ButtonControl_AutoGen type, unlike the
				// TORTEVIO.UI.Controls types of the other slots.
				return Controls[7] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount1(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount1{
			get{
				return Controls[8] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///ViewAdsButton(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen ViewAdsButton{
			get{
				return Controls[9] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///ViewAdsText(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen ViewAdsText{
			get{
				return Controls[10] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount2(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount2{
			get{
				// From slot 11 on, slots repeat in groups of five: Amount(N+1), BuyButtonN,
				// BuyTextN, EventN, EventTextN. BuyButton2 is therefore at 12 + 5 = 17, and
				// BuyButton5 at 12 + 4 × 5 = 32.
				return Controls[11] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyButton1(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen BuyButton1{
			get{
				return Controls[12] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyText1(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen BuyText1{
			get{
				return Controls[13] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Event1(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Event1{
			get{
				return Controls[14] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///EventText1(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen EventText1{
			get{
				return Controls[15] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount3(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount3{
			get{
				return Controls[16] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyButton2(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen BuyButton2{
			get{
				return Controls[17] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyText2(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen BuyText2{
			get{
				return Controls[18] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Event2(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Event2{
			get{
				return Controls[19] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///EventText2(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen EventText2{
			get{
				return Controls[20] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount4(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount4{
			get{
				return Controls[21] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyButton3(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen BuyButton3{
			get{
				return Controls[22] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyText3(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen BuyText3{
			get{
				return Controls[23] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Event3(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Event3{
			get{
				return Controls[24] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///EventText3(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen EventText3{
			get{
				return Controls[25] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount5(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount5{
			get{
				return Controls[26] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyButton4(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen BuyButton4{
			get{
				return Controls[27] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyText4(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen BuyText4{
			get{
				return Controls[28] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Event4(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Event4{
			get{
				return Controls[29] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///EventText4(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen EventText4{
			get{
				return Controls[30] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///Amount6(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen Amount6{
			get{
				return Controls[31] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyButton5(global::ButtonControl_AutoGen)
		///</summary>
		public global::ButtonControl_AutoGen BuyButton5{
			get{
				return Controls[32] as global::ButtonControl_AutoGen;
			}
		}
		
		///<summary>
		///BuyText5(TORTEVIO.UI.Controls.TextControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.TextControl_AutoGen BuyText5{
			get{
				// BuyText5 at slot 33 is the last control, since the BuyButton5 row stops before
				// Event and EventText; GroupKeyLength returns 34 to span indices 0 through 33.
				return Controls[33] as TORTEVIO.UI.Controls.TextControl_AutoGen;
			}
		}
		
		///<summary>
		///LocalSprite(TORTEVIO.UI.Group.ExplainGame.ExplainGame_AutoGen.InnerLocalSprite)
		///</summary>
		public TORTEVIO.UI.Group.ExplainGame.ExplainGame_AutoGen.InnerLocalSprite LocalSprite{
			get{
				// The wrapper keeps only this group reference and reads LocalSpriteAtlas on every
				// property access, so it never holds its own copy of a sprite.
				if(_localSprite==null)
					_localSprite=new TORTEVIO.UI.Group.ExplainGame.ExplainGame_AutoGen.InnerLocalSprite(this);
				return _localSprite;
			}
		}
		
		///<summary>
		///UIVVMgr
		///</summary>
		public UIVVMgr UIVVMgr{
			get{
				// The `as` cast yields null if the singleton is not a UIVVMgr; the field then
				// stays null and each later read tries the lookup again.
				if(_uIVVMgr==null)
					_uIVVMgr=TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;;
				return _uIVVMgr;
			}
			set{
				// Assigning null clears the cache; UnRegisteExternCall relies on this to force a
				// fresh lookup.
				_uIVVMgr=value;
			}
		}
		private void RegisteExternCallSetEventBanner(System.Collections.Generic.List<TORTEVIO.Reflection.GetMethodAttrebute> methods){
			// Registers under group key "ExplainGame" and function key "SetEventBanner". The
			// method found must take no parameters and return void, because the delegate is built
			// as System.Action bound to this instance; any other signature makes CreateDelegate
			// throw ArgumentException.
			UIVVMgr.RegisteGroupExternFunction(
				"ExplainGame",
				"SetEventBanner",
				System.Delegate.CreateDelegate(
					typeof(System.Action),
					this,
					methods.Find(v=>v.MethodInfo.Name == "SetEventBanner").MethodInfo
				) as System.Action
			);
		}
		
		/// <summary>
		/// 註冊群組外正式使用的功能
		/// </summary>
		public void RegisteExternCall(){
			// GetType() returns the concrete subclass, so methods declared there are part of the
			// search rather than only those of this abstract class.
			Type type=this.GetType();
			// The flags admit public and non-public, instance and static methods; FlattenHierarchy
			// also brings in public and protected static methods of base types.
			System.Collections.Generic.List<TORTEVIO.Reflection.GetMethodAttrebute> methods=TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>(type,BindingFlags.Instance|BindingFlags.Static|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.FlattenHierarchy);
			
			RegisteExternCallSetEventBanner(methods);
		}
		/// <summary>
		/// 取消註冊群組外正式使用的功能
		/// </summary>
		public void UnRegisteExternCall(){
			// Clearing the cache first makes the getter on the next line read the current
			// singleton; all of the group's functions are then removed by the group name alone.
			UIVVMgr=null;
			UIVVMgr.UnRegisteGroupExternFunction("ExplainGame");
		}
		
		/// <summary>
		/// 在群組被初始化的時候做一些初始化
		/// </summary>
		protected override void VVUI_AfterAllControlInitForAutoGen(){
			// Registration runs before the subclass hook, so SetEventBanner is already reachable
			// through the manager while the subclass initialises.
			RegisteExternCall();
			VVUI_AfterAllControlInit();
		}
		/// <summary>
		/// 在控制器被顯示的時候做一些初始化的動作(通常是動畫)
		/// </summary>
		protected override void VVUI_OnDisplayForAutoGen(TORTEVIO.UI.K.OnDisplay onDisplay){
			VVUI_OnDisplay(onDisplay);
		}
		#endregion
		#region 函式
		/// <summary>
		/// 抽象時定義
		/// </summary>
		protected abstract void VVUI_AfterAllControlInit();
		#endregion
		#region 回傳固定值
		/// <summary>
		/// GroupKind returns the raw enum value, while GroupIndex maps it through
		/// Enum.Group.EnumToIndex; CallToMgr writes the mapped index into its call headers.
		/// </summary>
		public override int GroupKind(){return (int)TORTEVIO.UI.K.Group.ExplainGame;}
		public override int GroupIndex(){return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ExplainGame);}
		public override int GroupKeyLength(){return 34;}
		#endregion
		#region 內部類別
		
		/// <summary>
		/// Each sprite property reads LocalSpriteAtlas at the position stored for it in
		/// s_SpriteStartIndices, and Info names the same positions. For example, Venus1 reads
		/// LocalSpriteAtlas[s_SpriteStartIndices[7]], which is LocalSpriteAtlas[7], and Info.Venus1
		/// is also 7.
		/// </summary>
		public class InnerLocalSprite{
			IUIGroup<GroupKeys> _group;
			public InnerLocalSprite(IUIGroup<GroupKeys> group){
				_group=group;
			}
			
			///<summary>
			///InnerLocalSprite(
			///Board
			///)
			///</summary>
			public UnityEngine.Sprite Board{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Button
			///)
			///</summary>
			public UnityEngine.Sprite Button{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Empty
			///)
			///</summary>
			public UnityEngine.Sprite Empty{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Event
			///)
			///</summary>
			public UnityEngine.Sprite Event{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///GameExit
			///)
			///</summary>
			public UnityEngine.Sprite GameExit{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Slot
			///)
			///</summary>
			public UnityEngine.Sprite Slot{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[5]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///TopBar
			///)
			///</summary>
			public UnityEngine.Sprite TopBar{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[6]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Venus1
			///)
			///</summary>
			public UnityEngine.Sprite Venus1{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[7]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Venus2
			///)
			///</summary>
			public UnityEngine.Sprite Venus2{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[8]];
				}
			}
			/// <summary>
			/// Holds nine entries in the order of Info; an entry whose value falls outside the
			/// atlas makes the matching property throw when read.
			/// </summary>
			public readonly static int[] s_SpriteStartIndices=new int[]{0,1,2,3,4,5,6,7,8};
			public enum Info{
				Board=0,
				Button=1,
				Empty=2,
				Event=3,
				GameExit=4,
				Slot=5,
				TopBar=6,
				Venus1=7,
				Venus2=8
			}
		}
		#endregion
	}
}
