using com.adaptiveMQ2.message;
using System.Timers;

namespace Brivalin.Quariro.Utils.Alert
{
	/// <summary>
	/// 功能/描述：提示器/事件提示器
	/// </summary>
	public interface IAlertMessage
	{
		/// <summary>
		/// 处理MQ消息
		/// </summary>
		/// <param name="msg"></param>
		void ProcessingMQMessage(Message msg);
	}
}
