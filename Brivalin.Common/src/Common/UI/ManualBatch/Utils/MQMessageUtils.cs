using com.adaptiveMQ2.message;
using Brivalin.Common.UI.ManualBatch.Model;
using Galvefen.Message;

namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>
    /// Reads a batch message off MQ: field 3 of the record is a feed message (ANI form) with CODE,
    /// SERVICEFLOWID, SERVICENAME and MESSAGE; messages of another batch than ServerName give null.
    /// </summary>
    public class MQMessageUtils
    {
        public string ServerName { get; set; }

        /// <summary>
        /// The feed message (ANI form) in field 3 of the message's record; null when there is none.
        /// </summary>
        public static GALVEFENFeedMessage ReadFeed(Message msg)
        {
            MessageRecord record = msg == null ? null : msg.MessageBody as MessageRecord;
            string text = record == null ? null : record.getString((short)3);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            GALVEFENFeedMessage feed = new GALVEFENFeedMessage();
            feed.FromAniString(text);
            return feed;
        }

        public CMTM GetMessage(Message msg)
        {
            GALVEFENFeedMessage feed = ReadFeed(msg);
            if (feed == null)
            {
                return null;
            }
            string code = feed.GetField("CODE").GetFieldValue();
            string server = feed.GetField("SERVICENAME").GetFieldValue();
            if (code == null || (!string.IsNullOrEmpty(ServerName) && server != null && server != ServerName))
            {
                return null;
            }
            return new CMTM
            {
                Code = code,
                ServiceFlowID = feed.GetField("SERVICEFLOWID").GetFieldValue(),
                Message = feed.GetField("MESSAGE").GetFieldValue()
            };
        }
    }
}
