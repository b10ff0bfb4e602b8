using Brivalin.Common.UI.ManualBatch.Model;
using Brivalin.Common.UI.ManualBatch.MessageProcessor;
using com.adaptiveMQ2.message;
using Galvefen.Message;
using Xunit;

namespace Brivalin.Tests
{
    public class CMTMFormTests
    {
        static Message BatchMessage(string fields)
        {
            var record = new MessageRecord();
            record.setString(3, fields.Replace('|', GALVEFENFeedMessage.AniSeparator));
            return new Message { Destination = "YM.BATCH.LOG.EOD", MessageBody = record };
        }

        // C16: the batch monitor takes the flow id of the first BeginExecute message of its batch as
        // the revaluation id; messages of another batch are dropped.
        [Fact]
        public void FirstBeginExecuteOfTheBatchSetsTheRevaluationId()
        {
            // (Not disposed: under Mono, CMTMForm's Disposed handler calling Dispose again recurses.)
            var form = new CMTMForm { ServerName = "EOD" };
            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=OTHER|SERVICEFLOWID=X9"));
            Assert.Equal("", form.RevaluationId);

            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=EOD|SERVICEFLOWID=F1"));
            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=EOD|SERVICEFLOWID=F2"));
            form.ProcessMessage(BatchMessage("CODE=8106|SERVICENAME=EOD|SERVICEFLOWID=F1|MESSAGE=EUR/USD done"));
            Assert.Equal("F1", form.RevaluationId);
            Assert.Equal("F1", CMTM.RevaluationId);
            form.RevaluationId = "";
        }
    }
}
