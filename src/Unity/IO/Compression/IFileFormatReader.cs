namespace Unity.IO.Compression
{
    /// <summary>
    /// Header is read before any data, UpdateWithBytesRead runs per decompressed chunk, and
    /// ReadFooter and Validate run at the end.
    /// </summary>
    internal interface IFileFormatReader
    {
        // Reads & validates the header from the provided input buffer.
        // Returns 'true' if magic # is detected; 'false' if more input is needed.
        bool ReadHeader(InputBuffer input);

        // Returns true if more input is needed
        bool ReadFooter(InputBuffer input);

        // Updates running CRC of bytes that have been read and decompressed.
        void UpdateWithBytesRead(byte[] buffer, int offset, int bytesToCopy);

        // Validates GZip headers at end of input stream.
        void Validate();
    }
}
