/*
 * Hands an information dialog with the message's English and Chinese captions to ThreadPoolHelper
 * as a work item instead of showing it directly.
 */
namespace Brivalin.Frame.Utils {
    using Brivalin.Quariro.Utils.Public.Objects;
    using Brivalin.Quariro.Utils.UI.Dialog;
    using Galvefen.Foundation.Utils;

    /// <summary>
    /// 消息通知工具类
    /// </summary>
    public class MessageUtil {
        /// <summary>
        /// 消息推送
        /// </summary>
        /// <param name="msg"></param>
        public static void sendMessage(LanguageObject msg) {
            ThreadPoolHelper.QueueUserWorkItem(delegate {
                MsgBox.InfoMsgBox("提示",msg.ENCaption,msg.CNCaption);
            });
        }
    }
}
