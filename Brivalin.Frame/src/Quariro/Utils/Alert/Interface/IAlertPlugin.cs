using com.adaptiveMQ2.message;

namespace Brivalin.Quariro.Utils.Alert.Interface
{
    /// <summary>
    /// 告警插件接口
    /// </summary>
    public interface IAlertPlugin
    {
        /// <summary>
        /// 添加主题管理专家
        /// </summary>
        /// <param name="_TopicManager"></param>
        void Add(ITopicManager _TopicManager);
        /// <summary>
        /// 处理告警信息
        /// </summary>
        /// <param name="msg"></param>
        void ProcessingMQMessage(Message msg);
    }
}
