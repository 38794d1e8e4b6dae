/*
 * Values 0, 1 and 2 match the two-bit block type field of the deflate format.
 */
namespace Unity.IO.Compression
{
    enum BlockType
    {
        Uncompressed = 0,
        Static = 1, 
        Dynamic = 2 
    }

}
