/*
 * Compresses and decompresses byte arrays in memory with the Unity.IO.Compression DeflateStream.
 * The Compress methods write the input through a DeflateStream into a MemoryStream. The Decompress
 * methods wrap the input in a MemoryStream, read it back through a DeflateStream and pump the
 * output with the CopyTo extension below. One variant of each pair returns a byte array and the
 * other a MemoryStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORTEVIO.Byte;

namespace TORTEVIO.Compress
{
    public static class Act
    {
        /// <summary>
        ///  https://stackoverflow.com/questions/49845199/unity-c-sharp-missing-system-compression-decompressionfilestream
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <param name="length"></param>
        public static void CopyTo(this System.IO.Stream input, System.IO.Stream output, long length)
        {
            // The chunk size is the length argument, and the loop runs until Read returns 0.
            // Decompress passes the compressed length, so 100 compressed bytes are copied 100
            // bytes at a time. A length of 0 gives a zero-length buffer, so nothing is copied.
            byte[] buffer = new byte[length];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }

        }

        public static byte[] Compress(byte[] buffer)
        {
            byte[] gzBuffer;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                using (var zip = new global::Unity.IO.Compression.DeflateStream(ms, global::Unity.IO.Compression.CompressionMode.Compress))
                {
                    zip.Write(buffer, 0, buffer.Length);
                }

                // Disposing the DeflateStream at the end of the inner using flushes its last
                // compressed bytes into ms, so ToArray has to come after that block.
                gzBuffer = ms.ToArray();
            }

            return gzBuffer;
        }

        public static System.IO.MemoryStream CompressResultMemoryStream(byte[] buffer)
        {
            byte[] gzBuffer;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            using (var zip = new global::Unity.IO.Compression.DeflateStream(ms, global::Unity.IO.Compression.CompressionMode.Compress))
            {
                zip.Write(buffer, 0, buffer.Length);
            }

            // ms was handed to the DeflateStream, whose disposal may close it. ToArray still works
            // on a closed MemoryStream, and the bytes are written into a fresh stream whose
            // position is left at the end, so a reader must seek to 0 first.
            gzBuffer = ms.ToArray();
            ms = new System.IO.MemoryStream();
            ms.Write(gzBuffer, 0, gzBuffer.Length);

            return ms;
        }

        public static byte[] Decompress(byte[] buffer)
        {
            var memStreamOut = new System.IO.MemoryStream();
            using (var memStreamIn = new System.IO.MemoryStream(buffer))
            using (var zip = new global::Unity.IO.Compression.DeflateStream(memStreamIn, global::Unity.IO.Compression.CompressionMode.Decompress))
            {
                Act.CopyTo(zip, memStreamOut, buffer.Length);
            }

            var result = memStreamOut.ToArray();
            memStreamOut.Dispose();

            return result;
        }


        public static System.IO.MemoryStream DecompressResultMemoryStream(byte[] buffer)
        {
            var memStreamOut = new System.IO.MemoryStream();
            using (var memStreamIn = new System.IO.MemoryStream(buffer))
            using (var zip = new global::Unity.IO.Compression.DeflateStream(memStreamIn, global::Unity.IO.Compression.CompressionMode.Decompress))
            {
                Act.CopyTo(zip, memStreamOut, buffer.Length);
            }

            // Returned with its position at the end of the data, as in CompressResultMemoryStream.
            return memStreamOut;
        }


    }
}
