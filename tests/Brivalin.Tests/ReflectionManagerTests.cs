using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.PG.BaseData;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.Constants;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C2: ReflectionManager loading the YG and PG base-data caches from the trading server stand-in.
    [Collection("LocalEnv")]
    public class ReflectionManagerTests
    {
        private readonly YGCurrencyImpl currencies = new YGCurrencyImpl { IYgCurrencyDALServer = new YgCurrencyDALServer() };
        private readonly YGTermImpl terms = new YGTermImpl { IYgTermDALServer = new YgTermDALServer() };
        private readonly YGSymbolGroupImp groups = new YGSymbolGroupImp { IATSGroupDALServer = new ATSGroupDALServer(), IYgAtsgroupSymbolgroupDALServer = new YgAtsgroupSymbolgroupDALServer() };
        private readonly YGSymbolRtCache symbols = new YGSymbolRtCache
        {
            IYgSymbolRtDALServer = new YgSymbolRtDALServer(),
            IYgSymbolFxRtDALServer = new YgSymbolFxRtDALServer(),
            IYgAtsuserSymbolgroupDALServer = new YgAtsuserSymbolgroupDALServer(),
            IHrAtsuserSymbolDALServer = new HrAtsuserSymbolDALServer()
        };

        private readonly CurrencyImpl pgCurrencies = new CurrencyImpl { ICurrencyDALServer = new CurrencyDALServer() };
        private readonly DealPurposeImpl purposes = new DealPurposeImpl { IDealpurposeDALServer = new DealpurposeDALServer() };
        private readonly DealstategyImpl strategies = new DealstategyImpl { IDealstrategyDALServer = new DealstrategyDALServer() };

        private void Load(string user, string groupType)
        {
            LocalParams.LOCATION_PARAM = "SH";
            LocalEnv.UserInfo.UserName = user;
            LocalEnv.UserInfo.GALVEFENGroupType = groupType;
            LocalEnv.UserInfo.GroupName = "FXDESK";
            ReflectionManager manager = new ReflectionManager
            {
                ReflectionPlugins = new List<IReflectionPlugin>
                {
                    new ReflectionPlugin { BaseDatas = new List<IBaseData> { currencies, terms, groups, symbols } },
                    new ReflectionPlugin { BaseDatas = new List<IBaseData> { pgCurrencies, purposes, strategies } }
                }
            };
            manager.Start();
        }

        [Fact]
        public void BaseDataLoadsFromTheServer()
        {
            Load("trader1", "B");
            Assert.Equal(6, currencies.GetCurrencys().Count);
            Assert.Equal("M3", terms.GetTrmCdByShortname("3M"));
            Assert.Equal("SPOT", terms.GetTerms().First().Shortname);
            Assert.Equal(2, groups.getAllGALVEFENGroup().Count);
            Assert.Equal(5, symbols.selectAllSymbol().Count(s => s.Permission));
            Assert.Equal(new[] { "EUR/USD", "USD/JPY" }, symbols.selectAllSymbolOfPerssion().Select(s => s.Symbol).OrderBy(s => s).ToArray());
            Assert.Equal(6, pgCurrencies.GetAllCurrency().Count);
            Assert.Equal(3, purposes.GetDealpurposes().Count);
            // the group's current strategies, not the deleted one
            Assert.Equal(2, strategies.GetDealstrategy().Count);
        }

        [Fact]
        public void SymbolPermissionFollowsTheUsersSymbolGroups()
        {
            Load("trader2", "B");
            Assert.False(symbols.selectAllSymbol().Single(s => s.Symbol == "USD/CNH").Permission);
            Assert.True(symbols.selectAllSymbol().Single(s => s.Symbol == "EUR/USD").Permission);
        }

        [Fact]
        public void ClientAccountGetsOnlyItsOwnSymbols()
        {
            Load("client1", "C");
            Assert.Equal(new[] { "EUR/USD", "USD/CNH" }, symbols.selectAllSymbol().Select(s => s.Symbol).OrderBy(s => s).ToArray());
        }
    }
}
