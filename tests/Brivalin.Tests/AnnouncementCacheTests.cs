using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Announce;
using Brivalin.Common.Data;
using Galvefen.Model.Common;
using Galvefen.Model.DataManager.StaticData;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C6: AnnouncementCache and AnnounceHandler over the trading server stand-in's announcement and admin services.
    [Collection("LocalEnv")]
    public class AnnouncementCacheTests
    {
        private class NoChoices : IAdbChoices
        {
            public void Load()
            {
            }

            public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
            {
                return null;
            }

            public void Clear()
            {
            }
        }

        private static AnnouncementCache Cache()
        {
            LocalEnv.UserInfo.UserName = "trader1";
            LocalEnv.UserInfo.AccountType = "B";
            LocalEnv.UserInfo.GALVEFENGroupType = "B";
            LocalEnv.UserInfo.BranchName = "SH1";
            return new AnnouncementCache
            {
                IYmAnnouncementDALServer = new YmAnnouncementDALServer(),
                IYmMarkAsReadAnnDALServer = new YmMarkAsReadAnnDALServer(),
                IAdbChoices = new NoChoices()
            };
        }

        [Fact]
        public void LoadsTheAnnouncementsInForceAndMarksThemRead()
        {
            AnnouncementCache cache = Cache();
            cache.Load();
            Assert.Equal(new[] { 1001m, 1002m }, cache.GetAll().Select(a => a.AnnouncementId).OrderBy(i => i).ToArray());
            Assert.Equal(2, cache.GetSize());

            Assert.True(cache.UpdateisRead(cache.GetAll().Single(a => a.AnnouncementId == 1001m)));
            Assert.Equal(1, cache.GetSize());
            Assert.Single(cache.SelectYmMarkAsReadAnns(1001m));
        }

        [Fact]
        public void PushedAnnouncementReachesTheHandlerAndTheCache()
        {
            AnnouncementCache cache = Cache();
            AnnounceHandler handler = new AnnounceHandler { IAdminSvrDALServer = new AdminSvrDALServer(), IAnnouncementCache = cache };
            List<YmAnnouncement> received = new List<YmAnnouncement>();
            handler.AdminData += a => { lock (received) received.Add(a); };
            handler.Load();

            AdminSvrDALServer.Announce("YM.A.SH1", new YmAnnouncement { AnnouncementId = 2001m, TerminalType = "9", ExpiryDate = "20991231" });
            Assert.NotNull(RNHandlerTests.Wait.For(() => { lock (received) return received.FirstOrDefault(); }));
            Assert.Equal(2001m, received[0].AnnouncementId);
            Assert.NotNull(RNHandlerTests.Wait.For(() => cache.GetSize() == 1 ? "added" : null));
            handler.UnLoad();
        }
    }
}
