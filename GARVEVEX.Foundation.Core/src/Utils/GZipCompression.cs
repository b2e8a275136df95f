/*
 * Compresses UTF-8 text with GZip into bytes or Base64 text, and reverses the process. Compress
 * calls CompressToBytes and then Base64-encodes the result. The string overload of Decompress
 * Base64-decodes its input into a memory stream and hands it to the stream overload, which
 * inflates the data and decodes it as UTF-8. Null or empty input stops early at each stage:
 * compressing yields an empty array or "", decompressing a string returns it unchanged, and a null
 * stream yields null.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class GZipCompression
    {
        public static byte[] CompressToBytes(string uncompressedString)
        {
            if (!string.IsNullOrEmpty(uncompressedString))
            {
                using (var originalFileStream = new MemoryStream(Encoding.UTF8.GetBytes(uncompressedString)))
                {
                    using (var compressedFileStream = new MemoryStream())
                    {
                        // leaveOpen is true so compressedFileStream stays usable after the
                        // GZipStream is disposed. Disposing the GZipStream writes the final GZip
                        // block, so ToArray must run after this using block ends.
                        using (var compressionStream = new GZipStream(compressedFileStream, CompressionLevel.Fastest, true))
                        {
                            originalFileStream.CopyTo(compressionStream);
                        }
                        return compressedFileStream.ToArray();
                    }
                }
            }
            else
            {
                // This is an empty array rather than null, and Compress turns it into "".
                return new byte[0];
            }
        }

        public static string Compress(string uncompressedString)
        {
            var byteArray = CompressToBytes(uncompressedString);
            if (byteArray != null && byteArray.Length > 0)
            {
                return Convert.ToBase64String(byteArray);
            }
            else
            {
                return "";
            }
        }

        public static string Decompress(Stream compressedStream)
        {
            if (compressedStream != null)
            {
                byte[] decompressedBytes = null;

                // No leaveOpen is given, so disposing this GZipStream also disposes the caller's
                // stream.
                using (var compressionStream = new GZipStream(compressedStream, CompressionMode.Decompress))
                {
                    using (var memStream = new MemoryStream())
                    {
                        compressionStream.CopyTo(memStream);
                        decompressedBytes = memStream.ToArray();
                    }
                }
                return Encoding.UTF8.GetString(decompressedBytes);
            }
            else
            {
                return null;
            }
        }

        public static string Decompress(string compressedString)
        {
            if (string.IsNullOrEmpty(compressedString))
            {
                return compressedString;
            }
            // Throws FormatException when the text is not valid Base64.
            var bytes = Convert.FromBase64String(compressedString);
            using (var stream = new MemoryStream(bytes))
            {
                return Decompress(stream);
            }
        }

    }
}
