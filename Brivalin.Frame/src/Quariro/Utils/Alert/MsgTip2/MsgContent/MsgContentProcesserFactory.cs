/*
 * Picks the content processor for a message's content type. TXT and any unmatched value get
 * TxtMsgContentProcesser, which returns content unchanged. XML gets the XSLT-based
 * XmlMsgContentProcesser, and HTML gets HtmlMsgContentProcesser. Each call creates a new instance.
 */
namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// 信息显示内容处理类工程
    /// </summary>
    public class MsgContentProcesserFactory
    {
        #region 私有构造函数
        /// <summary>
        /// 私有构造函数，防止工厂类被继承
        /// </summary>
        private MsgContentProcesserFactory()
        {
        }
        #endregion

        #region 产生工厂方法
        /// <summary>
        /// Never returns null, because the default branch covers every value not listed.
        /// </summary>
        public static IMsgContentProcesser CreateMsgContentProcesser(MsgContentType msgContentType)
        {
            IMsgContentProcesser msgContentProcesser = null;
            switch (msgContentType)
            {
                case MsgContentType.TXT:
                    {
                        msgContentProcesser = new TxtMsgContentProcesser();
                        break;
                    }
                case MsgContentType.XML:
                    {
                        msgContentProcesser = new XmlMsgContentProcesser();
                        break;
                    }
                case MsgContentType.HTML:
                    {
                        msgContentProcesser = new HtmlMsgContentProcesser();
                        break;
                    }
                default:
                    {
                        msgContentProcesser = new TxtMsgContentProcesser();
                        break;
                    }
            }
            return msgContentProcesser;
        }
        #endregion
    }
}
