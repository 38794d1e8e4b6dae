/*
 * Plain data holders: a play flag, an unused int, an exit flag, and a result carrying combo text,
 * score, a count and a play time.
 */
namespace TORTEVIO.UI.Group.GemStoneCatch{
	public class CallToMgrInner{
		public struct GemStoneCatchGameState{
			public bool play;
		}
		public struct LeaveGame{
			public int NoUse;
		}
		public struct PauseGemStoneCatchButtonClick{
			public bool isExit;
		}
		public struct SendGemStoneCatchResult{
			public string ComboInfo;
			public int Score;
			public int IlenoarCount;
			public float PlayTime;
		}
	}
}
