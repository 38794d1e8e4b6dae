/*
 * Stores the frame state and a frame counter. Their setters are private, so SetFrameState and
 * SetCurrentFrame are the only ways to write them.
 */
using TORTEVIO.Game.K;

namespace TORTEVIO.Game.T
{
	public class GlobalData
	{
		public void SetFrameState( FrameState rhs)
		{
			FrameState = rhs;
		}

		public void SetCurrentFrame( int rhs)
		{
			CurrentFrame = rhs;
		}

		public FrameState FrameState { get; private set; }
		public int CurrentFrame { get; private set; }
	}
}
