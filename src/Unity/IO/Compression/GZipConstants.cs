/*
 * Holds gzip header constants and the modulus used for the stored length.
 */
using Unity.IO.Compression;

namespace Unity.IO.Compression
{

    internal static class GZipConstants
    {
        internal const int CompressionLevel_3 = 3;
        internal const int CompressionLevel_10 = 10;

        /// <summary>
        /// The gzip trailer stores the input length modulo 2^32, so a 5 GiB input records 1 GiB.
        /// </summary>
        internal const long FileLengthModulo = 0x100000000;

        // Key extra flags in GZip archives
        internal const byte
            ID1 = 0x1F,
            ID2 = 0x8B,
            Deflate = 8,
            Xfl_FastestAlgorithm = 4,
            Xfl_MaxCompressionSlowestAlgorithm = 2;
        /// <summary>
        /// ID1, ID2, the method, the flags and a four-byte time fill offsets 0 to 7, so XFL is at
        /// byte 8.
        /// </summary>
        internal const int Xfl_HeaderPos = 8;
    }
}
