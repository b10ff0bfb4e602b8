/*
 * LoadSymbol and Clear bracket a symbol store. Per-symbol lookups return ints (GetDps, GetFwdDps,
 * GetFwdswaptospotadjPctg), two strings, and a CcypairTbl, while GetAllSymbol lists the symbols.
 */
using System;
using Galvefen.Model.Blender;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Price
{
    public interface ISymbol
    {
        void LoadSymbol();

        int GetDps(string symbol);

        int GetFwdDps(string symbol);

        List<string> GetAllSymbol();

        void Clear();

        int GetFwdswaptospotadjPctg(String symbol);

        String GetExrtplsmnnupcTpcd(String symbol);

        CcypairTbl GetPairByName(String symbol);

        String GetDtClmtdTpcd(String symbol);

    }
}
