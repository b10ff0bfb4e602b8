namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// 提示消息内容处理器
    /// </summary>
    public interface IMsgContentProcesser
    {
        /// <summary>
        /// 处理消息内容
        /// </summary>
        /// <param name="content"></param>
        string ProcessingMsgContent(string content);
    }
}
