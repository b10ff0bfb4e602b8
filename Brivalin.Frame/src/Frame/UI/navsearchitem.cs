/*
 * Turns one navigation entry into four searchable keys: its Chinese view name as full pinyin with
 * spaces removed, its lowercase pinyin initials, the Chinese name itself and its lowercased
 * English view name. Every key item carries the source object as Data and its DisplayName as Name,
 * so a match on any key leads back to the same entry. The two Parse overloads run identical steps
 * and differ only in the input type, and each conversion is echoed to the console.
 */
using System.Collections.Generic;
using System.Text;
using Brivalin.Frame.Language;
using NPinyin;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// One key per instance; several instances share the same Data and Name.
    /// </summary>
    public class NavSearchItem
    {
        public string Key { get; set; }
        public object Data { get; set; }
        public string Name { get; set; }

        public static List<NavSearchItem> Parse(LanguageObjectNew obj)
        {
            List<NavSearchItem> ret = new List<NavSearchItem>();

            //处理拼音
            NavSearchItem pinyin = new NavSearchItem();
            // Spaces between syllables are removed, so a result such as "zhong guo" becomes
            // "zhongguo".
            pinyin.Key = Pinyin.GetPinyin(obj.ViewNameCN);
            pinyin.Key = pinyin.Key.Replace(" ", "");
            System.Console.WriteLine("to pinyin: " + obj.ViewNameCN + "->" + pinyin.Key);
            ret.Add(pinyin);

            //处理拼音头字母
            string convert = Pinyin.ConvertEncoding(obj.ViewNameCN, Encoding.UTF8, gb2312);
            NavSearchItem cap = new NavSearchItem();
            cap.Key = Pinyin.GetInitials(convert, gb2312);
            cap.Key = cap.Key.ToLower();
            System.Console.WriteLine("to cap: " + obj.ViewNameCN + "->" + cap.Key);
            ret.Add(cap);

            //处理中文
            NavSearchItem ch = new NavSearchItem();
            ch.Key = obj.ViewNameCN;
            System.Console.WriteLine("to cn: " + obj.ViewNameCN + "->" + ch.Key);
            ret.Add(ch);

            //处理英文
            NavSearchItem en = new NavSearchItem();
            en.Key = obj.ViewName;
            en.Key = en.Key.ToLower();
            System.Console.WriteLine("to en: " + obj.ViewName + "->" + en.Key);
            ret.Add(en);

            // Data and Name are set after all four keys exist, so each item points at the same
            // object.
            foreach (var item in ret)
            {
                item.Data = obj;
                item.Name = obj.DisplayName;
            }

            return ret;
        }

        /// <summary>
        /// Same four keys and same order as the LanguageObjectNew overload above.
        /// </summary>
        public static List<NavSearchItem> Parse(LanguageObject obj)
        {
            List<NavSearchItem> ret = new List<NavSearchItem>();

            //处理拼音
            NavSearchItem pinyin = new NavSearchItem();
            pinyin.Key = Pinyin.GetPinyin(obj.ViewNameCN);
            pinyin.Key = pinyin.Key.Replace(" ", "");
            System.Console.WriteLine("to pinyin: " + obj.ViewNameCN + "->" + pinyin.Key);
            ret.Add(pinyin);

            //处理拼音头字母
            string convert = Pinyin.ConvertEncoding(obj.ViewNameCN, Encoding.UTF8, gb2312);
            NavSearchItem cap = new NavSearchItem();
            cap.Key = Pinyin.GetInitials(convert, gb2312);
            cap.Key = cap.Key.ToLower();
            System.Console.WriteLine("to cap: " + obj.ViewNameCN + "->" + cap.Key);
            ret.Add(cap);

            //处理中文
            NavSearchItem ch = new NavSearchItem();
            ch.Key = obj.ViewNameCN;
            System.Console.WriteLine("to cn: " + obj.ViewNameCN + "->" + ch.Key);
            ret.Add(ch);

            //处理英文
            NavSearchItem en = new NavSearchItem();
            en.Key = obj.ViewName;
            en.Key = en.Key.ToLower();
            System.Console.WriteLine("to en: " + obj.ViewName + "->" + en.Key);
            ret.Add(en);

            foreach (var item in ret)
            {
                item.Data = obj;
                item.Name = obj.DisplayName;
            }

            return ret;
        }

        /// <summary>
        /// Shared by both Parse overloads and created once, when the type is first used.
        /// </summary>
        static Encoding gb2312 = Encoding.GetEncoding("GB2312");
    }
}
