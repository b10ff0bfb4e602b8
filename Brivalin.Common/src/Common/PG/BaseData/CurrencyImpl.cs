/*
 * Caches the currency list from a data-access service. Load queries it and keeps the body only
 * when the result header passes the check, and GetAllCurrency returns that list, or a new empty
 * one if no Load has succeeded.
 */
using Galvefen.Model;
using Galvefen.DAL.Interface.StaticData;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Common.Core;

namespace Brivalin.Common.PG.BaseData
{
    public class CurrencyImpl : ICurrency, IBaseData
    {
        public ICurrencyDALServer ICurrencyDALServer { get; set; }

        private List<Currency> list = null;
        public List<Currency> GetAllCurrency()
        {
            return list ?? new List<Currency>();
        }

        public void Load()
        {
            var result = ICurrencyDALServer.Select();
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                list = result.Body;
            }
        }

        public void UnLoad()
        {
        }
    }
}
