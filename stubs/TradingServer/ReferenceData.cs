// Stand-in for the trading server's reference-data services: the Select(Condition) of every table interface in
// Galvefen.DAL.Interface.RN (IRona*DALServer), .YG (IYg*, IHrAtsuserSymbol, IATSGroup), .DataManager.StaticData
// (IYmAnnouncement, IYmMarkAsReadAnn, IDealpurpose, IDealstrategy, IServicebatch), .StaticData (ICurrency),
// .Blender (IOtptDataCfgTbl) and .Common (IAdbchoicesvalues), over the rows of TradingServerData.json. Each class is
// named as its interface without the I.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Galvefen.DAL.Interface.Blender;
using Galvefen.DAL.Interface.Common;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Galvefen.DAL.Interface.RN;
using Galvefen.DAL.Interface.StaticData;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model;
using Galvefen.Model.Blender;
using Galvefen.Model.Common;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.RN;
using Galvefen.Model.YG;

namespace TradingServer
{
    public class RonaCustomerDALServer : RowServer<RonaCustomer>, IRonaCustomerDALServer { }
    public class RonaExecutionorderDALServer : RowServer<RonaExecutionorder>, IRonaExecutionorderDALServer { }
    public class RonaKeyvalueDALServer : RowServer<RonaKeyvalue>, IRonaKeyvalueDALServer { }
    public class RonaSymbolDALServer : RowServer<RonaSymbol>, IRonaSymbolDALServer { }
    public class RonaTargetDestinationDALServer : RowServer<RonaTargetDestination>, IRonaTargetDestinationDALServer { }
    public class RonaTargetdestAccoutDALServer : RowServer<RonaTargetdestAccout>, IRonaTargetdestAccoutDALServer { }
    public class RonaTargetdestAlgoDALServer : RowServer<RonaTargetdestAlgo>, IRonaTargetdestAlgoDALServer { }
    public class RonaTargetdestSymbolDALServer : RowServer<RonaTargetdestSymbol>, IRonaTargetdestSymbolDALServer { }
    public class RonaTargetdestTifsDALServer : RowServer<RonaTargetdestTifs>, IRonaTargetdestTifsDALServer { }
    public class RonaTargetdestVenueDALServer : RowServer<RonaTargetdestVenue>, IRonaTargetdestVenueDALServer { }
    public class RonaVenueorderDALServer : RowServer<RonaVenueorder>, IRonaVenueorderDALServer { }

    public class YgCurrencyDALServer : RowServer<YgCurrency>, IYgCurrencyDALServer { }
    public class YgTermDALServer : RowServer<YgTerm>, IYgTermDALServer { }
    public class YgSymbolFxRtDALServer : RowServer<YgSymbolFxRt>, IYgSymbolFxRtDALServer { }
    public class YgAtsuserSymbolgroupDALServer : RowServer<YgAtsuserSymbolgroup>, IYgAtsuserSymbolgroupDALServer { }
    public class YgAtsgroupSymbolgroupDALServer : RowServer<YgAtsgroupSymbolgroup>, IYgAtsgroupSymbolgroupDALServer { }
    public class HrAtsuserSymbolDALServer : RowServer<HrAtsuserSymbol>, IHrAtsuserSymbolDALServer { }
    public class ATSGroupDALServer : RowServer<GALVEFENGroup>, IATSGroupDALServer { }
    public class YgInstruOfrGrpgDALServer : RowServer<YgInstruOfrGrpg>, IYgInstruOfrGrpgDALServer { }

    public class YgSymbolRtDALServer : RowServer<YgSymbolRt>, IYgSymbolRtDALServer
    {
        // The one custom query, "YmClient": the symbols granted to the client account of the Account criterion.
        public GalvefenMsg<List<YgSymbolRt>> SelectByCustom(Condition condition)
        {
            ConditionInfo account = condition.Conditions.FirstOrDefault(c => "Account".Equals(c.FieldName, StringComparison.OrdinalIgnoreCase));
            if (condition.TableName != "YmClient" || account == null)
            {
                return ServerData.Reply<List<YgSymbolRt>>(null, ServerData.Refused);
            }
            HashSet<string> symbols = new HashSet<string>(ServerData.Find<HrAtsuserSymbol>(null)
                .Where(h => Equals(h.AtsuserShortname, account.Value)).Select(h => h.Symbol));
            List<YgSymbolRt> rows = ServerData.Find<YgSymbolRt>(null, s => symbols.Contains(s.Symbol));
            rows.ForEach(s => s.Permission = true);
            return ServerData.Reply(rows);
        }
    }

    public class YmAnnouncementDALServer : RowServer<YmAnnouncement>, IYmAnnouncementDALServer
    {
        // The account the client is signed in as: the user of the program's Brivalin.exe.config, whom its sign-in accepts.
        private static readonly string Account = SignedIn();

        private static string SignedIn()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brivalin.exe.config");
            XmlDocument doc = new XmlDocument();
            if (File.Exists(file))
            {
                doc.Load(file);
            }
            XmlNode user = doc.SelectSingleNode("/LocalEnv/UserInfo/UserName");
            return user == null ? null : user.InnerText;
        }

        // The announcements in force, each marked read when the signed-in account has a read mark for it.
        public GalvefenMsg<List<YmAnnouncement>> SelectExist(Condition condition)
        {
            string today = DateTime.Now.ToString("yyyyMMdd");
            HashSet<decimal> read = new HashSet<decimal>(ServerData.Find<YmMarkAsReadAnn>(null, m => m.Account == Account).Select(m => m.AnnouncementId));
            List<YmAnnouncement> rows = ServerData.Find<YmAnnouncement>(condition,
                a => string.IsNullOrEmpty(a.ExpiryDate) || string.CompareOrdinal(a.ExpiryDate, today) >= 0);
            rows.ForEach(a => a.isRead = read.Contains(a.AnnouncementId));
            return ServerData.Reply(rows);
        }
    }

    public class YmMarkAsReadAnnDALServer : RowServer<YmMarkAsReadAnn>, IYmMarkAsReadAnnDALServer
    {
        public GalvefenMsg<YmMarkAsReadAnn> Insert(YmMarkAsReadAnn row)
        {
            ServerData.Insert(row);
            return ServerData.Reply(row);
        }
    }

    public class DealpurposeDALServer : RowServer<Dealpurpose>, IDealpurposeDALServer { }
    public class DealstrategyDALServer : RowServer<Dealstrategy>, IDealstrategyDALServer { }

    public class ServicebatchDALServer : RowServer<Servicebatch>, IServicebatchDALServer
    {
        // Writes the control row over the rows that meet the condition, or adds it when there is none yet
        // (CMTMForm reads the row back right after writing it).
        public GalvefenMsg<Servicebatch> Update(Servicebatch row, Condition condition)
        {
            if (ServerData.Update(row, condition) == 0)
            {
                ServerData.Insert(row);
            }
            return ServerData.Reply(row);
        }
    }

    public class CurrencyDALServer : ICurrencyDALServer
    {
        public GalvefenMsg<List<Currency>> Select()
        {
            return ServerData.Select<Currency>(null);
        }
    }

    public class OtptDataCfgTblDALServer : RowServer<OtptDataCfgTbl>, IOtptDataCfgTblDALServer { }

    public class AdbchoicesvaluesDALServer : RowServer<Adbchoicesvalues>, IAdbchoicesvaluesDALServer { }
}
