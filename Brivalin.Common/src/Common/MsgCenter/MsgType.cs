/*
 * Maps message type codes to a display name in the current UI language. The static constructor
 * fills a table of code-to-name pairs once and fixes a language index. GetType looks the code up
 * and picks the Chinese or English entry of the pair, returning an empty string for an unknown
 * code.
 */
using Brivalin.Quariro.Utils.Public;
using System;
using System.Collections;

namespace Brivalin.Common.MsgCenter
{
    public static class MsgType
    {
        static Hashtable Type = new Hashtable();

        static readonly int LANG;
        static MsgType()
        {
            Type = new Hashtable();
            // Index 0 selects the first (Chinese) entry of each pair and 1 the English one. It is
            // read-only and set once, so a later language change has no effect on the names
            // returned.
            LANG = EnvDef.CurrentLanguageType == Quariro.Utils.Public.Objects.LanguageType.CN ? 0 : 1;

            Type.Add("1", new string[]
            {
                "系统公告",
                "Notice"
            });
            Type.Add("2", new string[]
{
                 "定息提醒",
                 "Fixing Reminder"
});
            Type.Add("I", new string[] {"系统消息","Information" });
            Type.Add("W", new string[] {"系统提醒", "Warning"  });
            Type.Add("E", new string[] { "系统错误" ,"Error"});
        }

        /// <summary>
        /// 根据消息类型Code,返回消息类型中文/英文名
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string GetType(string c)
        {
            if (Type.ContainsKey(c))
            {
                return ((string[])Type[c])[LANG];
            }
            else
                return "";
        }

    }
}
