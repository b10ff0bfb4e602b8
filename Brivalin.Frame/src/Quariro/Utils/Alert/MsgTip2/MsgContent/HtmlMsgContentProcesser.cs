using System.Net;
using System.Text.RegularExpressions;

namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// HTML notice content: passed on as it is; NoHTML gives its text (line breaks kept) for plain-text views.
    /// </summary>
    public class HtmlMsgContentProcesser : AbstractMsgContentProcesser
    {
        public static string NoHTML(string html)
        {
            if (html == null)
            {
                return "";
            }
            string s = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h\d)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = WebUtility.HtmlDecode(s);
            return Regex.Replace(s, @" *\n *", "\n").Trim(' ');
        }
    }
}
