namespace Brivalin.MQIII
{
    /// <summary>
    /// Holds the client's message-queue service for the shell; Brivalin.Frame's LoginHandler stops it at logout.
    /// </summary>
    public class MQIIIManager
    {
        private static readonly MQIIIManager _instance = new MQIIIManager();

        public static MQIIIManager Instance
        {
            get { return _instance; }
        }

        public void Stop()
        {
            Brivalin.MQ.MQManager.Close();
        }
    }
}
