/*
 * Checks the base-data caches fetched by id once AfterLogin has set up the session, counting and
 * looking up their contents. SymbolsOf switches the session user and account type, then unloads
 * and reloads the shared symbol cache so its permissions are computed for that user.
 */
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.PG.BaseData;
using Brivalin.Common.YG.BaseData;
using Xunit;

namespace Brivalin.Tests
{
    // The base-data caches that ReflectionManager loads at login, as control/Objects.xml wires them.
    [Collection("LocalEnv")]
    public class ReflectionManagerTests
    {
        /// <summary>
        /// Resolves an object by id and casts it to the concrete cache type the assertions need.
        /// </summary>
        private static T Get<T>(string id)
        {
            return SpringHelper.GetObject<T>(id);
        }

        [Fact]
        public void BaseDataLoadsFromTheServer()
        {
            using (new AfterLogin())
            {
                Assert.Equal(6, Get<YGCurrencyImpl>("IYGCurrency").GetCurrencys().Count);
                // Maps a term short name to its code, here 3M to M3.
                Assert.Equal("M3", Get<YGTermImpl>("IYGTerm").GetTrmCdByShortname("3M"));
                Assert.Equal("SPOT", Get<YGTermImpl>("IYGTerm").GetTerms().First().Shortname);
                Assert.Equal(2, Get<YGSymbolGroupImp>("IYGSymbolGroup").getAllGALVEFENGroup().Count);
                YGSymbolRtCache symbols = Get<YGSymbolRtCache>("IYGSymbolRtCache");
                // Five symbols carry Permission, yet selectAllSymbolOfPerssion yields only two, so
                // the two calls apply different rules.
                Assert.Equal(5, symbols.selectAllSymbol().Count(s => s.Permission));
                Assert.Equal(new[] { "EUR/USD", "USD/JPY" }, symbols.selectAllSymbolOfPerssion().Select(s => s.Symbol).OrderBy(s => s).ToArray());
                Assert.Equal(6, Get<CurrencyImpl>("ICurrency").GetAllCurrency().Count);
                Assert.Equal(3, Get<DealPurposeImpl>("IDealPurpose").GetDealpurposes().Count);
                // the group's current strategies, not the deleted one
                Assert.Equal(2, Get<DealstategyImpl>("IDealstategy").GetDealstrategy().Count);
            }
        }

        // Another user of the shipped objects: the symbol permissions follow that user's symbol groups and account type.
        private static YGSymbolRtCache SymbolsOf(string user, string groupType)
        {
            // Overwrites the shared session fields, which AfterLogin in the calling test has set
            // up.
            LocalEnv.UserInfo.UserName = user;
            LocalEnv.UserInfo.GALVEFENGroupType = groupType;
            YGSymbolRtCache symbols = Get<YGSymbolRtCache>("IYGSymbolRtCache");
            // The cache object is shared, so it must be unloaded and loaded again to drop the
            // previous user's symbols.
            symbols.UnLoad();
            symbols.Load();
            return symbols;
        }

        [Fact]
        public void ClientAccountGetsOnlyItsOwnSymbols()
        {
            using (new AfterLogin())
            {
                // For this client user with group type C only two symbols come back.
                Assert.Equal(new[] { "EUR/USD", "USD/CNH" }, SymbolsOf("client1", "C").selectAllSymbol().Select(s => s.Symbol).OrderBy(s => s).ToArray());
            }
        }
    }
}
