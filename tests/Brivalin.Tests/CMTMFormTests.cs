using Brivalin.Common.UI.ManualBatch.MessageProcessor;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Foundation.Condition;
using Galvefen.Model.DataManager.StaticData;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C16: CMTMForm reading its batch control row from the trading server stand-in, writing it first when there is none.
    [Collection("LocalEnv")]
    public class CMTMFormTests
    {
        [Fact]
        public void MissingControlRowIsWrittenThenRead()
        {
            LocalParams.LOCATION_PARAM = "SH";
            // not disposed: its Disposed handler disposes it again, which recurses under Mono
            CMTMForm form = new CMTMForm { IServicebatchDALServer = new ServicebatchDALServer(), ServerName = "REVAL" };
            form.getServiceBatch();
            Assert.Equal("REVAL", form.ServiceBatch.Servicename);
            Assert.Equal("MANUAL_BATCH", form.ServiceBatch.Processname);
            Condition condition = new Condition();
            condition.AndCondition("Servicename", "REVAL");
            Assert.Single(new ServicebatchDALServer().Select(condition).Body);
        }
    }
}
