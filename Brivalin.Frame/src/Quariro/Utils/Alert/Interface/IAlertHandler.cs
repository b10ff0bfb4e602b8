namespace Brivalin.Quariro.Utils.Alert.Interface
{
    /// <summary>
    /// 告警处理器接口
    /// </summary>
    public interface IAlertHandler
    {
        /// <summary>
        /// 订阅主题
        /// </summary>
        /// <param name="topic"></param>
        void Subscribe(string topic);
        /// <summary>
        /// 取消订阅主题
        /// </summary>
        /// <param name="topic"></param>
        void UnSubscribe(string topic);
    }
}
