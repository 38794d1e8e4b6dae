// Stands in for Unity.IO.Compression.InputBuffer (a third-party source plugin whose code is not
// here). Only named by the IFileFormatReader fragment in src/Unity/IO/Compression; nothing calls it,
// so it holds nothing (DeflateStream.cs does the inflating through System.IO.Compression).
namespace Unity.IO.Compression
{
    internal sealed class InputBuffer
    {
    }
}
