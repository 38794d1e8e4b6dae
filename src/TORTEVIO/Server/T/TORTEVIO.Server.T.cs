/*
 * Two plain holders whose values anyone can read but which are assigned only through their SetX
 * methods, with no validation. Members that were never set stay at 0 or null.
 */
using TORTEVIO.Hash;

namespace TORTEVIO.Server.T
{
    public class Configure
    {
        public Configure() {}

        public int MaxTryCount      { get; private set; }
        public void SetMaxTryCount(int rhs){ MaxTryCount = rhs; }

        public string Signal      { get; private set; }
        public void SetSignal(string rhs){ Signal = rhs; }

        public int WaitMilSecond      { get; private set; }
        public void SetWaitMilSecond(int rhs){ WaitMilSecond = rhs; }
    }

    public class PacketInfo
    {
        public PacketInfo() {}

        public Hash32 Error      { get; private set; }
        public void SetError(Hash32 rhs){ Error = rhs; }

        public Hash32 Packet      { get; private set; }
        public void SetPacket(Hash32 rhs){ Packet = rhs; }
    }
}
