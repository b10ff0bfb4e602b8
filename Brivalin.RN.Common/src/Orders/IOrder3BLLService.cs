/*
 * Service contract for order reference data. The Select methods take no arguments and return whole
 * sets of accounts, customers, key/values, algos, TIFs, symbols, destination symbols and venues.
 * The take methods filter by key name, destination or symbol. InitData and the IsExternalInitData
 * flag are declared together, and the interface leaves how they interact to implementations.
 */
using Galvefen.Model.RN;
using System.Collections.Generic;

namespace Brivalin.RN.Common.Orders
{
    public interface IOrder3BLLService
    {
        bool IsExternalInitData { set; get; }
        void InitData();
        List<RonaTargetdestAccout> SelectAccout();

        List<RonaCustomer> SelectRonaCustomer();
        List<RonaKeyvalue> SelectRonaKeyvalue();
        List<RonaTargetdestAlgo> SelectAlgo();
        List<RonaTargetdestTifs> SelectTifs();
        List<RonaSymbol> SelectSymbol();
        List<RonaKeyvalue> takeKV(string keyName);
        /// <summary>
        /// Takes a list of destinations, so one call covers several of them.
        /// </summary>
        List<RonaTargetdestAlgo> takeAlgoByDest(List<string> listDest);

        List<RonaKeyvalue> takeTifsByDest(List<string> listDest);
        /// <summary>
        /// Returns one string, not a list of rows.
        /// </summary>
        string takeSymbolByDestSymbol(string symbol);
        List<RonaTargetdestSymbol> SelectTargetdestSymbol();
        /// <summary>
        /// Returns a single row matched on both destination and symbol.
        /// </summary>
        RonaTargetdestSymbol takeTargetdestSymbol(string dest, string symbol);

        List<RonaVenueorder> SelectRonaVenueorderBy(string dealNo, string strateOrdId);

        /**
         * 查询Venue
         * 
         */
        List<RonaTargetdestVenue> SelectVenue();

        /**
         * 根据dest取venue
         * 
         */
        List<RonaTargetdestVenue> takeVenueByDest(string dest);

    }
}
