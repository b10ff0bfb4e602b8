/*
 * Provides JSON helpers on Newtonsoft.Json and a DES cipher that turns text into an uppercase hex
 * string and back. Encrypt takes the MD5 hex hash of the key string and uses its first eight
 * characters as both the key and the IV. It encrypts the text's bytes in the system default
 * encoding and hex-encodes the result. Decrypt reverses each step, so both sides must use the same
 * key string and the same default encoding.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace Brivalin.Common.Utils
{
    public class JsonUtils
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeObject<T>(string msg)
        {
            // Null or empty text, and the exact string "[]", return default(T) without calling the
            // serializer; "[ ]" with spacing still goes to the serializer.
            if (string.IsNullOrEmpty(msg) || "[]".Equals(msg))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(msg);
        }
    }

    public class MdtDESEncrypt
    {
        public MdtDESEncrypt()
        {
        }

        public static String Encrypt(String Text)
        {
            return Encrypt(Text, "YOUR_DES_KEY");
        }

        public static String Encrypt(String Text, String sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] inputByteArray;
            inputByteArray = System.Text.Encoding.Default.GetBytes(Text);
            // Key and IV come from the same eight ASCII characters, so the same text under the
            // same key always gives the same output.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block; without it the end of the text would
            // be missing from ms.
            cs.FlushFinalBlock();
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits, so the output is twice the
                // ciphertext length, which is a multiple of 8 bytes.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        public static String Decrypt(String Text)
        {
            return Decrypt(Text, "YOUR_DES_KEY");
        }

        public static String Decrypt(String Text, String sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            int len;
            // Two hex characters per byte. An odd trailing character is dropped, and a non-hex
            // pair makes Convert.ToInt32 throw.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x, i;
            for (x = 0; x < len; x++)
            {
                i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
    }
}
