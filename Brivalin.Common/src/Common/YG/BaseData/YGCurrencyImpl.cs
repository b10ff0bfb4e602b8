/*
 * Caches the currency rows of the current location in memory, keyed by short name. Load must run
 * before the lookups, which read only the dictionary. UnLoad empties it, and a later Load refills
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;

using CEDA;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils;
using Brivalin.Common.Utils;
using Galvefen.Foundation.Condition;
using Galvefen.Model.YG;
using Galvefen.DAL.Interface.YG;

namespace Brivalin.Common.YG.BaseData
{
    public class YGCurrencyImpl:IYGCurrency,IBaseData
    {
        private Dictionary<string, YgCurrency> dic = new Dictionary<string, YgCurrency>();

        public IYgCurrencyDALServer IYgCurrencyDALServer { get;set; }

        #region IBaseData 成员

        public void Load()
        {
            Condition condition = new Condition() { TableName = "YgCurrency" };
            condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
            var result= IYgCurrencyDALServer.Select(condition);
            // When the header check fails, nothing is added and the cache keeps whatever it
            // already held.
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                if (result.Body != null)
                {
                    foreach (var item in result.Body)
                    {
                        // Rows with no short name are skipped. For a repeated short name, the
                        // later row replaces the earlier one.
                        if (item != null && !string.IsNullOrEmpty(item.Shortname))
                        {
                            if (dic.ContainsKey(item.Shortname))
                                dic.Remove(item.Shortname);

                            dic.Add(item.Shortname, item);
                        }
                    }
                }
            }
        }

        public void UnLoad()
        {
            dic.Clear();
        }

        #endregion

        #region IYGCurrency 成员

        public Galvefen.Model.YG.YgCurrency GetCurrency(string shortName)
        {
            // An unknown short name returns null; a null shortName makes ContainsKey throw.
            if (dic.ContainsKey(shortName))
            {
                return dic[shortName];
            }
            return null;
        }

        public List<YgCurrency> GetCurrencys()
        {
            // Returns a new list each call, so callers can change the list without touching the
            // cache; the currency objects themselves are shared.
            return dic.Values.ToList();
        }

        #endregion
    }
}
