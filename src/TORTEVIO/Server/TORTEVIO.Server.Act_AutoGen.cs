/*
 * Abstract base whose protected constructor allows only derived classes, such as Act, to be
 * instantiated.
 */
namespace TORTEVIO.Server
{
    public abstract class Act_AutoGen
    {
        protected Act_AutoGen() {}
    }
}
