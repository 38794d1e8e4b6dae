/*
 * Abstract base of Act, with a protected constructor that only subclasses can call.
 */
namespace TORTEVIO.RData
{
	public abstract class Act_AutoGen
	{
        protected Act_AutoGen()
        {
        }
    }
}
