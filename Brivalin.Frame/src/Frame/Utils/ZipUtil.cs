/*
 * Converts text to compact storage text and back; UnzipFromBase64 reverses ZipToBase64, so a round
 * trip returns the original string.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// Compressed text of saved layouts and user configs: UTF-8, gzip, base64.
    /// </summary>
    public class ZipUtil
    {
        public static string ZipToBase64(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (MemoryStream ms = new MemoryStream())
            {
                // The gzip stream is closed before ToArray so that its final block and trailer
                // reach the MemoryStream; ToArray still works on a closed MemoryStream.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string UnzipFromBase64(string base64)
        {
            // Input that is not base64, or not gzip, throws; FavViewModel.Open is one caller that
            // catches and logs this.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
