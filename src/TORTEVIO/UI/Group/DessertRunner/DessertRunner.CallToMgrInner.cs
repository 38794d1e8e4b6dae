/*
 * auto generated ( date: 11-9-2021 / random: 63926 )
 */
using UnityEngine;
using TORTEVIO.UI.K;
namespace TORTEVIO.UI.Group.DessertRunner
{
	using Group = TORTEVIO.UI.K.Group;

	/// <summary>
	/// Field-only structs, one per call kind, each holding that call's arguments;
	/// SendDessertRunnerResult carries four step counts, a score, and question and play times as
	/// floats.
	/// </summary>
	public class CallToMgrInner
	{
		public struct DessertRunnerGameState
		{
			public bool play;
		}
		public struct DessertRunnerLeaveGame
		{
			public bool NoUse;
		}
		public struct PauseDessertRunnerButtonClick
		{
			public bool isExit;
		}
		public struct SendDessertRunnerResult
		{
			public int Step1;
			public int Step2;
			public int Step3;
			public int Step4;
			public int Score;
			public float QuestionTime;
			public float PlayTime;
		}
	}
}
