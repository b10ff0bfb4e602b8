/*
 * Caches the term rows of the current location in two lookups that Load fills together. One is a
 * dictionary from short name to the full term; the other is a two-way mapping between short name
 * and TrmCd. The getters read only these caches, so Load must run first.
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
    /// <summary>
    /// 期限管理
    /// </summary>
    public class YGTermImpl:IBaseData,IYGTerm
    {
        private Dictionary<string, YgTerm> dic = new Dictionary<string, YgTerm>();
        private Galvefen.Foundation.Utils.BidirectionalMapping<string, string> dic2 = new Galvefen.Foundation.Utils.BidirectionalMapping<string, string>();
        
        public IYgTermDALServer IYgTermDALServer { get; set; }

        #region IYGTerm 成员

        public YgTerm GetTermByShortname(string shortname)
        {
            // A null or empty short name returns null without touching the dictionary, and so does
            // an unknown one.
            if (!string.IsNullOrEmpty(shortname))
            if (dic.ContainsKey(shortname))
                return dic[shortname];
            return null;
        }

        public string GetTrmCdByShortname(string shortname)
        {
            if (!string.IsNullOrEmpty(shortname))
            {
                // Looks up by short name on the first side of the mapping and returns the paired
                // TrmCd.
                if (dic2.ContainsT1(shortname))
                    return dic2.GetT2(shortname);
            }
            return null;
        }

        public List<YgTerm> GetTerms()
        {
            // Sorts by MaturityOrder on every call into a new list; terms with equal MaturityOrder
            // keep the dictionary's enumeration order.
            return dic.Values.OrderBy(o => o.MaturityOrder).ToList();
        }

        #endregion

        #region IBaseData 成员

        public void Load()
        {
            Condition condition = new Condition();
            condition.TableName = "YgTerm";
            condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
            var result = IYgTermDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                if (result.Body != null)
                {
                    foreach (var item in result.Body)
                    {
                        // A repeated short name replaces the earlier row, so the last row returned
                        // is kept; a null Shortname makes ContainsKey throw.
                        if (dic.ContainsKey(item.Shortname))
                            dic.Remove(item.Shortname);

                        dic.Add(item.Shortname, item);

                        // Removing the old pairing by short name before adding keeps one TrmCd per
                        // short name in the mapping.
                        if (dic2.ContainsT1(item.Shortname))
                            dic2.RemoveByT1(item.Shortname);

                        dic2.Add(item.Shortname, item.TrmCd);
                    }
                }
            }
        }

        public void UnLoad()
        {
            dic.Clear();
        }

        #endregion
    }
}
