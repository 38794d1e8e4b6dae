/*
 * Delegate types for a server-sent event source: general notices, messages, state changes, errors,
 * retries and named events.
 */
namespace BestHTTP.ServerSentEvents
{
    public delegate void OnGeneralEventDelegate(EventSource eventSource);

    public delegate void OnMessageDelegate(EventSource eventSource, Message message);

    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);

    public delegate void OnErrorDelegate(EventSource eventSource, string error);

    /// <summary>
    /// The only delegate here returning a value, a bool from the handler.
    /// </summary>
    public delegate bool OnRetryDelegate(EventSource eventSource);

    public delegate void OnEventDelegate(EventSource eventSource, Message message);
}
