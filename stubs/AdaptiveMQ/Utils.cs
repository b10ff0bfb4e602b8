// Stand-in for com.adaptiveMQ2.utils.Utils: gzip of UTF-8 text and back.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace com.adaptiveMQ2.utils
{
    public static class Utils
    {
        public static byte[] gzipStr(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }

        public static string ungzipByte(byte[] data)
        {
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
