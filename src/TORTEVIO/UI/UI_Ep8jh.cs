/*
 * The same empty Act and Act_AutoGen pair also exists in TORTEVIO.Packet, so files importing both
 * namespaces must qualify Act.
 */
using TORTEVIO.UI;

namespace TORTEVIO.UI
{

    public sealed class Act : Act_AutoGen
    {
        public Act()
        {
        }
    }
    
    public abstract class Act_AutoGen
    {
        protected Act_AutoGen()
        {
        }
    }
}
