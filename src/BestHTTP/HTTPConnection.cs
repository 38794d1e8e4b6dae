/*
 * Delegate for a recycled connection, and the states a connection can be in, from Initial to
 * Closed.
 */
namespace BestHTTP
{
    delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);

    internal enum HTTPConnectionStates
    {
        Initial,
        Processing,
        Redirected,
        Upgraded,
        WaitForProtocolShutdown,
        WaitForRecycle,
        Free,
        AbortRequested,
        TimedOut,
        Closed
    }
}
