using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Announce;
using Brivalin.Common.Core;
using Galvefen.Model.DataManager.StaticData;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // The announcements as control/Objects.xml wires them after login (choice lists, cache, handler), over the
    // trading server stand-in's announcement and admin services.
    [Collection("LocalEnv")]
    public class AnnouncementCacheTests
    {
        [Fact]
        public void LoadsTheAnnouncementsInForceWithTheUsersReadMarksAndMarksOneRead()
        {
            using (new AfterLogin())
            {
                AnnouncementCache cache = SpringHelper.GetObject<AnnouncementCache>("IAnnouncementCache");
                Assert.Equal(new[] { 1001m, 1002m }, cache.GetAll().Select(a => a.AnnouncementId).OrderBy(i => i).ToArray());
                // 1002 is marked read on the server
                Assert.Equal(1, cache.GetSize());
                // the roles come from the YM_MEM_INS_TYPE choice list
                Assert.Equal("Bank", cache.GetRoleMap().GetT2("B"));

                Assert.True(cache.UpdateisRead(cache.GetAll().Single(a => a.AnnouncementId == 1001m)));
                Assert.Equal(0, cache.GetSize());
                Assert.Single(cache.SelectYmMarkAsReadAnns(1001m));

                // a push of an announcement the cache already holds adds nothing
                cache.GetAnnouncement(cache.GetAll().Single(a => a.AnnouncementId == 1002m));
                Assert.Equal(2, cache.GetAll().Count);
            }
        }

        [Fact]
        public void PushedAnnouncementReachesTheHandlerAndTheCache()
        {
            using (new AfterLogin())
            {
                IAnnouncementCache cache = SpringHelper.GetObject<IAnnouncementCache>("IAnnouncementCache");
                AnnounceHandler handler = SpringHelper.GetObject<AnnounceHandler>("IAnnounceHandler");
                List<YmAnnouncement> received = new List<YmAnnouncement>();
                handler.AdminData += a => { lock (received) received.Add(a); };
                int unread = cache.GetSize();
                // unloaded and loaded again, as at a new login, the handler takes each push once
                handler.UnLoad();
                handler.Load();

                AdminSvrDALServer.Announce("YM.A.SH", new YmAnnouncement { AnnouncementId = 2001m, TerminalType = "9", ExpiryDate = "20991231" });
                Assert.NotNull(RNHandlerServerTests.Wait.For(() => { lock (received) return received.FirstOrDefault(); }));
                Assert.Equal(2001m, received[0].AnnouncementId);
                Assert.NotNull(RNHandlerServerTests.Wait.For(() => cache.GetSize() == unread + 1 ? "added" : null));
                AdminSvrDALServer.Announce("YM.A.SH", new YmAnnouncement { AnnouncementId = 2002m, TerminalType = "9", ExpiryDate = "20991231" });
                Assert.NotNull(RNHandlerServerTests.Wait.For(() => { lock (received) return received.Find(a => a.AnnouncementId == 2002m); }));
                lock (received) Assert.Equal(new[] { 2001m, 2002m }, received.Select(a => a.AnnouncementId).ToArray());
            }
        }
    }
}
