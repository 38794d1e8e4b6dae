/*
 * Public request states plus internal retry causes: reconnect, authentication or proxy
 * authentication, with None first.
 */
namespace BestHTTP
{
    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut
    }

    internal enum RetryCauses
    {
        None,
        Reconnect,
        Authenticate,
        ProxyAuthenticate,
    }
}
