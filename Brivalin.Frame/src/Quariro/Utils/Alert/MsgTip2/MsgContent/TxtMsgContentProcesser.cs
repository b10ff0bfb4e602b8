/*
 * Plain-text processor that keeps the inherited pass-through behavior and returns content
 * unchanged.
 */
namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// 消息展示内容的处理类
    /// </summary>
    public class TxtMsgContentProcesser : AbstractMsgContentProcesser
    {
        public TxtMsgContentProcesser()
        {
        }
    }
}
