/*
 * Fail_UnregistePacket takes 2 implicitly, between the explicit values 1 and 3.
 */
namespace TORTEVIO.Server.K
{
    public enum InsideError
    {
        None = 0,
        Fail_AlreaySendPacket = 1,
        Fail_UnregistePacket,

        Success = 3,
        End = 4
    }
}
