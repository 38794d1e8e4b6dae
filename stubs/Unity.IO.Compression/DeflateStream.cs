// Stands in for Unity.IO.Compression.DeflateStream (a third-party source plugin whose code is not
// here; src/Unity/IO/Compression holds only its constants and interfaces). Raw DEFLATE (RFC 1951,
// no zlib or gzip header), handed on to System.IO.Compression.DeflateStream.
using System;
using System.IO;

namespace Unity.IO.Compression
{
    public class DeflateStream : Stream
    {
        private readonly System.IO.Compression.DeflateStream _inner;

        public DeflateStream(Stream stream, CompressionMode mode)
            : this(stream, mode, false)
        {
        }

        public DeflateStream(Stream stream, CompressionMode mode, bool leaveOpen)
        {
            _inner = new System.IO.Compression.DeflateStream(stream,
                mode == CompressionMode.Compress ? System.IO.Compression.CompressionMode.Compress : System.IO.Compression.CompressionMode.Decompress,
                leaveOpen);
        }

        public Stream BaseStream { get { return _inner.BaseStream; } }

        public override bool CanRead { get { return _inner.CanRead; } }
        public override bool CanWrite { get { return _inner.CanWrite; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        public override int Read(byte[] array, int offset, int count) { return _inner.Read(array, offset, count); }
        public override void Write(byte[] array, int offset, int count) { _inner.Write(array, offset, count); }
        public override void Flush() { _inner.Flush(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
