using System;

namespace Unity.IO.Compression
{
    /// <summary>
    /// Feed input with SetInput, drain with GetDeflateOutput, close with Finish, then dispose.
    /// </summary>
    internal interface IDeflater : IDisposable
    {
        // Feeding the input and output buffers of the deflater.
        bool NeedsInput();
        void SetInput(byte[] inputBuffer, int startIndex, int count);

        // Get the deflate output.
        int GetDeflateOutput(byte[] outputBuffer);

        // Finish compressing.
        bool Finish(byte[] outputBuffer, out int bytesRead);
    }
}
