/*
 * Declares a writer that supplies header bytes and footer bytes, and is updated with each block of
 * bytes read.
 */
namespace Unity.IO.Compression
{
    internal interface IFileFormatWriter
    {
        byte[] GetHeader();
        void UpdateWithBytesRead(byte[] buffer, int offset, int bytesToCopy);
        byte[] GetFooter();
    }
}
