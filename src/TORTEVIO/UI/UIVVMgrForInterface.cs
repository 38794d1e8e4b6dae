/*
 * Routes records that UI groups leave in a two-entry FromGroups buffer to typed abstract handlers.
 * It also forwards per-group extern-function registration to each group's ExternCall. The
 * constructor finds private methods named CallExtern, RegisteGroupExternFunction and
 * UnRegisteGroupExternFunction followed by each group's name, binds them to this instance, and
 * stores them in three arrays indexed by group index. CallExtern(group) picks the buffer entry for
 * the current frame's parity and walks that group's headers, calling the bound dispatcher for
 * each. The dispatcher switches on the header's kind, reads arguments from the typed value arrays,
 * and calls a CalledFrom overload that a subclass implements. The public register and unregister
 * methods turn a group name into an index and call the bound forwarder if there is one.
 */
namespace TORTEVIO.UI
{
	using System;
	using System.Reflection;
	
	/// <summary>
	/// A concrete subclass must implement every abstract CalledFrom overload. Adding a record kind
	/// to a group means adding a case to that group's CallExtern method and a matching abstract
	/// overload here.
	/// </summary>
	public abstract class UIVVMgrForInterface : IUIVVMgr
	{
		/// <summary>
		/// Every CallExtern&lt;Group&gt; method must have this shape to be bound in the
		/// constructor. It takes the header list, the buffer entry the headers belong to, the
		/// header's position i, and the position of its first data-info entry.
		/// </summary>
		delegate void EallExternDel(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex);
		/// <summary>
		/// The RegisteGroupExternFunction&lt;Group&gt; forwarders must have this shape. A method
		/// with the right name but another parameter list makes Delegate.CreateDelegate throw in
		/// the constructor.
		/// </summary>
		delegate void RegisteGroupExternFunctionDel(string funcName, Delegate del);
		/// <summary>
		/// The UnRegisteGroupExternFunction&lt;Group&gt; forwarders must take no arguments and
		/// return nothing to be bound.
		/// </summary>
		delegate void UnRegisteGroupExternFunctionDel();
		
		/// <summary>
		/// Dispatcher slots are sized to Enum.Group.End so Enum.Group indexes can be used directly.
		/// Slots below Enum.Group.Begin stay null, as do slots for groups with no matching method,
		/// and CallExtern checks for null before invoking.
		/// </summary>
		EallExternDel[] _callExtern = new EallExternDel[Enum.Group.End];
		/// <summary>
		/// Registration forwarders use the same indexing as the dispatcher slots. A null slot makes
		/// RegisteGroupExternFunction do nothing for that group.
		/// </summary>
		RegisteGroupExternFunctionDel[] _registeGroupExternFunction = new RegisteGroupExternFunctionDel[Enum.Group.End];
		/// <summary>
		/// Unregistration forwarders use the same indexing. A null slot makes
		/// UnRegisteGroupExternFunction do nothing for that group.
		/// </summary>
		UnRegisteGroupExternFunctionDel[] _unRegisteGroupExternFunction = new UnRegisteGroupExternFunctionDel[Enum.Group.End];
		
		/// <summary>
		/// Each delegate is bound to this object, so the wiring runs once per instance. The lookup
		/// is by name only: renaming a per-group method, or a group, leaves that slot null and its
		/// records are then skipped without error.
		/// </summary>
		public UIVVMgrForInterface()
		{
			// Instance | NonPublic returns the private per-group methods and the protected
			// abstract handlers declared on this class. Public members are not returned.
			System.Reflection.MethodInfo[] methods = typeof(UIVVMgrForInterface).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			// Linear search that returns the first method whose name equals funcName, or null when
			// none does. The CalledFrom handlers start with a different prefix, so their overloads
			// never match these names.
			Func<string, System.Reflection.MethodInfo> getMethod = (funcName) =>
			{
				if (methods != null)
				{
					for (int i = 0; i < methods.Length; i++)
					{
						System.Reflection.MethodInfo info = methods[i];

						if (info.Name == funcName)
						{
							return info;
						}
					}
				}
				return null;
			};

			// Walks indexes from Begin up to but not including End, the range GroupBegin and
			// GroupEnd report. If a group's ToString() gives MainPage, the names looked up are
			// CallExternMainPage, RegisteGroupExternFunctionMainPage and
			// UnRegisteGroupExternFunctionMainPage.
			for (int i = Enum.Group.Begin; i < Enum.Group.End; i++)
			{
				// The slot index i and the group returned by GetByIndex(i) must stay in step.
				// CallExtern and the public methods later find slots through EnumToIndex.
				TORTEVIO.UI.K.Group group = Enum.Group.GetByIndex(i);	
				MethodInfo f0 = getMethod(string.Format("CallExtern{0}",group.ToString()));
				MethodInfo f1 = getMethod(string.Format("RegisteGroupExternFunction{0}",group.ToString()));
				MethodInfo f2 = getMethod(string.Format("UnRegisteGroupExternFunction{0}",group.ToString()));

				// A missing method leaves the slot null rather than failing, so a group may lack
				// any of the three methods.
				if (f0 != null)
				{
					// Binding to this makes the delegate call the method on this instance. A
					// method whose name matches but whose signature differs from EallExternDel
					// makes CreateDelegate throw.
					_callExtern[i] = Delegate.CreateDelegate(typeof(EallExternDel), this, f0) as EallExternDel;
				}
				if (f1 != null)
				{
					// Same binding rule as above, checked against RegisteGroupExternFunctionDel.
					_registeGroupExternFunction[i] = Delegate.CreateDelegate(typeof(RegisteGroupExternFunctionDel), this, f1) as RegisteGroupExternFunctionDel;
				}
				if (f2 != null)
				{
					// Same binding rule, checked against UnRegisteGroupExternFunctionDel.
					_unRegisteGroupExternFunction[i] = Delegate.CreateDelegate(typeof(UnRegisteGroupExternFunctionDel), this, f2) as UnRegisteGroupExternFunctionDel;
				}
			}
		}

		#region CallExternContinueWindow
		/// <summary>
		/// Arguments are read in order from startIndex. Each FromGroupDataInfos entry's Index
		/// points into the typed array the case names. For MgrCallTest1, five consecutive entries
		/// give bool, bool, int, string, float. With startIndex 4, the string comes from
		/// StringExternCall[FromGroupDataInfos[7].Index]. Kinds with no case fall through and do
		/// nothing.
		/// </summary>
		void CallExternContinueWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			// FromGroupCallKind is cast to this group's own Kind enum, so the same stored number
			// can mean different kinds in different groups.
			switch((TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.Kind.MgrCallTest1:
					// The writer must have recorded these values in the same order and types.
					// Otherwise an index meant for one typed array is applied to another.
					CalledFromContinueWindow(new TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.MgrCallTest1(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.StringExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+4].Index]));
					break;
				case TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.Kind.MgrCallTest2:
					CalledFromContinueWindow(new TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.MgrCallTest2(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// The compiler picks the overload from the record type built in the matching case. Each
		/// kind needs its own overload.
		/// </summary>
		protected abstract void CalledFromContinueWindow(TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.MgrCallTest1 param);
		protected abstract void CalledFromContinueWindow(TORTEVIO.UI.Group.ContinueWindow.FromGroupInner.MgrCallTest2 param);
		/// <summary>
		/// Reached through RegisteGroupExternFunction when groupName resolves to this group. It
		/// passes funcName and del unchanged to this group's ExternCall.Set.
		/// </summary>
		void RegisteGroupExternFunctionContinueWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.ContinueWindow.ExternCall.Set(funcName,del);
		}
		/// <summary>
		/// Reached through UnRegisteGroupExternFunction. It calls MakeDefault on this group's
		/// ExternCall and takes no per-function name.
		/// </summary>
		void UnRegisteGroupExternFunctionContinueWindow()
		{
			TORTEVIO.UI.Group.ContinueWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternContinueWindow
		#region CallExternDessertRunner
		/// <summary>
		/// Three kinds read a single bool at startIndex. SendDessertRunnerResult reads seven slots:
		/// ints at startIndex through startIndex+4, then floats at +5 and +6.
		/// </summary>
		void CallExternDessertRunner(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.DessertRunner.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.DessertRunner.FromGroupInner.Kind.DessertRunnerGameState:
					CalledFromDessertRunner(new TORTEVIO.UI.Group.DessertRunner.FromGroupInner.DessertRunnerGameState(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.DessertRunner.FromGroupInner.Kind.DessertRunnerLeaveGame:
					CalledFromDessertRunner(new TORTEVIO.UI.Group.DessertRunner.FromGroupInner.DessertRunnerLeaveGame(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.DessertRunner.FromGroupInner.Kind.PauseDessertRunnerButtonClick:
					CalledFromDessertRunner(new TORTEVIO.UI.Group.DessertRunner.FromGroupInner.PauseDessertRunnerButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.DessertRunner.FromGroupInner.Kind.SendDessertRunnerResult:
					// This record spans seven data infos. For startIndex 20, the last float comes
					// from FloatExternCall[FromGroupDataInfos[26].Index], so the header's start
					// index must leave room for all seven.
					CalledFromDessertRunner(new TORTEVIO.UI.Group.DessertRunner.FromGroupInner.SendDessertRunnerResult(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+4].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+5].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+6].Index]));
					break;
			}
		}
		/// <summary>
		/// One handler per kind; the record type alone chooses among these four overloads.
		/// </summary>
		protected abstract void CalledFromDessertRunner(TORTEVIO.UI.Group.DessertRunner.FromGroupInner.DessertRunnerGameState param);
		protected abstract void CalledFromDessertRunner(TORTEVIO.UI.Group.DessertRunner.FromGroupInner.DessertRunnerLeaveGame param);
		protected abstract void CalledFromDessertRunner(TORTEVIO.UI.Group.DessertRunner.FromGroupInner.PauseDessertRunnerButtonClick param);
		protected abstract void CalledFromDessertRunner(TORTEVIO.UI.Group.DessertRunner.FromGroupInner.SendDessertRunnerResult param);
		/// <summary>
		/// Forwards to DessertRunner's ExternCall.Set with funcName and del as given.
		/// </summary>
		void RegisteGroupExternFunctionDessertRunner(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.DessertRunner.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionDessertRunner()
		{
			TORTEVIO.UI.Group.DessertRunner.ExternCall.MakeDefault();
		}
		#endregion //CallExternDessertRunner
		#region CallExternExplainGame
		/// <summary>
		/// Every kind here carries one int at startIndex. Only the kind, and so the record type,
		/// tells the three handlers apart.
		/// </summary>
		void CallExternExplainGame(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.ExplainGame.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.ExplainGame.FromGroupInner.Kind.BuyButton:
					CalledFromExplainGame(new TORTEVIO.UI.Group.ExplainGame.FromGroupInner.BuyButton(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.ExplainGame.FromGroupInner.Kind.CloseButtonClick:
					CalledFromExplainGame(new TORTEVIO.UI.Group.ExplainGame.FromGroupInner.CloseButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.ExplainGame.FromGroupInner.Kind.ViewAdsButton:
					CalledFromExplainGame(new TORTEVIO.UI.Group.ExplainGame.FromGroupInner.ViewAdsButton(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// Handlers for the three ExplainGame kinds, picked by the record type built in
		/// CallExternExplainGame.
		/// </summary>
		protected abstract void CalledFromExplainGame(TORTEVIO.UI.Group.ExplainGame.FromGroupInner.BuyButton param);
		protected abstract void CalledFromExplainGame(TORTEVIO.UI.Group.ExplainGame.FromGroupInner.CloseButtonClick param);
		protected abstract void CalledFromExplainGame(TORTEVIO.UI.Group.ExplainGame.FromGroupInner.ViewAdsButton param);
		void RegisteGroupExternFunctionExplainGame(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.ExplainGame.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionExplainGame()
		{
			TORTEVIO.UI.Group.ExplainGame.ExternCall.MakeDefault();
		}
		#endregion //CallExternExplainGame
		#region CallExternGameStartEnd
		/// <summary>
		/// Both kinds read a single bool from the slot at startIndex.
		/// </summary>
		void CallExternGameStartEnd(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.Kind.GameOverEnd:
					CalledFromGameStartEnd(new TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.GameOverEnd(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.Kind.StartEnd:
					CalledFromGameStartEnd(new TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.StartEnd(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// GameOverEnd and StartEnd handlers, selected by parameter type.
		/// </summary>
		protected abstract void CalledFromGameStartEnd(TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.GameOverEnd param);
		protected abstract void CalledFromGameStartEnd(TORTEVIO.UI.Group.GameStartEnd.FromGroupInner.StartEnd param);
		void RegisteGroupExternFunctionGameStartEnd(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.GameStartEnd.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionGameStartEnd()
		{
			TORTEVIO.UI.Group.GameStartEnd.ExternCall.MakeDefault();
		}
		#endregion //CallExternGameStartEnd
		#region CallExternGemStoneCatch
		/// <summary>
		/// LeaveGame here reads an int, while the state and pause kinds read a bool. The same
		/// position can therefore hold different types depending on the kind.
		/// </summary>
		void CallExternGemStoneCatch(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.Kind.GemStoneCatchGameState:
					CalledFromGemStoneCatch(new TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.GemStoneCatchGameState(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.Kind.LeaveGame:
					CalledFromGemStoneCatch(new TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.LeaveGame(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.Kind.PauseGemStoneCatchButtonClick:
					CalledFromGemStoneCatch(new TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.PauseGemStoneCatchButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.Kind.SendGemStoneCatchResult:
					// The result record reads four slots: a string at startIndex, ints at +1 and
					// +2, and a float at +3. With startIndex 0, the float is
					// FloatExternCall[FromGroupDataInfos[3].Index].
					CalledFromGemStoneCatch(new TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.SendGemStoneCatchResult(fromGroup, fromGroup.StringExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index]));
					break;
			}
		}
		/// <summary>
		/// GemStoneCatch.FromGroupInner.LeaveGame is a different type from the LeaveGame records of
		/// other groups, so each group's overload set stays separate.
		/// </summary>
		protected abstract void CalledFromGemStoneCatch(TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.GemStoneCatchGameState param);
		protected abstract void CalledFromGemStoneCatch(TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.LeaveGame param);
		protected abstract void CalledFromGemStoneCatch(TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.PauseGemStoneCatchButtonClick param);
		protected abstract void CalledFromGemStoneCatch(TORTEVIO.UI.Group.GemStoneCatch.FromGroupInner.SendGemStoneCatchResult param);
		void RegisteGroupExternFunctionGemStoneCatch(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.GemStoneCatch.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionGemStoneCatch()
		{
			TORTEVIO.UI.Group.GemStoneCatch.ExternCall.MakeDefault();
		}
		#endregion //CallExternGemStoneCatch
		#region CallExternGemStoneMine
		/// <summary>
		/// The game-state kind reads two bools, at startIndex and startIndex+1. The other
		/// single-value kinds read one slot.
		/// </summary>
		void CallExternGemStoneMine(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.Kind.GemStoneMineGameState:
					CalledFromGemStoneMine(new TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.GemStoneMineGameState(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.Kind.LeaveGame:
					CalledFromGemStoneMine(new TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.LeaveGame(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.Kind.PauseGemStoneMineButtonClick:
					CalledFromGemStoneMine(new TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.PauseGemStoneMineButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.Kind.SendGemStoneMineResult:
					// Five slots: ints at startIndex, +1 and +2, then floats at +3 and +4. With
					// startIndex 12, the second float comes from
					// FloatExternCall[FromGroupDataInfos[16].Index].
					CalledFromGemStoneMine(new TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.SendGemStoneMineResult(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+4].Index]));
					break;
			}
		}
		/// <summary>
		/// Four GemStoneMine handlers, one per kind handled in the switch above.
		/// </summary>
		protected abstract void CalledFromGemStoneMine(TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.GemStoneMineGameState param);
		protected abstract void CalledFromGemStoneMine(TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.LeaveGame param);
		protected abstract void CalledFromGemStoneMine(TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.PauseGemStoneMineButtonClick param);
		protected abstract void CalledFromGemStoneMine(TORTEVIO.UI.Group.GemStoneMine.FromGroupInner.SendGemStoneMineResult param);
		void RegisteGroupExternFunctionGemStoneMine(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.GemStoneMine.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionGemStoneMine()
		{
			TORTEVIO.UI.Group.GemStoneMine.ExternCall.MakeDefault();
		}
		#endregion //CallExternGemStoneMine
		#region CallExternLoadingPanel
		/// <summary>
		/// Both kinds read one int at startIndex.
		/// </summary>
		void CallExternLoadingPanel(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.Kind.LoadingComplete:
					CalledFromLoadingPanel(new TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.LoadingComplete(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.Kind.LoginButtonClick:
					CalledFromLoadingPanel(new TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.LoginButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// LoadingComplete and LoginButtonClick handlers. This LoginButtonClick is the LoadingPanel
		/// type, not the SelectLogin one.
		/// </summary>
		protected abstract void CalledFromLoadingPanel(TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.LoadingComplete param);
		protected abstract void CalledFromLoadingPanel(TORTEVIO.UI.Group.LoadingPanel.FromGroupInner.LoginButtonClick param);
		void RegisteGroupExternFunctionLoadingPanel(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.LoadingPanel.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionLoadingPanel()
		{
			TORTEVIO.UI.Group.LoadingPanel.ExternCall.MakeDefault();
		}
		#endregion //CallExternLoadingPanel
		#region CallExternLogoPanel
		/// <summary>
		/// The body is empty but the name still matches the constructor's pattern, so the slot is
		/// non-null. CallExtern walks this group's headers and each call returns without effect.
		/// </summary>
		void CallExternLogoPanel(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
		}
		/// <summary>
		/// Registration still reaches LogoPanel's ExternCall even though no records are dispatched
		/// for this group.
		/// </summary>
		void RegisteGroupExternFunctionLogoPanel(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.LogoPanel.ExternCall.Set(funcName,del);
		}
		/// <summary>
		/// Resets LogoPanel's ExternCall with MakeDefault.
		/// </summary>
		void UnRegisteGroupExternFunctionLogoPanel()
		{
			TORTEVIO.UI.Group.LogoPanel.ExternCall.MakeDefault();
		}
		#endregion //CallExternLogoPanel
		#region CallExternMainPage
		/// <summary>
		/// All three kinds read a single int at startIndex.
		/// </summary>
		void CallExternMainPage(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.MainPage.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.MainPage.FromGroupInner.Kind.GameBannerClick:
					CalledFromMainPage(new TORTEVIO.UI.Group.MainPage.FromGroupInner.GameBannerClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.MainPage.FromGroupInner.Kind.MenuButtonClick:
					CalledFromMainPage(new TORTEVIO.UI.Group.MainPage.FromGroupInner.MenuButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.MainPage.FromGroupInner.Kind.ReviewBannerView:
					CalledFromMainPage(new TORTEVIO.UI.Group.MainPage.FromGroupInner.ReviewBannerView(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// Handlers for the MainPage kinds, one overload per record type.
		/// </summary>
		protected abstract void CalledFromMainPage(TORTEVIO.UI.Group.MainPage.FromGroupInner.GameBannerClick param);
		protected abstract void CalledFromMainPage(TORTEVIO.UI.Group.MainPage.FromGroupInner.MenuButtonClick param);
		protected abstract void CalledFromMainPage(TORTEVIO.UI.Group.MainPage.FromGroupInner.ReviewBannerView param);
		void RegisteGroupExternFunctionMainPage(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.MainPage.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionMainPage()
		{
			TORTEVIO.UI.Group.MainPage.ExternCall.MakeDefault();
		}
		#endregion //CallExternMainPage
		#region CallExternNicknameWindow
		/// <summary>
		/// The single kind reads a string from StringExternCall at startIndex's data-info Index.
		/// </summary>
		void CallExternNicknameWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.NicknameWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.NicknameWindow.FromGroupInner.Kind.CheckNickname:
					CalledFromNicknameWindow(new TORTEVIO.UI.Group.NicknameWindow.FromGroupInner.CheckNickname(fromGroup, fromGroup.StringExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// The only NicknameWindow handler; any other kind value is ignored by the switch.
		/// </summary>
		protected abstract void CalledFromNicknameWindow(TORTEVIO.UI.Group.NicknameWindow.FromGroupInner.CheckNickname param);
		void RegisteGroupExternFunctionNicknameWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.NicknameWindow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionNicknameWindow()
		{
			TORTEVIO.UI.Group.NicknameWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternNicknameWindow
		#region CallExternOptionWindow
		/// <summary>
		/// The close kind reads a bool and the menu kind reads an int, both from the slot at
		/// startIndex.
		/// </summary>
		void CallExternOptionWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.OptionWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.OptionWindow.FromGroupInner.Kind.OptionCloseButtonClick:
					CalledFromOptionWindow(new TORTEVIO.UI.Group.OptionWindow.FromGroupInner.OptionCloseButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.OptionWindow.FromGroupInner.Kind.OptionMenuButtonClick:
					CalledFromOptionWindow(new TORTEVIO.UI.Group.OptionWindow.FromGroupInner.OptionMenuButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromOptionWindow(TORTEVIO.UI.Group.OptionWindow.FromGroupInner.OptionCloseButtonClick param);
		protected abstract void CalledFromOptionWindow(TORTEVIO.UI.Group.OptionWindow.FromGroupInner.OptionMenuButtonClick param);
		void RegisteGroupExternFunctionOptionWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.OptionWindow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionOptionWindow()
		{
			TORTEVIO.UI.Group.OptionWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternOptionWindow
		#region CallExternPauseWindow
		/// <summary>
		/// A single kind carrying one bool; any other kind stored in a header for this group does
		/// nothing.
		/// </summary>
		void CallExternPauseWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.PauseWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.PauseWindow.FromGroupInner.Kind.PauseMenuButtonClick:
					CalledFromPauseWindow(new TORTEVIO.UI.Group.PauseWindow.FromGroupInner.PauseMenuButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromPauseWindow(TORTEVIO.UI.Group.PauseWindow.FromGroupInner.PauseMenuButtonClick param);
		void RegisteGroupExternFunctionPauseWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.PauseWindow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionPauseWindow()
		{
			TORTEVIO.UI.Group.PauseWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternPauseWindow
		#region CallExternPenguinHouse
		/// <summary>
		/// The result kind has the same slot layout as GemStoneCatch's result: string, int, int,
		/// float at startIndex through startIndex+3. The other kinds read one slot, int for
		/// LeaveGame and bool for pause and state.
		/// </summary>
		void CallExternPenguinHouse(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.Kind.LeaveGame:
					CalledFromPenguinHouse(new TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.LeaveGame(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.Kind.PausePenguinHouseButtonClick:
					CalledFromPenguinHouse(new TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.PausePenguinHouseButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.Kind.PenguinHouseGameState:
					CalledFromPenguinHouse(new TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.PenguinHouseGameState(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.Kind.SendPenguinHouseResult:
					// For startIndex 8, the two ints come from IntExternCall at
					// FromGroupDataInfos[9].Index and FromGroupDataInfos[10].Index.
					CalledFromPenguinHouse(new TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.SendPenguinHouseResult(fromGroup, fromGroup.StringExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index]));
					break;
			}
		}
		/// <summary>
		/// Four PenguinHouse handlers, one per case above.
		/// </summary>
		protected abstract void CalledFromPenguinHouse(TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.LeaveGame param);
		protected abstract void CalledFromPenguinHouse(TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.PausePenguinHouseButtonClick param);
		protected abstract void CalledFromPenguinHouse(TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.PenguinHouseGameState param);
		protected abstract void CalledFromPenguinHouse(TORTEVIO.UI.Group.PenguinHouse.FromGroupInner.SendPenguinHouseResult param);
		void RegisteGroupExternFunctionPenguinHouse(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.PenguinHouse.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionPenguinHouse()
		{
			TORTEVIO.UI.Group.PenguinHouse.ExternCall.MakeDefault();
		}
		#endregion //CallExternPenguinHouse
		#region CallExternPopupWindow
		/// <summary>
		/// Both buttons read one int at startIndex.
		/// </summary>
		void CallExternPopupWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.PopupWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.PopupWindow.FromGroupInner.Kind.PopupCancelButton:
					CalledFromPopupWindow(new TORTEVIO.UI.Group.PopupWindow.FromGroupInner.PopupCancelButton(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.PopupWindow.FromGroupInner.Kind.PopupOKButton:
					CalledFromPopupWindow(new TORTEVIO.UI.Group.PopupWindow.FromGroupInner.PopupOKButton(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// Cancel and OK handlers, chosen by record type.
		/// </summary>
		protected abstract void CalledFromPopupWindow(TORTEVIO.UI.Group.PopupWindow.FromGroupInner.PopupCancelButton param);
		protected abstract void CalledFromPopupWindow(TORTEVIO.UI.Group.PopupWindow.FromGroupInner.PopupOKButton param);
		void RegisteGroupExternFunctionPopupWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.PopupWindow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionPopupWindow()
		{
			TORTEVIO.UI.Group.PopupWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternPopupWindow
		#region CallExternRankingPage
		/// <summary>
		/// GetRanking reads two ints, at startIndex and startIndex+1. CloseRankingPage reads one.
		/// </summary>
		void CallExternRankingPage(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.RankingPage.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.RankingPage.FromGroupInner.Kind.CloseRankingPage:
					CalledFromRankingPage(new TORTEVIO.UI.Group.RankingPage.FromGroupInner.CloseRankingPage(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.RankingPage.FromGroupInner.Kind.GetRanking:
					// The two values come from consecutive data infos. With startIndex 6, they are
					// IntExternCall[FromGroupDataInfos[6].Index] and
					// IntExternCall[FromGroupDataInfos[7].Index].
					CalledFromRankingPage(new TORTEVIO.UI.Group.RankingPage.FromGroupInner.GetRanking(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index]));
					break;
			}
		}
		protected abstract void CalledFromRankingPage(TORTEVIO.UI.Group.RankingPage.FromGroupInner.CloseRankingPage param);
		protected abstract void CalledFromRankingPage(TORTEVIO.UI.Group.RankingPage.FromGroupInner.GetRanking param);
		void RegisteGroupExternFunctionRankingPage(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.RankingPage.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionRankingPage()
		{
			TORTEVIO.UI.Group.RankingPage.ExternCall.MakeDefault();
		}
		#endregion //CallExternRankingPage
		#region CallExternResultGame
		/// <summary>
		/// Both kinds read a single int at startIndex.
		/// </summary>
		void CallExternResultGame(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.ResultGame.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.ResultGame.FromGroupInner.Kind.GoMainPageFromResultGame:
					CalledFromResultGame(new TORTEVIO.UI.Group.ResultGame.FromGroupInner.GoMainPageFromResultGame(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.ResultGame.FromGroupInner.Kind.OpenClickerDownLoadLink:
					CalledFromResultGame(new TORTEVIO.UI.Group.ResultGame.FromGroupInner.OpenClickerDownLoadLink(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromResultGame(TORTEVIO.UI.Group.ResultGame.FromGroupInner.GoMainPageFromResultGame param);
		protected abstract void CalledFromResultGame(TORTEVIO.UI.Group.ResultGame.FromGroupInner.OpenClickerDownLoadLink param);
		void RegisteGroupExternFunctionResultGame(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.ResultGame.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionResultGame()
		{
			TORTEVIO.UI.Group.ResultGame.ExternCall.MakeDefault();
		}
		#endregion //CallExternResultGame
		#region CallExternSelectCountryWindow
		/// <summary>
		/// EqualCountry reads a bool and SelectButtonClick reads an int, each from the slot at
		/// startIndex.
		/// </summary>
		void CallExternSelectCountryWindow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.Kind.EqualCountry:
					CalledFromSelectCountryWindow(new TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.EqualCountry(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.Kind.SelectButtonClick:
					CalledFromSelectCountryWindow(new TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.SelectButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromSelectCountryWindow(TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.EqualCountry param);
		protected abstract void CalledFromSelectCountryWindow(TORTEVIO.UI.Group.SelectCountryWindow.FromGroupInner.SelectButtonClick param);
		void RegisteGroupExternFunctionSelectCountryWindow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.SelectCountryWindow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionSelectCountryWindow()
		{
			TORTEVIO.UI.Group.SelectCountryWindow.ExternCall.MakeDefault();
		}
		#endregion //CallExternSelectCountryWindow
		#region CallExternSelectGame
		/// <summary>
		/// Both kinds read one int at startIndex.
		/// </summary>
		void CallExternSelectGame(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.SelectGame.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.SelectGame.FromGroupInner.Kind.CloseButtonClick:
					CalledFromSelectGame(new TORTEVIO.UI.Group.SelectGame.FromGroupInner.CloseButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.SelectGame.FromGroupInner.Kind.GameStartButtonClick:
					CalledFromSelectGame(new TORTEVIO.UI.Group.SelectGame.FromGroupInner.GameStartButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromSelectGame(TORTEVIO.UI.Group.SelectGame.FromGroupInner.CloseButtonClick param);
		protected abstract void CalledFromSelectGame(TORTEVIO.UI.Group.SelectGame.FromGroupInner.GameStartButtonClick param);
		void RegisteGroupExternFunctionSelectGame(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.SelectGame.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionSelectGame()
		{
			TORTEVIO.UI.Group.SelectGame.ExternCall.MakeDefault();
		}
		#endregion //CallExternSelectGame
		#region CallExternSelectLogin
		/// <summary>
		/// LoginButtonClick here reads a bool, unlike LoadingPanel's LoginButtonClick, which reads
		/// an int. The two types are distinct.
		/// </summary>
		void CallExternSelectLogin(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.SelectLogin.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.SelectLogin.FromGroupInner.Kind.CloseButtonClick:
					CalledFromSelectLogin(new TORTEVIO.UI.Group.SelectLogin.FromGroupInner.CloseButtonClick(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.SelectLogin.FromGroupInner.Kind.LoginButtonClick:
					CalledFromSelectLogin(new TORTEVIO.UI.Group.SelectLogin.FromGroupInner.LoginButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		protected abstract void CalledFromSelectLogin(TORTEVIO.UI.Group.SelectLogin.FromGroupInner.CloseButtonClick param);
		protected abstract void CalledFromSelectLogin(TORTEVIO.UI.Group.SelectLogin.FromGroupInner.LoginButtonClick param);
		void RegisteGroupExternFunctionSelectLogin(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.SelectLogin.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionSelectLogin()
		{
			TORTEVIO.UI.Group.SelectLogin.ExternCall.MakeDefault();
		}
		#endregion //CallExternSelectLogin
		#region CallExternShadow
		/// <summary>
		/// Empty like LogoPanel's: headers for this group are walked and ignored.
		/// </summary>
		void CallExternShadow(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
		}
		void RegisteGroupExternFunctionShadow(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.Shadow.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionShadow()
		{
			TORTEVIO.UI.Group.Shadow.ExternCall.MakeDefault();
		}
		#endregion //CallExternShadow
		#region CallExternShiningStar
		/// <summary>
		/// The result kind reads six slots: ints at startIndex through +4 and a float at +5. The
		/// pause and state kinds read one bool.
		/// </summary>
		void CallExternShiningStar(System.Collections.Generic.List<FromGroup.FromGroupHeader> headers, FromGroup fromGroup, int i, int startIndex)
		{
			switch((TORTEVIO.UI.Group.ShiningStar.FromGroupInner.Kind)headers[i].FromGroupCallKind)
			{
				case TORTEVIO.UI.Group.ShiningStar.FromGroupInner.Kind.PauseShiningStarButtonClick:
					CalledFromShiningStar(new TORTEVIO.UI.Group.ShiningStar.FromGroupInner.PauseShiningStarButtonClick(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
				case TORTEVIO.UI.Group.ShiningStar.FromGroupInner.Kind.SendShiningStarResult:
					// With startIndex 30, the float comes from
					// FloatExternCall[FromGroupDataInfos[35].Index].
					CalledFromShiningStar(new TORTEVIO.UI.Group.ShiningStar.FromGroupInner.SendShiningStarResult(fromGroup, fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+1].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+2].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+3].Index],fromGroup.IntExternCall[fromGroup.FromGroupDataInfos[startIndex+4].Index],fromGroup.FloatExternCall[fromGroup.FromGroupDataInfos[startIndex+5].Index]));
					break;
				case TORTEVIO.UI.Group.ShiningStar.FromGroupInner.Kind.ShiningStarGameState:
					CalledFromShiningStar(new TORTEVIO.UI.Group.ShiningStar.FromGroupInner.ShiningStarGameState(fromGroup, fromGroup.BoolExternCall[fromGroup.FromGroupDataInfos[startIndex].Index]));
					break;
			}
		}
		/// <summary>
		/// Three ShiningStar handlers, matching the three cases above.
		/// </summary>
		protected abstract void CalledFromShiningStar(TORTEVIO.UI.Group.ShiningStar.FromGroupInner.PauseShiningStarButtonClick param);
		protected abstract void CalledFromShiningStar(TORTEVIO.UI.Group.ShiningStar.FromGroupInner.SendShiningStarResult param);
		protected abstract void CalledFromShiningStar(TORTEVIO.UI.Group.ShiningStar.FromGroupInner.ShiningStarGameState param);
		void RegisteGroupExternFunctionShiningStar(string funcName, Delegate del)
		{
			TORTEVIO.UI.Group.ShiningStar.ExternCall.Set(funcName,del);
		}
		void UnRegisteGroupExternFunctionShiningStar()
		{
			TORTEVIO.UI.Group.ShiningStar.ExternCall.MakeDefault();
		}
		#endregion //CallExternShiningStar
		
		/// <summary>
		/// Dispatches every record stored for one group in the current frame's buffer entry.
		/// </summary>
		protected void CallExtern(TORTEVIO.UI.K.Group group)
		{
			// Time.frameCount % 2 picks one of two FromGroups entries by frame parity. On frame 7
			// the entry at index 1 is read; on frame 8, the entry at index 0. A call therefore
			// sees only records in the entry for its own frame's parity.
			int nowIndex = UnityEngine.Time.frameCount % 2;
			// The same index function the public methods use, so it lines up with the
			// constructor's slot positions.
			int groupIndex = Enum.Group.EnumToIndex(group);
			FromGroup fromGroup = FromGroups[nowIndex];
			System.Collections.Generic.List<FromGroup.FromGroupHeader> headers = fromGroup.FromGroupHeaders[groupIndex];
			// The count comes from AddFromGroupHeaderIndexes, not headers.Count. Only the first
			// loop headers are dispatched even if the list holds more, and with a count of 0
			// nothing happens.
			int loop = fromGroup.AddFromGroupHeaderIndexes[groupIndex];
			for (int i = 0; i < loop; i++)
			{
				FromGroup.FromGroupHeader fromGroupHeader = headers[i];
				// Where this header's argument slots begin in FromGroupDataInfos. The dispatcher
				// reads from here onward, as many slots as its kind needs.
				int startIndex = fromGroupHeader.FromGroupDataInfoIndex;
				// A group with no dispatcher still walks its headers but invokes nothing for them.
				EallExternDel func = _callExtern[groupIndex];
				if( func != null)
				{
					// Passes the whole list and i rather than the header, so the dispatcher reads
					// the kind from headers[i].
					func.Invoke(headers, fromGroup, i, startIndex);
				}
			}
		}

		/// <summary>
		/// Lowest valid group index, the same start the constructor uses.
		/// </summary>
		public override int GroupBegin()
		{
			return Enum.Group.Begin;
		}

		/// <summary>
		/// Exclusive upper bound: valid indexes are Begin through End - 1.
		/// </summary>
		public override int GroupEnd()
		{
			return Enum.Group.End;
		}

		/// <summary>
		/// The name is resolved through GetByText, then EnumToIndex. A group with no forwarder slot
		/// ignores the call.
		/// </summary>
		public override void RegisteGroupExternFunction(string groupName, string funcName, Delegate del)
		{
			int groupIndex = Enum.Group.EnumToIndex(Enum.Group.GetByText(groupName));
			if( _registeGroupExternFunction[groupIndex] != null)
			{
				_registeGroupExternFunction[groupIndex].Invoke(funcName, del);
			}
		}

		/// <summary>
		/// Resolved the same way as registration. A group with no unregister forwarder ignores the
		/// call.
		/// </summary>
		public override void UnRegisteGroupExternFunction(string groupName)
		{
			int groupIndex = Enum.Group.EnumToIndex(Enum.Group.GetByText(groupName));
			if( _unRegisteGroupExternFunction[groupIndex] != null)
			{
				_unRegisteGroupExternFunction[groupIndex].Invoke();
			}
		}
	}//UIVVMgrForInterface
}//TORTEVIO.UI
