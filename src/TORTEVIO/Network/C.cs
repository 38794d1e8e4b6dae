/*
 * Builds a static table of per-packet send settings once, in the static constructor, so the table
 * is filled before any code reads PacketProperties.
 */
using TORTEVIO.Network.K;
using TORTEVIO.Network.T;

namespace TORTEVIO.Network
{
    public static class C
    {
        public static PacketProperty[] PacketProperties;

        static C()
        {
            // Two slots are allocated, but only index 0 is assigned below.
            PacketProperties = new PacketProperty[2];
            // The version check uses the NotAllow strategy, is tried up to 3 times, and waits 5000
            // ms (5 s) for each reply.
            PacketProperties[0] = new PacketProperty() {
                Packet = K.Packet.VersionCheck,
                MultySendStrategy = MultySendStrategy.NotAllow,
                MaxTryCount = 3,
                ResponseWaitMilliseconds = 5000,
            };
        }
    }
}
