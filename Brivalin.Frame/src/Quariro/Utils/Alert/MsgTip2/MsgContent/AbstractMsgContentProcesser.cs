namespace Brivalin.Quariro.Utils.Alert.MsgTip2.MsgContent
{
    /// <summary>
    /// IMsgContentProcesser实现类，消息展示内容的处理类抽象类
    /// 定义基本实现方法，或调用扩展方法
    /// </summary>
    public abstract class AbstractMsgContentProcesser : IMsgContentProcesser
    {
        #region 消息内容处理实现
        /// <summary>
        /// 默认实现， 直接返回原数据
        /// </summary>
        /// <param name="content">源数据</param>
        /// <returns>处理后的数据</returns>
        public virtual string ProcessingMsgContent(string content)
        {
            // Returns the input unchanged, null included; subclasses override to reformat.
            return content;
        }
        #endregion
    }
}
