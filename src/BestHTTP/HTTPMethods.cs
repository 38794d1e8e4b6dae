/*
 * HTTP verbs stored as a byte-sized enum, with Get as 0.
 */
namespace BestHTTP
{
    public enum HTTPMethods : byte
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch,
        Merge,
        Options
    }
}
