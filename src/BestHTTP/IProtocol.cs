/*
 * Protocol kinds, and a contract with an IsClosed flag and a HandleEvents call.
 */
namespace BestHTTP
{
    public enum SupportedProtocols
    {
        Unknown,
        HTTP,
        WebSocket,
        ServerSentEvents
    }

    public interface IProtocol
    {
        bool IsClosed { get; }
        void HandleEvents();
    }
}
