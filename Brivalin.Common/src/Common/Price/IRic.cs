/*
 * LoadRic and Clear bracket a ric table that maps ric to key and back, lists all rics, and lists
 * OtptDataCfgTbl rows per pair.
 */
using Galvefen.Model.Blender;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Price
{
    public interface IRic
    {
        void LoadRic();

        string GetKeyByRic(string ric);

        string GetRicByKey(string key);

        List<OtptDataCfgTbl> GetAllCfgByPair(string pair);

        List<string> GetAllRic();

        void Clear();
    }
}
