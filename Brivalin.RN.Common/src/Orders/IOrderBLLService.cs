/*
 * Declares the query side for order reference data: each ISelect method returns a list of
 * Galvefen.Model.RN rows, filtered by destination, destination short name, symbol, account, key
 * name or deal identifiers. ISelectKV narrows a key-name lookup with a second string. The
 * venue-order query pairs one deal number with one strategy order id. The execution query takes
 * lists of deal numbers and venue order ids, and its comment limits it to the current day's fills.
 */
using Galvefen.Model.RN;
using System;
using System.Collections.Generic;

namespace Brivalin.RN.Common.Orders
{
    public interface IOrderBLLService
    {

        /// <summary>
        /// This is the only query here without a filter argument.
        /// </summary>
        List<RonaTargetDestination> ISelectDestination();

        /**
        * 获取键值表的数据，根据keyname
        * 
        */
        List<RonaKeyvalue> ISelectKV(string keyName,String internalvalue);

        /**
        * 查询校成交数据，是通过msgtype为8的，查询的范围是当天的成交数据
        * 
        */
        List<RonaExecutionorder> ISelectRonaExecutionorder(List<string> DealNo, List<string> VenueOrdId);

        /**
         * 通过destination获取RonaTargetdestAlgo
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestAlgo> ISelectAlgoByDestination(string dest);

        /**
         * 通过destination获取 RonaTargetdestSymbol
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestSymbol> ISelectDestSymbolByDestination(string dest);


        /**
         * 通过destination获取RonaTargetdestTifs
         * 
         * @param dest
         * @return
         */
        List<RonaTargetdestTifs> ISelectTifsByDestination(string dest);


        /**
         * 通过destination的symbol获取RonaSymbol
         * 
         * @param symbol
         * @return
         */
        List<RonaSymbol> ISelectSymbolByDestSymbol(string symbol);

        /**
         * 通过destination获取RonaTargetdestAccout
         * 
         * @param destShortName
         * @return
         */
        List<RonaTargetdestAccout> ISelectAccountByDestination(string destShortName);

        /**
         * 通过account获取RonaTargetdestAccout
         * 
         * @param account
         * @return
         */
        List<RonaTargetdestAccout> ISelectAccoutByAccout(string account);


        /**
         * 通过dealNo和strateOrdId获取RonaVenueorder
         * 
         * @param dealNo
         * @param strateOrdId
         * @return
         */
        List<RonaVenueorder> ISelectRonaVenueorder(string dealNo,string strateOrdId);

    }
}
