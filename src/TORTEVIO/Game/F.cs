/*
 * Forwards calls to private static methods of GameVVMgr through delegates that are bound by
 * reflection on first use. The methods are found by their StaticMethodAutoGenerateAttribute and by
 * name. A single init call binds both delegates, and a null delegate on either entry point
 * triggers it.
 */
using System;
using System.Reflection;
using TORTEVIO.Game.K;
using TORTEVIO.VVAttribute.T;

namespace TORTEVIO.Game
{
	public static class F
	{
		/// <summary>
		/// Both delegates stay null until VVMgrMethodsInit runs, then are reused for every later
		/// call.
		/// </summary>
		private static Action<FrameState> s_ChangeFrameState;
		private static Action s_IncreareCurrentFrame;

		private static void VVMgrMethodsInit()
		{
			// Type.GetType with a bare namespace-qualified name looks only in the calling assembly
			// and the core library, and returns null if the type is not found there.
			var mgrType = Type.GetType("TORTEVIO.Game.GameVVMgr");
			var methods = Reflection.F.GetMethodAttrebute<StaticMethodAutoGenerateAttribute>(
				mgrType,
				BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

			// CreateDelegate over a static MethodInfo gives a closed delegate with no target. If
			// Find matches nothing, reading .MethodInfo on the null result throws
			// NullReferenceException.
			s_ChangeFrameState = (Action<FrameState>)Delegate.CreateDelegate(
				typeof(Action<FrameState>),
				methods.Find(v => v.MethodInfo.Name == "ChangeFrameState").MethodInfo);

			s_IncreareCurrentFrame = (Action)Delegate.CreateDelegate(
				typeof(Action),
				methods.Find(v => v.MethodInfo.Name == "IncreareCurrentFrame").MethodInfo);
		}

		public static void ChangeFrameState( FrameState newFrameState)
		{
			// The null check makes the first call pay the reflection cost, and calls after that go
			// straight to the cached delegate.
			if (s_ChangeFrameState == null)
			{
				VVMgrMethodsInit();
			}

			s_ChangeFrameState( newFrameState);
		}

		public static void IncreareCurrentFrame()
		{
			if (s_IncreareCurrentFrame == null)
			{
				VVMgrMethodsInit();
			}

			s_IncreareCurrentFrame();
		}

		public static class Request
		{
			/// <summary>
			/// The body is empty, so the exchange request currently has no effect.
			/// </summary>
			public static void StorageExchange( K.Storage fromKind, int fromAmount, K.Storage toKind, int toAcount)
			{
			}
		}
	}
}
