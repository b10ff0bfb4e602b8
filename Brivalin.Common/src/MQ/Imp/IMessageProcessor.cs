using com.adaptiveMQ2.message;

namespace Brivalin.MQ.Imp
{
    /// <summary>
    /// 消息处理器: receives the messages of the topics it is subscribed to, and the manager's events.
    /// </summary>
    public interface IMessageProcessor
    {
        void ProcessMessage(Message msg);

        void OnEvent(int nCode);
    }
}
