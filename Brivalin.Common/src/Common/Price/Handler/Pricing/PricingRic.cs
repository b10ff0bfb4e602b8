/*
 * Keeps two in-memory lookup tables built from the OtptDataCfgTbl configuration rows: one maps a
 * dot-joined price key to the row's InrDataIdf (the RIC), and the other groups rows by currency
 * pair. Load fills both tables from a single unfiltered Select. GetRicByKey first tries the table
 * and, on a miss, queries for that one key and adds any row it finds to both tables. UnLoad
 * empties both tables, so calling Load after UnLoad rebuilds them from the data source.
 */
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Copyable;
using Galvefen.Model.Blender;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;

namespace Brivalin.Common.Price.Handler.Pricing
{
    public class PricingRic :IBaseData, IRic
    {
        public Galvefen.DAL.Interface.Blender.IOtptDataCfgTblDALServer IOtptDataCfgTblDALServer
        {
            get;
            set;
        }
        /// <summary>
        /// Two-way map between the key built by PriceHelper.GetKey and the RIC, so GetRicByKey and
        /// GetKeyByRic can each look up by their own side.
        /// </summary>
        private BidirectionalMapping<string, string> keyRicDic = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Groups configuration rows by CcypairEngshtnm; each pair holds a list that grows as rows
        /// are read.
        /// </summary>
        private BidirectionalMapping<string, List<OtptDataCfgTbl>> dicPairCfg = new BidirectionalMapping<string, List<OtptDataCfgTbl>>();
        public void LoadRic()
        {
            try
            {
                var header = IOtptDataCfgTblDALServer.Select(new Galvefen.Foundation.Condition.Condition
                {
                    TableName = "OtptDataCfgTbl"
                });
                // Rows are read only when the result header passes the check. Otherwise both
                // tables keep their current contents.
                if (WebServicesHelper.CheckResult(header.Header, false))
                {
                    List<OtptDataCfgTbl> list = header.Body;
                    foreach (OtptDataCfgTbl otptDataCfgTbl in list)
                    {
                        // A null OfrGrpgId becomes "", which leaves an empty segment in the key.
                        // For example, type "A", a null group, pair "USD/CNY" and term "1M" give
                        // "A..USD.CNY.1M".
                        string key = PriceHelper.GetKey(otptDataCfgTbl.ExrtTxnTpcd, otptDataCfgTbl.OfrGrpgId ?? "", otptDataCfgTbl.CcypairEngshtnm, otptDataCfgTbl.TrmCd);
                        this.keyRicDic.Add(key, otptDataCfgTbl.InrDataIdf);
                        if(!dicPairCfg.ContainsT1(otptDataCfgTbl.CcypairEngshtnm)) dicPairCfg.Add(otptDataCfgTbl.CcypairEngshtnm, new List<OtptDataCfgTbl>());
                        dicPairCfg.GetT2(otptDataCfgTbl.CcypairEngshtnm).Add(otptDataCfgTbl);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop, but rows already added stay in both tables.
                LogHelper.Error(e);
            }
        }
        /// <summary>
        /// Reverse lookup from a RIC to its price key. It reads only the in-memory table and never
        /// falls back to the database.
        /// </summary>
        public string GetKeyByRic(string ric)
        {
            return this.keyRicDic.GetT1(ric);
        }
        /// <summary>
        /// A cache miss costs one database query. Any RIC found is stored, so the next call for the
        /// same key is answered from memory.
        /// </summary>
        public string GetRicByKey(string key)
        {
            if(this.keyRicDic.ContainsT1(key)) return this.keyRicDic.GetT2(key);
            else return GetRicFromDB(key);
        }
        /// <summary>
        /// Returns null for an empty key, a key that does not split into five parts, an empty
        /// result, a failed header check or an exception; each of these cases is logged or silent,
        /// and none is cached.
        /// </summary>
        private string GetRicFromDB(string key)
        {
            string ric = null;
            if (!string.IsNullOrEmpty(key))
            {
                string[] vals = key.Split('.');
                // Five parts are expected because GetKey turns the "/" in the pair into ".", so
                // "A.G1.USD.CNY.1M" splits into A, G1, USD, CNY and 1M.
                if (vals.Length == 5)
                {
                    Galvefen.Foundation.Condition.Condition condition = new Galvefen.Foundation.Condition.Condition();
                    condition.TableName = "OtptDataCfgTbl";
                    condition.AndCondition("ExrtTxnTpcd", vals[0]);
                    condition.AndCondition("OfrGrpgId", vals[1]);
                    // Rejoins the two currency parts with "/" to match the stored pair format, for
                    // example USD and CNY give "USD/CNY".
                    condition.AndCondition("CcypairEngshtnm", (vals[2] + "/" + vals[3]));
                    condition.AndCondition("TrmCd", vals[4]);
                    try
                    {
                        var header = IOtptDataCfgTblDALServer.Select(condition);
                        if (WebServicesHelper.CheckResult(header.Header, false))
                        {
                            if (header.Body.Count > 0)
                            {
                                ric = header.Body[0].InrDataIdf;
                                // Only the first matching row is used. A null or empty RIC is not
                                // added to the key table, but its row is still appended to the
                                // pair list below.
                                if (!this.keyRicDic.ContainsT1(key) && !string.IsNullOrEmpty(ric)) this.keyRicDic.Add(key, ric);
                                if (!dicPairCfg.ContainsT1(header.Body[0].CcypairEngshtnm)) 
                                dicPairCfg.Add(header.Body[0].CcypairEngshtnm, new List<OtptDataCfgTbl>());
                                dicPairCfg.GetT2(header.Body[0].CcypairEngshtnm).Add(header.Body[0]);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.Error(e);
                    }
                }
            }
            return ric;
        }
        public List<string> GetAllRic()
        {
            return this.keyRicDic.GetAllT2();
        }

        /// <summary>
        /// Returns the list object held in the table, so changes a caller makes to it are visible
        /// to later callers.
        /// </summary>
        public List<OtptDataCfgTbl> GetAllCfgByPair(string pair)
        {
            return dicPairCfg.GetT2(pair);
        }

        public void Clear()
        {
            this.keyRicDic.Clear();
            this.dicPairCfg.Clear();
        }

        /// <summary>
        /// Load and UnLoad are the IBaseData lifecycle hooks; they map to LoadRic and Clear.
        /// </summary>
        public void Load()
        {
            this.LoadRic();
        }

        public void UnLoad()
        {
            this.Clear();
        }
    }
}
