/*
 * Declares a cache of order reference data: destinations, key/value entries, per-destination
 * algos, symbols, TIFs and accounts, venue orders and same-day execution orders, each returned as
 * a list of Galvefen.Model.RN rows. Its typed take methods have the same parameter lists as the
 * ISelect queries in IOrderBLLService, so an implementation can forward each lookup unchanged.
 * Alongside them sits a plain string-keyed object store. The interface fixes no call order and no
 * result for a missing key.
 */
using Galvefen.Model.RN;
using System.Collections.Generic;

namespace Brivalin.RN.Common.Orders.Data
{
    /**
      * 缓存
      */
    public interface ICache
    {

        /**
        * 获取RonaTargetDestination
        * 
        * @return
        */

        List<RonaTargetDestination> takeDestination();
        /**
        * 获取键值表的数据，根据keyname
        * 
        */
        List<RonaKeyvalue> takeKV(string keyName,string internalvalue);


        /**
         * 通过destination获取RonaTargetdestAlgo
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestAlgo> takeAlgoByDestination(string dest);

        /**
         * 通过destination获取 RonaTargetdestSymbol
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestSymbol> takeDestSymbolByDestination(string dest);


        /**
         * 通过destination获取RonaTargetdestTifs
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestTifs> takeTifsByDestination(string dest);


        /**
         * 通过destination的symbol获取RonaSymbol
         * 
         * @param symbol
         * @return
         */
        List<RonaSymbol> takeSymbolByDestSymbol(string symbol);

        /**
         * 通过destination获取RonaTargetdestAccout
         * 
         * @param destShortName
         * @return
         */
        List<RonaTargetdestAccout> takeAccountByDestination(string destShortName);

        /**
         * 通过account获取RonaTargetdestAccout
         * 
         * @param account
         * @return
         */
        List<RonaTargetdestAccout> takeAccountByAccount(string account);


        /**
         * 通过dealNo和strateOrdId获取RonaVenueorder
         * 
         * @param dealNo
         * @param strateOrdId
         * @return
         */
        List<RonaVenueorder> takeRonaVenueorder(string dealNo, string strateOrdId);

        /// <summary>
        /// This is the generic store: add puts any object under a key, chack takes a key and
        /// answers with a bool, and take returns the value as object, so callers must cast it.
        /// clear takes no key, so there is no removal of a single entry.
        /// </summary>
        bool chack(string key);
        void clear();
        object take(string key);
        void add(string key, object value);




        /**
        * 查询校成交数据，是通过msgtype为8的，查询的范围是当天的成交数据
        * 
        */
        List<RonaExecutionorder> takeRonaExecutionorder(List<string> DealNo, List<string> VenueOrdId);

    }
}
