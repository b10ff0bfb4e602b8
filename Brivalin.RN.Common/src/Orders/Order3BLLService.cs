/*
 * Loads order reference data through injected DAL servers: destination symbols, symbols, accounts,
 * customers, key-value pairs, algos, time-in-force rows, venues and venue orders. Each Select
 * method builds a Condition naming one table and calls the server's Select. When
 * WebServicesHelper.CheckResult accepts the header, it stores the body in ICache and returns it;
 * otherwise, or after a logged exception, it returns a new empty list. The take methods call a
 * Select and filter its rows in memory by destination, symbol or key name. Only the key-value list
 * is read back from ICache, so every other call queries again.
 */
using System;
using System.Collections.Generic;

using Galvefen.DAL.Interface.RN;

using Galvefen.Foundation.Condition;
using Galvefen.Model.RN;
using Galvefen.Foundation.Message;

using Brivalin.Common;
using Brivalin.RN.Common.Orders.Data;


namespace Brivalin.RN.Common.Orders
{
    /// <summary>
    /// Order3BLLService
    /// </summary>
    public class Order3BLLService : IOrder3BLLService
    {

        /// <summary>
        /// The servers and ICache are injected through these setters. If a server or the cache is
        /// null, the Select method throws inside its try, the exception is logged, and the method
        /// returns an empty list.
        /// </summary>
        public IRonaTargetDestinationDALServer IRonaTargetDestinationDALServer { get; set; }
        public IRonaTargetdestAccoutDALServer IRonaTargetdestAccoutDALServer { get; set; }
        public IRonaTargetdestSymbolDALServer IRonaTargetdestSymbolDALServer { get; set; }
        public IRonaTargetdestAlgoDALServer IRonaTargetdestAlgoDALServer { get; set; }
        public IRonaTargetdestTifsDALServer IRonaTargetdestTifsDALServer { get; set; }
        public IRonaSymbolDALServer IRonaSymbolDALServer { get; set; }
        public IRonaTargetdestVenueDALServer IRonaTargetdestVenueDALServer { get; set; }
        public IRonaKeyvalueDALServer IRonaKeyvalueDALServer { get; set; }
        public IRonaExecutionorderDALServer IRonaExecutionorderDALServer { get; set; }
        public IRonaVenueorderDALServer IRonaVenueorderDALServer { get; set; }
        public IRonaCustomerDALServer IRonaCustomerDALServer { get; set; }
        /// <summary>
        /// Holds the last successful result of each Select under a string key; within this class
        /// only SelectRonaKeyvalue reads an entry back.
        /// </summary>
        public Brivalin.RN.Common.Orders.Data.ICache3 ICache { get; set; }
        public bool IsExternalInitData { get; set; }

        /// <summary>
        /// InitData
        /// </summary>
        public void InitData()
        {
            // No data is fetched or cached by this call; every Select still queries on demand.
            this.IsExternalInitData = true;
        }

        #region Select
        /// <summary>
        ///  查询目的地合约
        /// </summary>
        public List<RonaTargetdestSymbol> SelectTargetdestSymbol()
        {
            // No filter or ordering is added, so the query is bounded only by the table name.
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestSymbol";
            try
            {
                GalvefenMsg<List<RonaTargetdestSymbol>> resultGalvefenMsg = this.IRonaTargetdestSymbolDALServer.Select(condition);
                // A header that fails CheckResult falls through to the empty list, just as a
                // logged exception does, so callers cannot tell a failed call from an empty table.
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    // The entry is overwritten on each successful call, and this method never
                    // reads it back.
                    this.ICache.Add("SelectTargetdestSymbol", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestSymbol>();
        }

        /// <summary>
        /// 查询合约
        /// </summary>
        public List<RonaSymbol> SelectSymbol()
        {
            Condition condition = new Condition();
            condition.TableName = "RonaSymbol";

            try
            {
                GalvefenMsg<List<RonaSymbol>> resultGalvefenMsg = this.IRonaSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add("SelectSymbol", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaSymbol>();
        }

        /// <summary>
        ///  查询账户
        /// </summary>
        public List<RonaTargetdestAccout> SelectAccout()
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestAccout";

            try
            {
                GalvefenMsg<List<RonaTargetdestAccout>> resultGalvefenMsg = this.IRonaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add("SelectAccout", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestAccout>();
        }

        /// <summary>
        ///  查询客户
        /// </summary>
        public List<RonaCustomer> SelectRonaCustomer()
        {
            Condition condition = new Condition();
            condition.TableName = "RonaCustomer";

            try
            {
                GalvefenMsg<List<RonaCustomer>> resultGalvefenMsg = this.IRonaCustomerDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add("SelectRonaCustomer", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaCustomer>();
        }



        /// <summary>
        ///  查询KeyValue
        /// </summary>
        public List<RonaKeyvalue> SelectRonaKeyvalue()
        {
            // TakeObj runs outside the try, so a null ICache throws to the caller here instead of
            // being logged.
            if (ICache.TakeObj("SelectRonaKeyvalue") == null)
            {
                Condition condition = new Condition();
                // Rows come back sorted by DISPLAY_ORDER ascending, and that order carries through
                // takeKV and takeTifsByDest.
                Galvefen.Foundation.Utils.Condition.OrderInfo oderInfo = new Galvefen.Foundation.Utils.Condition.OrderInfo();
                oderInfo.FieldName = "DISPLAY_ORDER";
                oderInfo.OrderType = Galvefen.Foundation.Utils.Condition.OrderType.ASC;
                condition.OrderInfos.Add(oderInfo);
                condition.TableName = "RonaKeyvalue";
                try
                {
                    GalvefenMsg<List<RonaKeyvalue>> resultGalvefenMsg = this.IRonaKeyvalueDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    {
                        this.ICache.Add("SelectRonaKeyvalue", resultGalvefenMsg.Body);
                        return resultGalvefenMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.ToString());
                }
                // A failed load is not cached, so the next call queries the table again.
                return new List<RonaKeyvalue>();
            }
            else
            {
                // Once the entry exists, the data layer is not queried again for key-value rows.
                return ICache.TakeObj("SelectRonaKeyvalue") as List<RonaKeyvalue>;
            }

        }

        /// <summary>
        ///  查询algo
        /// </summary>
        public List<RonaTargetdestAlgo> SelectAlgo()
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestAlgo";

            try
            {
                GalvefenMsg<List<RonaTargetdestAlgo>> resultGalvefenMsg = this.IRonaTargetdestAlgoDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add("SelectAlgo", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestAlgo>();
        }


        /// <summary>
        ///  algo
        /// </summary>
        public List<RonaTargetdestAlgo> takeAlgoByDest(List<string> listDest)
        {
            // Queries all algo rows on each call, then keeps the rows whose TargetdestShortName
            // exactly equals one of the entries in listDest. listDest must not be null, and an
            // empty listDest gives an empty result.
            List<RonaTargetdestAlgo> list = this.SelectAlgo();
            List<RonaTargetdestAlgo> result = new List<RonaTargetdestAlgo>();
            foreach (var item in list)
            {
                if (listDest.Contains(item.TargetdestShortName))
                    result.Add(item);
            }

            return result;
        }

        /// <summary>
        ///  Tifs,查询RonaTargetdestTifs
        /// </summary>
        public List<RonaKeyvalue> takeTifsByDest(List<string> listDest)
        {
            // Works in two passes. The first collects the Timeinforce codes of the given
            // destinations' TIF rows; the second keeps the key-value rows with KeyName TimeInForce
            // whose Internalvalue is one of those codes. For example, with listDest holding A, TIF
            // rows (A, 0) and (B, 1), and TimeInForce rows with Internalvalue 0 and 1, only the
            // row for 0 is returned.
            List<RonaKeyvalue> result = new List<RonaKeyvalue>();
            List<string> listTif = new List<string>();
            List<RonaTargetdestTifs> listTifs = this.SelectTifs();
            List<RonaKeyvalue> listRonaKeyvalue = this.SelectRonaKeyvalue();
            foreach (var item in listTifs)
            {
                if (listDest.Contains(item.TargetdestShortName))
                    listTif.Add(item.Timeinforce);
            }
            // A code collected twice is harmless, because this pass only tests membership and adds
            // each key-value row at most once.
            foreach (var item in listRonaKeyvalue)
            {
                if (item.KeyName == "TimeInForce" && listTif.Contains(item.Internalvalue))
                    result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// 查询RonaTargetdestTifs
        /// </summary>
        public List<RonaTargetdestTifs> SelectTifs()
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestTifs";

            try
            {
                GalvefenMsg<List<RonaTargetdestTifs>> resultGalvefenMsg = this.IRonaTargetdestTifsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add("SelectTifs", resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestTifs>();
        }
        /// <summary>
        ///  kv
        /// </summary>
        public List<RonaKeyvalue> takeKV(string keyName)
        {
            // Uses the key-value list, which is cached after its first load, and keeps the rows
            // whose KeyName equals keyName exactly, still in DISPLAY_ORDER; an unknown key gives
            // an empty list.
            List<RonaKeyvalue> list = this.SelectRonaKeyvalue();
            List<RonaKeyvalue> result = new List<RonaKeyvalue>();
            foreach (var item in list)
            {
                if (item.KeyName == keyName)
                    result.Add(item);
            }
            return result;
        }

        public string takeSymbolByDestSymbol(string symbol)
        {
            // Returns the DealingCcy of the first RonaSymbol whose ShortName equals symbol. It
            // returns an empty string when nothing matches or when the query failed.
            List<RonaSymbol> list = this.SelectSymbol();
            foreach (var item in list)
            {
                if (item.ShortName == symbol)
                    return item.DealingCcy;
            }
            return "";
        }

        /// <summary>
        /// takeTargetdestSymbol
        /// </summary>
        public RonaTargetdestSymbol takeTargetdestSymbol(string dest, string symbol)
        {
            // The first row matching both destination and symbol wins; null means no match, so
            // callers must check before use.
            List<RonaTargetdestSymbol> list = this.SelectTargetdestSymbol();
            foreach (var item in list)
            {
                if (item.TargetdestShortName == dest && item.SymbolShortName == symbol)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 查询RonaVenueorder
        /// </summary>
        public List<RonaVenueorder> SelectRonaVenueorderBy(string dealNo, string strateOrdId)
        {
            // The cache key embeds both arguments, so each pair gets its own entry; for example,
            // dealNo D1 and strateOrdId S1 give SelectRonaVenueorderBy-D1-S1. A null argument adds
            // nothing to the key.
            string method = "SelectRonaVenueorderBy-" + dealNo + "-" + strateOrdId;

            Condition condition = new Condition();
            condition.TableName = "RonaVenueorder";
            // Both equality filters are sent with the query, so this filtering happens in the data
            // layer rather than in memory as in the take methods.
            condition.AndCondition("DealNo", dealNo);
            condition.AndCondition("StrateOrdId", strateOrdId);

            try
            {
                GalvefenMsg<List<RonaVenueorder>> resultGalvefenMsg = this.IRonaVenueorderDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add(method, resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaVenueorder>();
        }

        /// <summary>
        /// select venue
        /// </summary>
        public List<RonaTargetdestVenue> SelectVenue()
        {
            // Venue rows are cached under this fixed key, but takeVenueByDest reloads them through
            // SelectVenue rather than reading the entry.
            string method = "SelectVenue";
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestVenue";

            try
            {
                GalvefenMsg<List<RonaTargetdestVenue>> resultGalvefenMsg = this.IRonaTargetdestVenueDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                {
                    this.ICache.Add(method, resultGalvefenMsg.Body);
                    return resultGalvefenMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestVenue>();
        }

        /// <summary>
        ///  venue
        /// </summary>
        public List<RonaTargetdestVenue> takeVenueByDest(string dest)
        {
            // Takes a single destination rather than a list. A null dest matches only rows whose
            // TargetdestShortName is also null.
            List<RonaTargetdestVenue> list = this.SelectVenue();
            List<RonaTargetdestVenue> result = new List<RonaTargetdestVenue>();
            foreach (var item in list)
            {
                // Matching on TargetdestShortName is exact, as in takeAlgoByDest.
                if (item.TargetdestShortName == dest)
                    result.Add(item);
            }

            return result;
        }

        #endregion
    }
}
