/*
 * Caches data for the logged-in user: symbol rows keyed by decimal SymbolId, FX symbol rows keyed
 * by string SymbolId, and every user-to-symbol row. For users whose group type is "C", symbols
 * come from a custom query filtered by account. For all other users, every symbol is loaded and
 * its Permission flag is set by whether its symbol group is linked to the user. Load fills all
 * three stores, selectSymbolListBySymbolGroupId repeats the symbol load, and the other select
 * methods filter cached rows. Rows are only added, never replaced, until UnLoad clears everything.
 */
using System;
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
using Galvefen.Model.DataManager.StaticData;
using Galvefen.DAL.Interface.DataManager.StaticData;

namespace Brivalin.Common.YG.BaseData
{
    public class YGSymbolRtCache : IYGSymbolRtCache, IBaseData
    {
        #region Private Variable

        /// <summary>
        /// Once an id is present, later rows with that id are ignored, so the first loaded copy is
        /// kept.
        /// </summary>
        private Dictionary<decimal, YgSymbolRt> dic = new Dictionary<decimal, YgSymbolRt>();
        private Dictionary<string, YgSymbolFxRt> dicFX = new Dictionary<string, YgSymbolFxRt>();
        /// <summary>
        /// Holds HrAtsuserSymbol rows for all users, set by getAllHr; getByUser filters them per
        /// user.
        /// </summary>
        private List<HrAtsuserSymbol> list = new List<HrAtsuserSymbol>();

        #endregion

        #region DI

        public IYgSymbolRtDALServer IYgSymbolRtDALServer { get; set; }
        public IYgSymbolFxRtDALServer IYgSymbolFxRtDALServer { get; set; }
        public IYgAtsuserSymbolgroupDALServer IYgAtsuserSymbolgroupDALServer { get; set; }
        public IHrAtsuserSymbolDALServer IHrAtsuserSymbolDALServer { get; set; }


        #endregion

        #region IYGSymbolRtCache 成员

        public List<YgSymbolRt> selectAllSymbol()
        {
            return dic.Values.ToList();
        }

        /// <summary>
        ///  根据产品类型过滤产品
        ///  根据用户的ATSType 过滤有权限的产品
        /// </summary>
        /// <param name="symbolGroupId"></param>
        /// <returns></returns>
        public List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId)
        {
            // Reloads symbols through the same two paths as Load before filtering, so newly
            // visible rows are added; rows already cached are not updated.
            if ("C".Equals(LocalEnv.UserInfo.GALVEFENGroupType))
            {
                var condition = new Condition();
                condition.TableName = "YmClient";
                condition.AndCondition(new ConditionInfo("Account", LocalEnv.UserInfo.UserName, ConditionOperator.Equal, false));
                var result = IYgSymbolRtDALServer.SelectByCustom(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    if (result.Body != null)
                    {
                        // Rows are inserted in SymbolId order via SymbolCompare. Permission is not
                        // set on this path, so these rows keep whatever value the query returned.
                        result.Body.Sort(new SymbolCompare());
                        foreach (var item in result.Body)
                        {
                            if (!dic.ContainsKey(item.SymbolId))
                                dic.Add(item.SymbolId, item);
                        }
                    }
                }
            }
            else
            {
                // Collects the symbol group ids linked to this user. With groups ["G1"], a G1
                // symbol gets Permission true and a G2 symbol false.
                List<string> symbolGroupIdList = new List<string>();

                var conditionC = new Condition();
                conditionC.TableName = "YgAtsuserSymbolgroup";
                conditionC.AndCondition("AtsuserShortname", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);
                var result_atc = IYgAtsuserSymbolgroupDALServer.Select(conditionC);
                if (WebServicesHelper.CheckResult(result_atc.Header, true))
                {
                    if (result_atc.Body != null)
                    {
                        foreach (var symbolGroup in result_atc.Body)
                        {
                            symbolGroupIdList.Add(symbolGroup.SymbolGroupId);
                        }
                    }
                }

                var condition = new Condition();
                condition.TableName = "YgSymbolRt";
                // The condition is empty, so every symbol row is fetched, with no location or user
                // filter.
                var result = IYgSymbolRtDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    if (result.Body != null)
                    {
                        foreach (var item in result.Body)
                        {
                            if (symbolGroupIdList.IndexOf(item.SymbolGroupId) >= 0)
                            {
                                item.Permission = true;
                            }
                            else
                            {
                                item.Permission = false;
                            }

                            // Permission is set on the fresh row even when it is not added, so an
                            // already cached row keeps its old flag.
                            if (!dic.ContainsKey(item.SymbolId))
                                dic.Add(item.SymbolId, item);
                        }
                    }
                }
            }
            // Filters the whole cache by exact group id, so rows without permission are returned
            // too.
            return dic.Values.ToList().Where(ys =>
             {
                 if (ys.SymbolGroupId == symbolGroupId)
                     return true;
                 return false;
             }).ToList();
        }

        /// <summary>
        /// ByName And byGroup
        /// </summary>
        /// <param name="name"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        public YgSymbolRt selectByNameAndGroup(string name, string group)
        {
            // When no row matches both group and name, returns a new empty YgSymbolRt rather than
            // null, so callers cannot test for null.
            var temp=new YgSymbolRt();
            foreach(var item in dic.Values)
            {
                if (item.SymbolGroupId == group && item.Symbol == name)
                    return item;
            }
            return temp;
        }

        /// <summary>
        /// Returns the first permitted row with this symbol in dictionary order, or null;
        /// non-permitted rows with the same symbol are skipped.
        /// </summary>
        public YgSymbolRt selectBySymbol_C(string symbol)
        {
            foreach(var item in dic.Values)
            {
                if(item.Symbol==symbol)
                {
                    if(item.Permission)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        public YgSymbolRt selectBySymbolID(decimal symbolid)
        {
            if (dic.ContainsKey(symbolid))
                return dic[symbolid];

            // An unknown id also yields a new empty object instead of null.
            return new YgSymbolRt();
        }

        public List<YgSymbolRt> selectAllSymbolOfPerssion()
        {
            // Starts from the permitted rows. If the user has any HrAtsuserSymbol rows, only
            // symbols listed there are kept; with none, every permitted row is returned.
            var re = dic.Values.ToList().Where(ys =>
            {
                if (ys.Permission)
                    return true;
                return false;
            }).ToList();

            var userList = getByLocal_User();

            if (userList.Count > 0)
            {
                List<YgSymbolRt> reList = new List<YgSymbolRt>();

                foreach (var item in re)
                {
                    // A symbol listed twice for the user is added twice, so two rows for one
                    // symbol put two copies of it in reList.
                    foreach (var item2 in userList)
                    {
                        if (item.Symbol == item2.Symbol)
                        {
                            reList.Add(item);
                        }
                    }
                }

                return reList;
            }
            else
                return re;
        }

        /// <summary>
        /// Looks in the FX cache by string id and returns null when the id is absent, unlike
        /// selectBySymbolID.
        /// </summary>
        public YgSymbolFxRt selectBySymbolId(string symbolid)
        {
            YgSymbolFxRt re = null;
            if (dicFX.ContainsKey(symbolid))
            {
                re = dicFX[symbolid];
            }
            return re;
        }

        #endregion

        #region IBaseData 成员

        public void Load()
        {
            try
            {
                // This symbol load mirrors selectSymbolListBySymbolGroupId, so a change to one
                // path needs the same change in the other.
                if ("C".Equals(LocalEnv.UserInfo.GALVEFENGroupType))
                {
                    var condition = new Condition();
                    condition.TableName = "YmClient";
                    condition.AndCondition(new ConditionInfo("Account", LocalEnv.UserInfo.UserName, ConditionOperator.Equal, false));
                    var result = IYgSymbolRtDALServer.SelectByCustom(condition);
                    if (WebServicesHelper.CheckResult(result.Header, true))
                    {
                        if (result.Body != null)
                        {
                            result.Body.Sort(new SymbolCompare());
                            foreach (var item in result.Body)
                            {
                                if (!dic.ContainsKey(item.SymbolId))
                                    dic.Add(item.SymbolId, item);
                            }
                        }
                    }
                }
                else
                {
                    List<string> symbolGroupIdList = new List<string>();

                    var conditionC = new Condition();
                    conditionC.TableName = "YgAtsuserSymbolgroup";
                    conditionC.AndCondition("AtsuserShortname", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);
                    var result_atc = IYgAtsuserSymbolgroupDALServer.Select(conditionC);
                    if (WebServicesHelper.CheckResult(result_atc.Header, true))
                    {
                        if (result_atc.Body != null)
                        {
                            foreach (var symbolGroup in result_atc.Body)
                            {
                                symbolGroupIdList.Add(symbolGroup.SymbolGroupId);
                            }
                        }
                    }

                    var condition = new Condition();
                    condition.TableName = "YgSymbolRt";
                    var result = IYgSymbolRtDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header, true))
                    {
                        if (result.Body != null)
                        {
                            foreach (var item in result.Body)
                            {
                                if (symbolGroupIdList.IndexOf(item.SymbolGroupId) >= 0)
                                {
                                    item.Permission = true;
                                }
                                else
                                {
                                    item.Permission = false;
                                }

                                if (!dic.ContainsKey(item.SymbolId))
                                    dic.Add(item.SymbolId, item);
                            }
                        }
                    }
                }

                // Loads every FX symbol row regardless of user or location. An exception here is
                // logged, and the symbol rows already added stay.
                var condition1 = new Condition();
                condition1.TableName = "YgSymbolFxRt";
                var result1 = IYgSymbolFxRtDALServer.Select(condition1);
                if (WebServicesHelper.CheckResult(result1.Header, true))
                {
                    if (result1.Body != null)
                    {
                        foreach (var item in result1.Body)
                        {
                            if (!dicFX.ContainsKey(item.SymbolId))
                                dicFX.Add(item.SymbolId, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // Called outside the try, so it runs even after a logged failure, and an exception
            // from it reaches the caller of Load.
            getAllHr();
        }

        public void UnLoad()
        {
            // After this, every lookup sees an empty cache until Load runs again.
            dic.Clear();
            dicFX.Clear();
            list.Clear();
        }

        #endregion

        private void getAllHr()
        {
            var condition = new Condition();
            condition.TableName = "HrAtsuserSymbol";
            var result = IHrAtsuserSymbolDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(result.Header, true))
            {
                if (result.Body != null)
                {
                    // Replaces the list outright rather than merging; if the call fails or returns
                    // no body, the previous list stays.
                    list = result.Body;
                }
            }
        }

        public List<HrAtsuserSymbol> getByUser(string user)
        {
            List<HrAtsuserSymbol> relist = new List<HrAtsuserSymbol>();
            foreach (var item in list)
            {
                // Exact, case-sensitive ordinal match on the short name.
                if (item.AtsuserShortname == user)
                {
                    relist.Add(item);
                }
            }
            return relist;
        }

        public List<HrAtsuserSymbol> getByLocal_User()
        {
            return getByUser(LocalEnv.UserInfo.UserName);
        }
    }

    public class SymbolCompare:IComparer<YgSymbolRt>
    {
        public int Compare(YgSymbolRt x, YgSymbolRt y)
        {
            int c = 0;
            // If either side is null the method returns 0, so null rows have no fixed place in the
            // sort.
            if (x != null && y != null)
            {
                c = x.SymbolId.CompareTo(y.SymbolId);
            }
            return c;
        }
    }
}
