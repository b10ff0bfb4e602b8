using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Announce;
using Brivalin.Common.Data;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.Common;
using Galvefen.Model.DataManager.StaticData;
using Xunit;

namespace Brivalin.Tests
{
    [Collection("LocalEnv")]
    public class AnnouncementCacheTests
    {
        class AnnouncementDal : IYmAnnouncementDALServer
        {
            public List<YmAnnouncement> Rows = new List<YmAnnouncement>
            {
                new YmAnnouncement { AnnouncementId = 1, TerminalType = "1" },
                new YmAnnouncement { AnnouncementId = 2, TerminalType = "1" },
                new YmAnnouncement { AnnouncementId = 3, TerminalType = "2" }
            };

            public GalvefenMsg<List<YmAnnouncement>> Select(Condition condition)
            {
                return Reply(condition.Filter(Rows));
            }

            public GalvefenMsg<List<YmAnnouncement>> SelectExist(Condition condition)
            {
                return Reply(condition.Filter(Rows));
            }
        }

        class MarkDal : IYmMarkAsReadAnnDALServer
        {
            public List<YmMarkAsReadAnn> Rows = new List<YmMarkAsReadAnn>();

            public GalvefenMsg<List<YmMarkAsReadAnn>> Select(Condition condition)
            {
                return Reply(condition.Filter(Rows));
            }

            public GalvefenMsg<YmMarkAsReadAnn> Insert(YmMarkAsReadAnn row)
            {
                Rows.Add(row);
                return Reply(row);
            }
        }

        class Choices : IAdbChoices
        {
            public void Load()
            {
            }

            public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
            {
                return key == "YM_MEM_INS_TYPE" ? new List<Adbchoicesvalues> { new Adbchoicesvalues { Internalvalue = "B", Itemdisplayname = "Bank" } } : null;
            }

            public void Clear()
            {
            }
        }

        static GalvefenMsg<T> Reply<T>(T body)
        {
            var msg = new GalvefenMsg<T> { Body = body };
            msg.Header.Code = "0000";
            return msg;
        }

        // C6: the announcements in force for this terminal load unread; marking one read writes the
        // user's mark once and lowers the unread count.
        [Fact]
        public void LoadedAnnouncementsAreMarkedReadOnce()
        {
            LocalEnv.UserInfo.UserName = "trader1";
            LocalEnv.UserInfo.AccountType = "B";
            LocalEnv.UserInfo.GALVEFENGroupType = "B";
            var marks = new MarkDal();
            var cache = new AnnouncementCache { IYmAnnouncementDALServer = new AnnouncementDal(), IYmMarkAsReadAnnDALServer = marks, IAdbChoices = new Choices() };
            var sizes = new List<int>();
            cache.SizeChanged += n => sizes.Add(n);

            cache.Load();
            Assert.Equal(2, cache.GetAll().Count);
            Assert.Equal(2, cache.GetSize());
            Assert.Equal("Bank", cache.GetRoleMap().GetT2("B"));

            Assert.True(cache.UpdateisRead(cache.GetAll()[1]));
            Assert.False(cache.UpdateisRead(cache.GetAll()[1]));
            Assert.Equal(1, cache.GetSize());
            Assert.Equal(new[] { 1 }, sizes);
            Assert.Single(marks.Rows);
            Assert.Equal("trader1", marks.Rows[0].Account);

            cache.UnLoad();
            Assert.Equal(0, cache.GetSize());
        }
    }
}
