namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// 消息正文格式
    /// </summary>
    public enum MsgContentType
    {
        /// <summary>
        /// 文本
        /// </summary>
        TXT,
        /// <summary>
        /// XML文档
        /// </summary>
        XML,
        /// <summary>
        /// HTML
        /// </summary>
        HTML
    }
}
