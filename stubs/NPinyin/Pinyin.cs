// Stand-in for NPinyin.Pinyin: Chinese characters to pinyin and initials, from the table that ships with it
// (PinyinTable.txt); characters it does not know pass through unchanged.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        private static readonly Dictionary<char, string> Table = Load();

        private static Dictionary<char, string> Load()
        {
            Dictionary<char, string> table = new Dictionary<char, string>();
            using (Stream stream = typeof(Pinyin).Assembly.GetManifestResourceStream("NPinyin.PinyinTable.txt"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    if (line.StartsWith("#") || parts.Length != 2)
                    {
                        continue;
                    }
                    foreach (char c in parts[1])
                    {
                        table[c] = parts[0];
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Pinyin of each known character, syllables separated by a space, e.g. "外汇ABC" gives "wai hui ABC".
        /// </summary>
        public static string GetPinyin(string text)
        {
            StringBuilder sb = new StringBuilder();
            bool afterSyllable = false;
            foreach (char c in text)
            {
                string syllable;
                bool known = Table.TryGetValue(c, out syllable);
                if (sb.Length > 0 && (known || afterSyllable))
                {
                    sb.Append(' ');
                }
                sb.Append(known ? syllable : c.ToString());
                afterSyllable = known;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Upper-case first letter of each known character of text, which is in the given encoding.
        /// </summary>
        public static string GetInitials(string text, Encoding encoding)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in ConvertEncoding(text, encoding, Encoding.UTF8))
            {
                string syllable;
                sb.Append(Table.TryGetValue(c, out syllable) ? char.ToUpperInvariant(syllable[0]) : c);
            }
            return sb.ToString();
        }

        public static string ConvertEncoding(string text, Encoding srcEncoding, Encoding dstEncoding)
        {
            byte[] bytes = Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(text));
            return dstEncoding.GetString(bytes);
        }
    }
}
