/*
 * Sealed concrete subclass of Act_AutoGen with an empty public constructor.
 */
namespace TORTEVIO.RData
{
    public sealed class Act : Act_AutoGen
    {
        public Act()
        {
        }
    }
}
