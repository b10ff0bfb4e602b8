/*
 * Queries order reference data and order records from DAL servers, with the filtering done in the
 * query itself. Each method builds a Condition for one table, adds equality or In filters from its
 * arguments, and calls the matching server's Select. It returns the body when
 * WebServicesHelper.CheckResult accepts the header; on rejection or a logged exception it returns
 * a new empty list. Nothing is cached, so every call reaches the data layer. The servers live in
 * private fields and must be assigned through the public properties before the queries run.
 */
using System;
using System.Collections.Generic;

using Galvefen.DAL.Interface.RN;

using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils.Condition;

using Brivalin.Common;

using Galvefen.Model.RN;

namespace Brivalin.RN.Common.Orders
{
    public class OrderBLLService : IOrderBLLService
    {
        /// <summary>
        /// Backing fields for the properties at the end of the class; each query method reads its
        /// field directly.
        /// </summary>
        private IRonaTargetDestinationDALServer iRonaTargetDestinationDALServer;
        private IRonaTargetdestAccoutDALServer iRonaTargetdestAccoutDALServer;
        private IRonaTargetdestSymbolDALServer iRonaTargetdestSymbolDALServer;
        private IRonaTargetdestAlgoDALServer iRonaTargetdestAlgoDALServer;
        private IRonaTargetdestTifsDALServer iRonaTargetdestTifsDALServer;
        private IRonaSymbolDALServer iRonaSymbolDALServer;
        private IRonaTargetdestVenueDALServer iRonaTargetdestVenueDALServer;
        private IRonaKeyvalueDALServer iRonaKeyvalueDALServer;
        private IRonaExecutionorderDALServer iRonaExecutionorderDALServer;
        private IRonaVenueorderDALServer iRonaVenueorderDALServer;

        /// <summary>
        /// 查询
        /// </summary>
        public List<RonaKeyvalue> ISelectKV(string keyName, string internalvalue)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaKeyvalue";
            // Both KeyName and Internalvalue filters are applied in the query. Unlike
            // Order3BLLService.takeKV, nothing is cached, and the match is also narrowed to one
            // internal value.
            condition.AndCondition("KeyName", keyName);
            condition.AndCondition("Internalvalue", internalvalue);

            try
            {
                GalvefenMsg<List<RonaKeyvalue>> resultGalvefenMsg = this.iRonaKeyvalueDALServer.Select(condition);
                // A header that fails CheckResult, or any exception, leads to a new empty list, so
                // an empty result means either no rows or a failed call.
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                // Only the exception text is logged; the caller receives no error signal beyond
                // the empty list.
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaKeyvalue>();
        }

        /// <summary>
        /// ISelectRonaExecutionorder
        /// </summary>
        public List<RonaExecutionorder> ISelectRonaExecutionorder(List<string> DealNo, List<string> VenueOrdId)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaExecutionorder";
            // Both filters use In with whole lists. For example, DealNo D1 and D2 with VenueOrdId
            // V7 matches the rows D1/V7 and D2/V7.
            condition.AndCondition("DealNo", DealNo, ConditionOperator.In);
            condition.AndCondition("VenueOrdId", VenueOrdId, ConditionOperator.In);
            // Sorting by Order_Sn ascending makes executions come back in that sequence.
            OrderInfo oderInfo = new OrderInfo();
            oderInfo.FieldName = "Order_Sn";
            oderInfo.OrderType = OrderType.ASC;
            condition.OrderInfos.Add(oderInfo);
            
            try
            {
                GalvefenMsg<List<RonaExecutionorder>> resultGalvefenMsg = this.iRonaExecutionorderDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaExecutionorder>();
        }

        /// <summary>
        /// ISelectDestination
        /// </summary>
        public List<RonaTargetDestination> ISelectDestination()
        {
            // This is the only query in the class without a filter, so every destination row is
            // requested.
            Condition condition = new Condition();
            condition.TableName = "RonaTargetDestination";

            try
            {
                GalvefenMsg<List<RonaTargetDestination>> resultGalvefenMsg = this.iRonaTargetDestinationDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetDestination>();
        }

        /// <summary>
        /// ISelectAlgo
        /// </summary>
        public List<RonaTargetdestAlgo> ISelectAlgoByDestination(string dest)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestAlgo";
            // Filtering on TargetdestShortName in the query replaces the in-memory loop that
            // Order3BLLService.takeAlgoByDest runs over all algo rows.
            condition.AndCondition("TargetdestShortName", dest);

            try
            {
                GalvefenMsg<List<RonaTargetdestAlgo>> resultGalvefenMsg = this.iRonaTargetdestAlgoDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestAlgo>();
        }

        /// <summary>
        /// ISelectSymbol
        /// </summary>
        public List<RonaSymbol> ISelectSymbolByDestSymbol(string symbol)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaSymbol";
            // The match is on RonaSymbol.ShortName, the same column that
            // Order3BLLService.takeSymbolByDestSymbol compares. Here the whole rows are returned
            // rather than a single DealingCcy.
            condition.AndCondition("ShortName", symbol);
            try
            {
                GalvefenMsg<List<RonaSymbol>> resultGalvefenMsg = this.iRonaSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaSymbol>();
        }

        /// <summary>
        /// ISelectTifs
        /// </summary>
        public List<RonaTargetdestTifs> ISelectTifsByDestination(string dest)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestTifs";
            // Returns raw TIF rows only; mapping their Timeinforce codes to TimeInForce key-value
            // rows is left to the caller, as Order3BLLService.takeTifsByDest does in memory.
            condition.AndCondition("TargetdestShortName", dest);
            try
            {
                GalvefenMsg<List<RonaTargetdestTifs>> resultGalvefenMsg = this.iRonaTargetdestTifsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestTifs>();
        }

        /// <summary>
        /// ISelectTargetdestSymbol
        /// </summary>
        public List<RonaTargetdestSymbol> ISelectDestSymbolByDestination(string dest)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestSymbol";
            // Returns every symbol row of one destination, not a single destination-symbol pair as
            // Order3BLLService.takeTargetdestSymbol does.
            condition.AndCondition("TargetdestShortName", dest);
            try
            {
                GalvefenMsg<List<RonaTargetdestSymbol>> resultGalvefenMsg = this.iRonaTargetdestSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestSymbol>();
        }

        /// <summary>
        /// ISelectAccount
        /// </summary>
        public List<RonaTargetdestAccout> ISelectAccountByDestination(string dest)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestAccout";
            // Filters account rows by destination; compare ISelectAccoutByAccout, which filters
            // the same table by account.
            condition.AndCondition("TargetdestShortName", dest);
            try
            {
                GalvefenMsg<List<RonaTargetdestAccout>> resultGalvefenMsg = this.iRonaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestAccout>();
        }

        /// <summary>
        /// ISelectAccount
        /// </summary>
        public List<RonaTargetdestAccout> ISelectAccoutByAccout(string account)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaTargetdestAccout";
            // Uses the same table as ISelectAccountByDestination but filters on the Accout column,
            // returning each row that holds that account whatever its destination.
            condition.AndCondition("Accout", account);
            try
            {
                GalvefenMsg<List<RonaTargetdestAccout>> resultGalvefenMsg = this.iRonaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaTargetdestAccout>();
        }

        /// <summary>
        /// ISelectRonaVenueorder
        /// </summary>
        public List<RonaVenueorder> ISelectRonaVenueorder(string dealNo, string strateOrdId)
        {
            Condition condition = new Condition();
            condition.TableName = "RonaVenueorder";
            // Uses the same two equality filters as Order3BLLService.SelectRonaVenueorderBy, but
            // writes nothing to a cache.
            condition.AndCondition("DealNo", dealNo);
            condition.AndCondition("StrateOrdId", strateOrdId);
            try
            {
                GalvefenMsg<List<RonaVenueorder>> resultGalvefenMsg = this.iRonaVenueorderDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resultGalvefenMsg.Header, true))
                    return resultGalvefenMsg.Body;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            return new List<RonaVenueorder>();
        }

        #region

        /// <summary>
        /// Each property reads and writes its matching private field. A server left unset makes its
        /// query throw inside the try, which is logged and returns an empty list.
        /// </summary>
        public IRonaTargetDestinationDALServer IRonaTargetDestinationDALServer
        {
            get { return this.iRonaTargetDestinationDALServer; }
            set { this.iRonaTargetDestinationDALServer = value; }
        }

        public IRonaTargetdestAccoutDALServer IRonaTargetdestAccoutDALServer
        {
            get { return this.iRonaTargetdestAccoutDALServer; }
            set { this.iRonaTargetdestAccoutDALServer = value; }
        }

        public IRonaTargetdestSymbolDALServer IRonaTargetdestSymbolDALServer
        {
            get { return this.iRonaTargetdestSymbolDALServer; }
            set { this.iRonaTargetdestSymbolDALServer = value; }
        }

        public IRonaTargetdestAlgoDALServer IRonaTargetdestAlgoDALServer
        {
            get { return this.iRonaTargetdestAlgoDALServer; }
            set { this.iRonaTargetdestAlgoDALServer = value; }
        }

        public IRonaTargetdestTifsDALServer IRonaTargetdestTifsDALServer
        {
            get { return this.iRonaTargetdestTifsDALServer; }
            set { this.iRonaTargetdestTifsDALServer = value; }
        }

        public IRonaSymbolDALServer IRonaSymbolDALServer
        {
            get { return this.iRonaSymbolDALServer; }
            set { this.iRonaSymbolDALServer = value; }
        }

        public IRonaTargetdestVenueDALServer IRonaTargetdestVenueDALServer
        {
            get { return this.iRonaTargetdestVenueDALServer; }
            set { this.iRonaTargetdestVenueDALServer = value; }
        }

        public IRonaKeyvalueDALServer IRonaKeyvalueDALServer
        {
            get { return this.iRonaKeyvalueDALServer; }
            set { this.iRonaKeyvalueDALServer = value; }
        }

        public IRonaExecutionorderDALServer IRonaExecutionorderDALServer
        {
            get { return this.iRonaExecutionorderDALServer; }
            set { this.iRonaExecutionorderDALServer = value; }
        }

        public IRonaVenueorderDALServer IRonaVenueorderDALServer
        {
            get { return this.iRonaVenueorderDALServer; }
            set { this.iRonaVenueorderDALServer = value; }
        }
        #endregion
    }
}
