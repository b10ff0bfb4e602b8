// Stand-in for Galvefen.DAL.Interface.*: the contracts of the trading server's data services. Every call answers
// with a GalvefenMsg whose Header.Code is "0000" on success; Select returns the rows that meet the Condition.
// Subscriptions are by topic; pushed data (a GalvefenMsg<object> whose Body is the row or message) arrives on OnDALData.
using System.Collections.Generic;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model;
using Galvefen.Model.Blender;
using Galvefen.Model.Common;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.Pricing;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.YG;

namespace Galvefen.DAL.Interface.ALGO
{
    public interface IALGODALServer
    {
        event OnDataDel OnDALData;
        GalvefenMsg<PResult> Open(NewOrderSingle order);
        GalvefenMsg<PResult> Replace(NewOrderSingle order);
        GalvefenMsg<PResult> Cancel(NewOrderSingle order);
        void SubScribeALGO(string[] topics);
    }
}

namespace Galvefen.DAL.Interface.APS
{
    public interface IAPSDALServer
    {
        event OnDataDel OnDALData;
        GalvefenMsg<PResult> RFQ(List<MarketDataRequest> requests);
        void SubScribeAPS(string[] topics);
    }
}

namespace Galvefen.DAL.Interface.AdminSvr
{
    public interface IAdminSvrDALServer
    {
        event OnDataDel OnDALData;
        void SubScribe(string[] topics);
        void UnSubScribe(string[] topics);
    }
}

namespace Galvefen.DAL.Interface.Blender
{
    public interface IOtptDataCfgTblDALServer
    {
        GalvefenMsg<List<OtptDataCfgTbl>> Select(Condition condition);
    }

    public interface IPriceModifierDALServer
    {
        event OnDataDel OnDALData;
        GalvefenMsg<List<PriceModifier>> Select(Condition condition);
        void SubScribe(string[] topics);
        void UnSubScribe(string[] topics);
    }
}

namespace Galvefen.DAL.Interface.Common
{
    public interface IAdbchoicesvaluesDALServer
    {
        GalvefenMsg<List<Adbchoicesvalues>> Select(Condition condition);
    }
}

namespace Galvefen.DAL.Interface.DataManager.StaticData
{
    public interface IYmAnnouncementDALServer
    {
        GalvefenMsg<List<YmAnnouncement>> Select(Condition condition);
        // The announcements meeting the condition that are still in force.
        GalvefenMsg<List<YmAnnouncement>> SelectExist(Condition condition);
    }

    public interface IYmMarkAsReadAnnDALServer
    {
        GalvefenMsg<List<YmMarkAsReadAnn>> Select(Condition condition);
        GalvefenMsg<YmMarkAsReadAnn> Insert(YmMarkAsReadAnn row);
    }

    public interface IDealpurposeDALServer
    {
        GalvefenMsg<List<Dealpurpose>> Select(Condition condition);
    }

    public interface IDealstrategyDALServer
    {
        GalvefenMsg<List<Dealstrategy>> Select(Condition condition);
    }

    public interface IServicebatchDALServer
    {
        GalvefenMsg<List<Servicebatch>> Select(Condition condition);
        // Writes the row over the rows that meet the condition.
        GalvefenMsg<Servicebatch> Update(Servicebatch row, Condition condition);
    }
}

namespace Galvefen.DAL.Interface.Pricing
{
    public interface IPricingDALServer
    {
        event OnDataDel OnDALData;
        GalvefenMsg<List<OfrRate>> GetOfrRates(RParas paras);
        void SubScribePricing(string[] rics);
        void UnSubScribePricing(string[] rics);
    }

    public interface IRateExternalDALServer
    {
        event OnDataDel OnDALData;
        GalvefenMsg<List<ExtOfrPrice>> GetOfrRates(RParas paras);
        GalvefenMsg<List<ExtOfrPrice>> GetExDatePrice(ExDatePriceParas paras);
        void SubScribePricing(string[] rics);
        void UnSubScribePricing(string[] rics);
    }
}

namespace Galvefen.DAL.Interface.RateIntenal
{
    public interface IRateInternalDALServer
    {
        GalvefenMsg<List<RateStatistic>> RequestRMDS(string ric);
    }
}

namespace Galvefen.DAL.Interface.RN
{
    public interface IRonaCustomerDALServer
    {
        GalvefenMsg<List<RonaCustomer>> Select(Condition condition);
    }

    public interface IRonaExecutionorderDALServer
    {
        GalvefenMsg<List<RonaExecutionorder>> Select(Condition condition);
    }

    public interface IRonaKeyvalueDALServer
    {
        GalvefenMsg<List<RonaKeyvalue>> Select(Condition condition);
    }

    public interface IRonaSymbolDALServer
    {
        GalvefenMsg<List<RonaSymbol>> Select(Condition condition);
    }

    public interface IRonaTargetDestinationDALServer
    {
        GalvefenMsg<List<RonaTargetDestination>> Select(Condition condition);
    }

    public interface IRonaTargetdestAccoutDALServer
    {
        GalvefenMsg<List<RonaTargetdestAccout>> Select(Condition condition);
    }

    public interface IRonaTargetdestAlgoDALServer
    {
        GalvefenMsg<List<RonaTargetdestAlgo>> Select(Condition condition);
    }

    public interface IRonaTargetdestSymbolDALServer
    {
        GalvefenMsg<List<RonaTargetdestSymbol>> Select(Condition condition);
    }

    public interface IRonaTargetdestTifsDALServer
    {
        GalvefenMsg<List<RonaTargetdestTifs>> Select(Condition condition);
    }

    public interface IRonaTargetdestVenueDALServer
    {
        GalvefenMsg<List<RonaTargetdestVenue>> Select(Condition condition);
    }

    public interface IRonaVenueorderDALServer
    {
        GalvefenMsg<List<RonaVenueorder>> Select(Condition condition);
    }
}

namespace Galvefen.DAL.Interface.StaticData
{
    public interface ICurrencyDALServer
    {
        GalvefenMsg<List<Currency>> Select();
    }
}

namespace Galvefen.DAL.Interface.YG
{
    public interface IYgCurrencyDALServer
    {
        GalvefenMsg<List<YgCurrency>> Select(Condition condition);
    }

    public interface IYgTermDALServer
    {
        GalvefenMsg<List<YgTerm>> Select(Condition condition);
    }

    public interface IYgSymbolRtDALServer
    {
        GalvefenMsg<List<YgSymbolRt>> Select(Condition condition);
        // A server-side query named by Condition.TableName (e.g. the symbols of a client account).
        GalvefenMsg<List<YgSymbolRt>> SelectByCustom(Condition condition);
    }

    public interface IYgSymbolFxRtDALServer
    {
        GalvefenMsg<List<YgSymbolFxRt>> Select(Condition condition);
    }

    public interface IYgAtsuserSymbolgroupDALServer
    {
        GalvefenMsg<List<YgAtsuserSymbolgroup>> Select(Condition condition);
    }

    public interface IYgAtsgroupSymbolgroupDALServer
    {
        GalvefenMsg<List<YgAtsgroupSymbolgroup>> Select(Condition condition);
    }

    public interface IHrAtsuserSymbolDALServer
    {
        GalvefenMsg<List<HrAtsuserSymbol>> Select(Condition condition);
    }

    public interface IATSGroupDALServer
    {
        GalvefenMsg<List<GALVEFENGroup>> Select(Condition condition);
    }

    public interface IYgInstruOfrGrpgDALServer
    {
        GalvefenMsg<List<YgInstruOfrGrpg>> Select(Condition condition);
    }
}
