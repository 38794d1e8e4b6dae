/*
 * Enumerations and numeric constants shared by the zlib compression and decompression code. They
 * cover flush modes, compression levels and strategies, and stream direction, plus internal block
 * and deflate states and stream formats. ZlibConstants holds the window size, result codes and
 * working buffer sizes.
 */
namespace BestHTTP.Decompression.Zlib
{
    public enum FlushType
    {
        None = 0,
        Partial,
        Sync,
        Full,
        Finish,
    }

    /// <summary>
    /// Named levels alias numeric ones: None and Level0 are 0, BestSpeed is 1, Default is 6 and
    /// BestCompression is 9. Converting a shared value such as 6 to a string may therefore yield
    /// either name.
    /// </summary>
    public enum CompressionLevel
    {
        None = 0,
        Level0 = 0,
        BestSpeed = 1,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Default = 6,
        Level6 = 6,
        Level7 = 7,
        Level8 = 8,
        BestCompression = 9,
        Level9 = 9,
    }

    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }

    public enum CompressionMode
    {
        Compress = 0,
        Decompress = 1,
    }

    internal enum BlockState
    {
        NeedMore = 0,
        BlockDone,
        FinishStarted,
        FinishDone
    }

    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }

    internal enum ZlibStreamFlavor
    {
        ZLIB = 1950,
        DEFLATE = 1951,
        GZIP = 1952
    }

    public static class ZlibConstants
    {
        public const int WindowBitsMax = 15;
        /// <summary>
        /// The default window size equals the maximum, 15 bits.
        /// </summary>
        public const int WindowBitsDefault = WindowBitsMax;
        public const int Z_OK = 0;
        public const int Z_STREAM_END = 1;
        public const int Z_NEED_DICT = 2;
        public const int Z_STREAM_ERROR = -2;
        public const int Z_DATA_ERROR = -3;
        public const int Z_BUF_ERROR = -5;
        public const int WorkingBufferSizeDefault = 16384;
        public const int WorkingBufferSizeMin = 1024;
    }
}
