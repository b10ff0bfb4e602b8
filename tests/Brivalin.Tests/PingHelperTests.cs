using System;
using System.IO;
using System.Threading;
using Brivalin.Common;
using Xunit;

namespace Brivalin.Tests
{
    [Collection("LocalEnv")]
    public class PingHelperTests
    {
        // The diagnostics report (pings of the WEB server, system and client facts; the system part
        // needs Windows) is uploaded to the bucket named in the "info" setting, under the day and the user.
        [Fact]
        public void DiagnosticsReportIsUploadedForTheUser()
        {
            string bucket = "own001-test-" + Guid.NewGuid().ToString("N");
            LocalEnv.SystemEnv.PutEnvironment("info", "id|key|" + bucket);
            LocalEnv.PutServerInfo("WEB", new ServerInfo { Host = "localhost" });
            LocalEnv.UserInfo.UserName = "trader1";
            LocalEnv.UserInfo.ServerType = "T";
            PingHelper.PingCount = 1;
            string file = Path.Combine("oss", bucket, DateTime.Now.ToString("yyyyMMdd"), "T_trader1_M.txt");
            try
            {
                PingHelper.QuariroTest();
                for (int i = 0; i < 300 && !File.Exists(file); i++)
                {
                    Thread.Sleep(100);
                }
                Thread.Sleep(200);
                string report = File.ReadAllText(file);
                Assert.Contains("1.网络信息", report);
                Assert.Contains("3.客户端信息", report);
                Assert.Contains("客户端登录用户名:trader1", report);
            }
            finally
            {
                if (Directory.Exists(Path.Combine("oss", bucket)))
                {
                    Directory.Delete(Path.Combine("oss", bucket), true);
                }
            }
        }
    }
}
