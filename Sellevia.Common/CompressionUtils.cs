/*
 * Byte-array extension methods that gzip-compress, decompress and detect gzip data, all in memory
 * through MemoryStream and GZipStream.
 */
using System.IO;
using System.IO.Compression;

namespace Sellevia.Common {
    public static class CompressionUtils {
        public static byte[] Compress(this byte[] uncompressed) {
            using (var compressedStream = new MemoryStream()) {
                // The GZipStream must be disposed before ToArray, because disposing writes its
                // final block and trailer; reading any earlier would yield truncated data.
                using (var gzip = new GZipStream(compressedStream, CompressionMode.Compress)) {
                    gzip.Write(uncompressed, 0, uncompressed.Length);
                }

                return compressedStream.ToArray();
            }
        }

        public static byte[] Decompress(this byte[] compressed) {
            using (var decompressedStream = new MemoryStream()) {
                using (var compressedStream = new MemoryStream(compressed)) {
                    using (var gzip = new GZipStream(compressedStream, CompressionMode.Decompress)) {
                        gzip.CopyTo(decompressedStream);
                    }
                }

                return decompressedStream.ToArray();
            }
        }

        public static bool IsCompressed(this byte[] data) {
            // These two bytes are the fixed gzip header signature, so anything Compress returns
            // passes this test. Arrays shorter than two bytes return false.
            const byte compressedBytesMarker0 = 31;
            const byte compressedBytesMarker1 = 139;
            return data.Length > 1 && data[0] == compressedBytesMarker0 && data[1] == compressedBytesMarker1;
        }
    }
}
