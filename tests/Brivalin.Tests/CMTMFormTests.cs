using Brivalin.Common.UI.ManualBatch.Model;
using Brivalin.Common.UI.ManualBatch.MessageProcessor;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Foundation.Condition;
using Galvefen.Model.DataManager.StaticData;
using TradingServer;
using com.adaptiveMQ2.message;
using Galvefen.Message;
using Xunit;

namespace Brivalin.Tests
{
    // CMTMForm reading its batch control row from the trading server stand-in, writing it first when there is none.
    [Collection("LocalEnv")]
    public class CMTMFormTests
    {
        [Fact]
        public void MissingControlRowIsWrittenThenRead()
        {
            LocalParams.LOCATION_PARAM = "SH";
            CMTMForm form = new CMTMForm { IServicebatchDALServer = new ServicebatchDALServer(), ServerName = "REVAL" };
            form.getServiceBatch();
            Assert.Equal("REVAL", form.ServiceBatch.Servicename);
            Assert.Equal("MANUAL_BATCH", form.ServiceBatch.Processname);
            Condition condition = new Condition();
            condition.AndCondition("Servicename", "REVAL");
            Assert.Single(new ServicebatchDALServer().Select(condition).Body);
        }

        static Message BatchMessage(string fields)
        {
            var record = new MessageRecord();
            record.setString(3, fields.Replace('|', GALVEFENFeedMessage.AniSeparator));
            return new Message { Destination = "YM.BATCH.LOG.EOD", MessageBody = record };
        }

        // The monitor takes the flow id of the first BeginExecute message of its batch as the
        // revaluation id; messages of another batch are dropped.
        [Fact]
        public void FirstBeginExecuteOfTheBatchSetsTheRevaluationId()
        {
            var form = new CMTMForm { ServerName = "EOD" };
            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=OTHER|SERVICEFLOWID=X9"));
            Assert.Equal("", form.RevaluationId);

            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=EOD|SERVICEFLOWID=F1"));
            form.ProcessMessage(BatchMessage("CODE=8000|SERVICENAME=EOD|SERVICEFLOWID=F2"));
            form.ProcessMessage(BatchMessage("CODE=8106|SERVICENAME=EOD|SERVICEFLOWID=F1|MESSAGE=EUR/USD done"));
            Assert.Equal("F1", form.RevaluationId);
            Assert.Equal("F1", CMTM.RevaluationId);

            // Its Disposed handler clears the id and disposes the form again, which is ignored.
            form.Dispose();
            Assert.Equal("", CMTM.RevaluationId);
        }
    }
}
