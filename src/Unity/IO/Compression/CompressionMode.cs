/*
 * Lists two modes; Decompress is zero and therefore the default.
 */
namespace Unity.IO.Compression
{
    public enum CompressionMode
    {
        Decompress,
        Compress
    }
}
