/*
 * Holds a GlobalData instance and advances its frame counter by one on every VV_Update. The two
 * private static methods marked with StaticMethodAutoGenerate are bound by Game.F through
 * reflection, so they can be private. They reach the data through GameVVMgr.Instance. Pressing A
 * during an update opens a Yes/Cancel message box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.Game;
using TORTEVIO.Game.K;
using TORTEVIO.Game.T;
using TORTEVIO.UnityShare;
using TORTEVIO.Window.Form;
using static TORTEVIO.Window.Form.K;
using TORTEVIO.VVAttribute.T;

namespace TORTEVIO.Game
{
	public sealed class GameVVMgr : IIVVMgrBehaviourTemplete<GameVVMgr>
	{
		public GlobalData GlobalData = new GlobalData();


		/// <summary>
		/// Game.F looks this method up by its exact name "ChangeFrameState", so renaming it breaks
		/// that binding.
		/// </summary>
		[StaticMethodAutoGenerate("comment test")]
		private static void ChangeFrameState( FrameState newFrameState)
		{
			var g = GameVVMgr.Instance.GlobalData;
			g.SetFrameState( newFrameState);
		}

		[StaticMethodAutoGenerate("comment test 2")]
		private static void IncreareCurrentFrame()
		{
			var g = GameVVMgr.Instance.GlobalData;
			g.SetCurrentFrame( g.CurrentFrame + 1);
		}

		#region Mono.




		void OnDestroy()
		{
			OnDestoryLister();
		}


		/// <summary>
		/// This coroutine never ends. Each pass starts three WWW requests, logs their text, then
		/// sleeps for 5 seconds.
		/// </summary>
		IEnumerator AAa()
		{


			while (true)
			{


				// A WWW request starts when it is constructed, so all three downloads run at the
				// same time.
				WWW sss1 = new WWW("http://server1.example/");
				WWW sss2 = new WWW("http://server2.example/");
				WWW sss3 = new WWW("http://server3.example/");



				

				// The waits are in sequence, but because the downloads already run in parallel,
				// the total wait is roughly the slowest request.
				yield return sss1;
				yield return sss2;
				yield return sss3;


				Debug.Log(sss1.text);
				Debug.Log(sss2.text);
				Debug.Log(sss3.text);

				

				yield return new WaitForSeconds(5);
			}
		}


		#endregion

		#region realType functions




		#endregion
		#region overrides

		protected override void VV_Awake()
		{
		}

		protected override void VV_Update()
		{
			// The counter rises by one per update, so CurrentFrame counts VV_Update calls. For
			// example, it reads 3 after three updates from 0.
			F.IncreareCurrentFrame();
			if (Input.GetKeyDown(KeyCode.A))
			{
				// Only the Yes callback is given, which logs a message, and the two later
				// callbacks are null.
				Window.Form.F.MessageBox("message", "title", MessageBoxButtons.YesCancel, () => { Debug.Log( "yes button test"); }, null, null);
			}
			
		}

		protected override void VV_OnEventRegiste()
		{
		}

		protected override void VV_Start()
		{

			
		}

		protected override void VV_Validate()
		{
		}

		#endregion

		#region editor initialize functions

		protected override void VV_MakeEditorInitState()
		{


		}

		#endregion
	}
}
