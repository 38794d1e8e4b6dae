// Stands in for types of BestHTTP (a third-party plugin whose code is not here) that the fragments in
// src/BestHTTP name and nothing calls: the least that lets those fragments compile.
namespace BestHTTP
{
    internal abstract class ConnectionBase
    {
    }
}

namespace BestHTTP.ServerSentEvents
{
    public class EventSource
    {
    }

    public sealed class Message
    {
    }

    public enum States
    {
    }
}
