/*
 * Gives typed access to the GameStartEnd group's six controls and five sprites, and registers the
 * group's two outside-callable methods with the UI manager. During control initialisation it
 * reflects over the runtime type and binds PlayStart as Action and PlayGameOver as Action<bool> to
 * this instance. It registers both under the group name "GameStartEnd" before running the
 * subclass's VVUI_AfterAllControlInit. Control properties cast fixed slots of the inherited
 * Controls list with `as`, and sprite properties index LocalSpriteAtlas through a position table.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
namespace TORTEVIO.UI.Group.GameStartEnd{
	public abstract class GameStartEnd_AutoGen : TORTEVIO.UI.Group.IUIGroup<GroupKeys>{
		#region 資料
		private TORTEVIO.UI.Group.GameStartEnd.GameStartEnd_AutoGen.InnerLocalSprite _localSprite;
		private UIVVMgr _uIVVMgr;
		#endregion
		#region 屬性
		
		///<summary>
		///Root(TORTEVIO.UI.Controls.PanelControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.PanelControl_AutoGen Root{
			get{
				// Slots used here run from 1 to 6, and GroupKeyLength returns 7 to cover indices 0
				// to 6.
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
		///Ready(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Ready{
			get{
				// Ready, Start, GameOver and GameClear are the four images GameStartEnd fades; if
				// a slot held another control type, the `as` cast would make its property return
				// null.
				return Controls[3] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///Start(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen Start{
			get{
				return Controls[4] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///GameOver(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen GameOver{
			get{
				return Controls[5] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///GameClear(TORTEVIO.UI.Controls.ImageControl_AutoGen)
		///</summary>
		public TORTEVIO.UI.Controls.ImageControl_AutoGen GameClear{
			get{
				return Controls[6] as TORTEVIO.UI.Controls.ImageControl_AutoGen;
			}
		}
		
		///<summary>
		///LocalSprite(TORTEVIO.UI.Group.GameStartEnd.GameStartEnd_AutoGen.InnerLocalSprite)
		///</summary>
		public TORTEVIO.UI.Group.GameStartEnd.GameStartEnd_AutoGen.InnerLocalSprite LocalSprite{
			get{
				// Created once on first access and reused afterwards.
				if(_localSprite==null)
					_localSprite=new TORTEVIO.UI.Group.GameStartEnd.GameStartEnd_AutoGen.InnerLocalSprite(this);
				return _localSprite;
			}
		}
		
		///<summary>
		///UIVVMgr
		///</summary>
		public UIVVMgr UIVVMgr{
			get{
				// Lazy manager lookup. If the singleton is not a UIVVMgr the cast yields null, and
				// each later read retries.
				if(_uIVVMgr==null)
					_uIVVMgr=TORTEVIO.UnityShare.IIVVMgrBehaviourTemplete<IUIVVMgr>.Instance as UIVVMgr;;
				return _uIVVMgr;
			}
			set{
				_uIVVMgr=value;
			}
		}
		/// <summary>
		/// 播放開始數場景
		/// </summary>
		private void RegisteExternCallPlayStart(System.Collections.Generic.List<TORTEVIO.Reflection.GetMethodAttrebute> methods){
			// Find takes the first entry named PlayStart. Because the delegate type is
			// System.Action, that method must take no arguments and return void, or CreateDelegate
			// throws ArgumentException.
			UIVVMgr.RegisteGroupExternFunction(
				"GameStartEnd",
				"PlayStart",
				System.Delegate.CreateDelegate(
					typeof(System.Action),
					this,
					methods.Find(v=>v.MethodInfo.Name == "PlayStart").MethodInfo
				) as System.Action
			);
		}
		/// <summary>
		/// 函式: 設定遊戲結束值，並開始播放
		/// </summary>
		private void RegisteExternCallPlayGameOver__System_Boolean(System.Collections.Generic.List<TORTEVIO.Reflection.GetMethodAttrebute> methods){
			// Bound as Action<bool>, so a call through the manager passes the clear flag straight
			// to PlayGameOver.
			UIVVMgr.RegisteGroupExternFunction(
				"GameStartEnd",
				"PlayGameOver",
				System.Delegate.CreateDelegate(
					typeof(System.Action<System.Boolean>),
					this,
					methods.Find(v=>v.MethodInfo.Name == "PlayGameOver").MethodInfo
				) as System.Action<System.Boolean>
			);
		}
		
		/// <summary>
		/// 註冊群組外正式使用的功能
		/// </summary>
		public void RegisteExternCall(){
			Type type=this.GetType();
			// Covers public and non-public, instance and static methods of the runtime subclass,
			// plus inherited public and protected static ones through FlattenHierarchy.
			System.Collections.Generic.List<TORTEVIO.Reflection.GetMethodAttrebute> methods=TORTEVIO.Reflection.F.GetMethodAttrebute<TORTEVIO.VVAttribute.T.UIGroupExternCallAutoGen>(type,BindingFlags.Instance|BindingFlags.Static|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.FlattenHierarchy);
			
			// Both functions go under one group key, so UnRegisteExternCall removes them together.
			RegisteExternCallPlayStart(methods);
			RegisteExternCallPlayGameOver__System_Boolean(methods);
		}
		/// <summary>
		/// 取消註冊群組外正式使用的功能
		/// </summary>
		public void UnRegisteExternCall(){
			// Clearing the cache makes the next line fetch the current singleton before
			// unregistering by group name.
			UIVVMgr=null;
			UIVVMgr.UnRegisteGroupExternFunction("GameStartEnd");
		}
		
		/// <summary>
		/// 在群組被初始化的時候做一些初始化
		/// </summary>
		protected override void VVUI_AfterAllControlInitForAutoGen(){
			// The functions are registered before the subclass hook runs, so they are already
			// reachable through the manager during subclass initialisation.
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
		public override int GroupKind(){return (int)TORTEVIO.UI.K.Group.GameStartEnd;}
		public override int GroupIndex(){return Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GameStartEnd);}
		/// <summary>
		/// Seven keys, one per Controls index from 0 to 6.
		/// </summary>
		public override int GroupKeyLength(){return 7;}
		#endregion
		#region 內部類別
		
		/// <summary>
		/// Each property reads LocalSpriteAtlas at its entry in s_SpriteStartIndices. For example,
		/// Over reads s_SpriteStartIndices[2], which is 2, so it returns LocalSpriteAtlas[2],
		/// matching Info.Over = 2.
		/// </summary>
		public class InnerLocalSprite{
			IUIGroup<GroupKeys> _group;
			public InnerLocalSprite(IUIGroup<GroupKeys> group){
				_group=group;
			}
			
			///<summary>
			///InnerLocalSprite(
			///Clear
			///)
			///</summary>
			public UnityEngine.Sprite Clear{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[0]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Empty
			///)
			///</summary>
			public UnityEngine.Sprite Empty{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[1]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Over
			///)
			///</summary>
			public UnityEngine.Sprite Over{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[2]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Ready
			///)
			///</summary>
			public UnityEngine.Sprite Ready{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[3]];
				}
			}
			
			///<summary>
			///InnerLocalSprite(
			///Start
			///)
			///</summary>
			public UnityEngine.Sprite Start{ get	{
					return _group.LocalSpriteAtlas[s_SpriteStartIndices[4]];
				}
			}
			/// <summary>
			/// Positions follow the Info enum, so Info.Start = 4 names the same atlas slot that the
			/// Start property reads.
			/// </summary>
			public readonly static int[] s_SpriteStartIndices=new int[]{0,1,2,3,4};
			public enum Info{
				Clear=0,
				Empty=1,
				Over=2,
				Ready=3,
				Start=4
			}
		}
		#endregion
	}
}
