using Brivalin.Quariro.Utils.UI.Dialog;
using Galvefen.Foundation.Message;

namespace Brivalin.Common
{
    /// <summary>
    /// Checks the header of a server reply: "0000" is success, any other code is a message key.
    /// </summary>
    public static class WebServicesHelper
    {
        public const string SUCCESS = "0000";

        public static bool CheckResult(MsgHeader header, bool showMsg)
        {
            if (header != null && header.Code == SUCCESS)
            {
                return true;
            }
            string code = header == null ? null : header.Code;
            string text = code == null ? "no reply" : ResourceUtil.GetValue(code) ?? code;
            LogHelper.Error("Server reply " + code + ": " + text);
            if (showMsg)
            {
                MsgBox.ErrorMsgBox(text);
            }
            return false;
        }
    }
}
