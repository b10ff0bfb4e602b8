/*
 * Keeps one merged external offer price per RIC in a synchronized Hashtable and serves copies of
 * it. Set is the write path. It merges each incoming price into the stored object for its RIC and
 * keeps open, close, high and low figures on that object. The two Get overloads are the read path,
 * and the key-based one first resolves a RIC through IRic. Set and the cloning step of Get take
 * the table's SyncRoot lock, so a clone is never taken while a merge is half done. Start and Stop
 * are empty lifecycle hooks, and Load and UnLoad only forward to them.
 */
using System;
using System.Collections;
using Brivalin.Common.Core;
using Brivalin.Common.Logger;
using Brivalin.Common.Security;
using Galvefen.Foundation.DataManager.Security;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Security;
using Galvefen.Model;
using Galvefen.Model.Instrument;
using Galvefen.Model.Pricing;
using Galvefen.Model.Position;



namespace Brivalin.Common.Price.ExtPrice
{
    public class ExtPriceCache : IExtPriceCache, IBaseData
    {
        //保存价格
        private Hashtable dicPriceCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Only the key-based Get uses this, to turn a price key into a RIC. It must be assigned
        /// before that overload is called, because a null reference here throws.
        /// </summary>
        public IRic IRic { get; set; }

        /// <summary>
        /// Nothing to prepare, since the table is created with the instance.
        /// </summary>
        public void Start()
        {
        }

        /// <summary>
        /// Returns the object that is cached for the RIC after the call, or the incoming price when
        /// it has no RIC. The price must not be null, because its RIC is read before any check.
        /// </summary>
        public ExtOfrPrice Set(ExtOfrPrice price)
        {
            // Entries are keyed by RIC alone. A price without one is logged and returned unmerged,
            // and it is never stored.
            string ric = price.Inr_Data_Idf;
            if (string.IsNullOrEmpty(ric))
            {
                // The currency pair is logged instead, because there is no RIC to name the entry.
                LogHelper.Error(string.Format("{0} Ric is null.", price.Ccypair_Engshtnm));
                return price;
            }
            // The first price seen for a RIC is stored as it is. Every later price updates that
            // same stored object field by field.
            lock (dicPriceCache.SyncRoot)
            {
            if (dicPriceCache.ContainsKey(ric))
            {
                // Only ExtOfrPrice objects are ever added by this class, so the cast gives back
                // the stored instance that is changed in place below.
                ExtOfrPrice oldPrice = dicPriceCache[ric] as ExtOfrPrice;
                // Merge rule: a field is overwritten only when the new price carries a value,
                // either a non-empty string or a nullable with HasValue. An empty or null field
                // keeps the earlier value.
                if (!string.IsNullOrEmpty(price.OfrId))
                {
                    oldPrice.OfrId = price.OfrId;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Grpg_Id))
                {
                    oldPrice.Ofr_Grpg_Id = price.Ofr_Grpg_Id;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Grpg_Name))
                {
                    oldPrice.Ofr_Grpg_Name = price.Ofr_Grpg_Name;
                }
                if (!string.IsNullOrEmpty(price.Ccypair_Engshtnm))
                {
                    oldPrice.Ccypair_Engshtnm = price.Ccypair_Engshtnm;
                }
                if (!string.IsNullOrEmpty(price.Dtsr_Nm))
                {
                    oldPrice.Dtsr_Nm = price.Dtsr_Nm;
                }
                if (!string.IsNullOrEmpty(price.Exrt_Txn_Tpcd))
                {
                    oldPrice.Exrt_Txn_Tpcd = price.Exrt_Txn_Tpcd;
                }
                if (!string.IsNullOrEmpty(price.Trm_Cd))
                {
                    oldPrice.Trm_Cd = price.Trm_Cd;
                }
                if (!string.IsNullOrEmpty(price.Ddln_Nm))
                {
                    oldPrice.Ddln_Nm = price.Ddln_Nm;
                }
                // Nullable numbers follow the same rule through HasValue, so a price carrying zero
                // does overwrite the stored value, while a null leaves it unchanged.
                if (price.Fwdswaptospotadj_Pctg.HasValue)
                {
                    oldPrice.Fwdswaptospotadj_Pctg = price.Fwdswaptospotadj_Pctg;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Dt))
                {
                    oldPrice.Ofr_Dt= price.Ofr_Dt;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Tm))
                {
                    oldPrice.Ofr_Tm= price.Ofr_Tm;
                }
                if (!string.IsNullOrEmpty(price.Prc_Snd_Dt))
                {
                    oldPrice.Prc_Snd_Dt= price.Prc_Snd_Dt;
                }
                if (!string.IsNullOrEmpty(price.Prc_Snd_Tm))
                {
                    oldPrice.Prc_Snd_Tm= price.Prc_Snd_Tm;
                }
                if (!string.IsNullOrEmpty(price.Ref_Ofr_Ind))
                {
                    oldPrice.Ref_Ofr_Ind = price.Ref_Ofr_Ind;
                }
                if (price.Dpnbt.HasValue)
                {
                    oldPrice.Dpnbt = price.Dpnbt;
                }
                if (price.Spot_Buy_Prc.HasValue)
                {
                    oldPrice.Spot_Buy_Prc= price.Spot_Buy_Prc;
                }
                if (price.Spot_Sell_Prc.HasValue)
                {
                    oldPrice.Spot_Sell_Prc= price.Spot_Sell_Prc;
                }
                if (price.Buy_Swppt_Num.HasValue)
                {
                    oldPrice.Buy_Swppt_Num = price.Buy_Swppt_Num;
                }
                if (price.Sell_Swppt_Num.HasValue)
                {
                    oldPrice.Sell_Swppt_Num = price.Sell_Swppt_Num;
                }
                if (price.OPNQTN_BUY_PRC.HasValue)
                {
                    oldPrice.OPNQTN_BUY_PRC = price.OPNQTN_BUY_PRC;
                }
                if (price.OPNQTN_SELL_PRC.HasValue)
                {
                    oldPrice.OPNQTN_SELL_PRC = price.OPNQTN_SELL_PRC;
                }
                if (price.CLSQT_BUY_PRC.HasValue)
                {
                    oldPrice.CLSQT_BUY_PRC = price.CLSQT_BUY_PRC;
                }
                if (price.CLSQT_SELL_PRC.HasValue)
                {
                    oldPrice.CLSQT_SELL_PRC = price.CLSQT_SELL_PRC;
                }
                if (!string.IsNullOrEmpty(price.ISNDFCURRENCY))
                    oldPrice.ISNDFCURRENCY = price.ISNDFCURRENCY;
                if (!string.IsNullOrEmpty(price.PARENTCURRENCY))
                    oldPrice.PARENTCURRENCY = price.PARENTCURRENCY;
                // After these fields the merge is complete. The type code tested next is therefore
                // the merged one, so a price that omits its type still takes the branch of the
                // stored type.
                if (!string.IsNullOrEmpty(price.NDFQUOTETYPE))
                    oldPrice.NDFQUOTETYPE = price.NDFQUOTETYPE;

                // Type "01" tracks statistics from the spot buy and sell prices. Every other type
                // tracks them from the buy and sell swap points.
                if ("01".Equals(oldPrice.Exrt_Txn_Tpcd))
                {
                    // Open and close that are still unset after the merge are seeded from the
                    // current merged value. Once set, they are not derived again.
                    if (!oldPrice.OPNQTN_BUY_PRC.HasValue)
                    {
                        // Worked case: on the first update after insertion, with a merged spot buy
                        // of 7.10 and no open set yet, open buy and close buy both become 7.10.
                        oldPrice.OPNQTN_BUY_PRC = oldPrice.Spot_Buy_Prc;
                    }
                    if (!oldPrice.OPNQTN_SELL_PRC.HasValue)
                    {
                        oldPrice.OPNQTN_SELL_PRC = oldPrice.Spot_Sell_Prc;
                    }
                    if (!oldPrice.CLSQT_BUY_PRC.HasValue)
                    {
                        oldPrice.CLSQT_BUY_PRC = oldPrice.Spot_Buy_Prc;
                    }
                    if (!oldPrice.CLSQT_SELL_PRC.HasValue)
                    {
                        oldPrice.CLSQT_SELL_PRC = oldPrice.Spot_Sell_Prc;
                    }

                    // High and low are compared against the merged value. With a stored high of
                    // 7.10 and a merged spot buy of 7.12, the high becomes 7.12.
                    if (oldPrice.HGST_BUY_PRC.HasValue)
                    {
                        if (oldPrice.Spot_Buy_Prc.HasValue && oldPrice.HGST_BUY_PRC.Value < oldPrice.Spot_Buy_Prc.Value)
                        {
                            oldPrice.HGST_BUY_PRC = oldPrice.Spot_Buy_Prc;
                        }
                    }
                    else
                    {
                        // An unset high takes the merged value as it is. That value may itself be
                        // null, in which case the high stays unset until a spot buy arrives.
                        oldPrice.HGST_BUY_PRC = oldPrice.Spot_Buy_Prc;
                    }
                    if (oldPrice.HGST_SELL_PRC.HasValue)
                    {
                        if (oldPrice.Spot_Sell_Prc.HasValue && oldPrice.HGST_SELL_PRC.Value < oldPrice.Spot_Sell_Prc.Value)
                        {
                            oldPrice.HGST_SELL_PRC = oldPrice.Spot_Sell_Prc;
                        }
                    }
                    else
                    {
                        oldPrice.HGST_SELL_PRC = oldPrice.Spot_Sell_Prc;
                    }
                    if (oldPrice.LWST_BUY_PRC.HasValue)
                    {
                        // With a stored low of 7.10 and a merged spot buy of 7.08, the low becomes
                        // 7.08. A null spot buy leaves the low unchanged.
                        if (oldPrice.Spot_Buy_Prc.HasValue && oldPrice.LWST_BUY_PRC.Value > oldPrice.Spot_Buy_Prc.Value)
                        {
                            oldPrice.LWST_BUY_PRC = oldPrice.Spot_Buy_Prc;
                        }
                    }
                    else
                    {
                        oldPrice.LWST_BUY_PRC = oldPrice.Spot_Buy_Prc;
                    }
                    if (oldPrice.LWST_SELL_PRC.HasValue)
                    {
                        if (oldPrice.Spot_Sell_Prc.HasValue && oldPrice.LWST_SELL_PRC.Value > oldPrice.Spot_Sell_Prc.Value)
                        {
                            oldPrice.LWST_SELL_PRC = oldPrice.Spot_Sell_Prc;
                        }
                    }
                    else
                    {
                        oldPrice.LWST_SELL_PRC = oldPrice.Spot_Sell_Prc;
                    }

                }
                else
                {
                    // Same seeding and high/low rules as the spot branch, fed from swap points.
                    // For example, a merged buy swap point of 12.5 with nothing set yet makes
                    // open, close, high and low buy all 12.5.
                    if (!oldPrice.OPNQTN_BUY_PRC.HasValue)
                    {
                        oldPrice.OPNQTN_BUY_PRC = oldPrice.Buy_Swppt_Num;
                    }
                    if (!oldPrice.OPNQTN_SELL_PRC.HasValue)
                    {
                        oldPrice.OPNQTN_SELL_PRC = oldPrice.Sell_Swppt_Num;
                    }
                    if (!oldPrice.CLSQT_BUY_PRC.HasValue)
                    {
                        oldPrice.CLSQT_BUY_PRC = oldPrice.Buy_Swppt_Num;
                    }
                    if (!oldPrice.CLSQT_SELL_PRC.HasValue)
                    {
                        oldPrice.CLSQT_SELL_PRC = oldPrice.Sell_Swppt_Num;
                    }
                    if (oldPrice.HGST_BUY_PRC.HasValue)
                    {
                        // A stored high of 15.0 stays put when the merged buy swap point is 12.5,
                        // because only a larger value replaces it.
                        if (oldPrice.Buy_Swppt_Num.HasValue && oldPrice.HGST_BUY_PRC.Value < oldPrice.Buy_Swppt_Num.Value)
                        {
                            oldPrice.HGST_BUY_PRC = oldPrice.Buy_Swppt_Num;
                        }
                    }
                    else
                    {
                        oldPrice.HGST_BUY_PRC = oldPrice.Buy_Swppt_Num;
                    }
                    if (oldPrice.HGST_SELL_PRC.HasValue)
                    {
                        if (oldPrice.Sell_Swppt_Num.HasValue && oldPrice.HGST_SELL_PRC.Value < oldPrice.Sell_Swppt_Num.Value)
                        {
                            oldPrice.HGST_SELL_PRC = oldPrice.Sell_Swppt_Num;
                        }
                    }
                    else
                    {
                        oldPrice.HGST_SELL_PRC = oldPrice.Sell_Swppt_Num;
                    }
                    if (oldPrice.LWST_BUY_PRC.HasValue)
                    {
                        if (oldPrice.Buy_Swppt_Num.HasValue && oldPrice.LWST_BUY_PRC.Value > oldPrice.Buy_Swppt_Num.Value)
                        {
                            oldPrice.LWST_BUY_PRC = oldPrice.Buy_Swppt_Num;
                        }
                    }
                    else
                    {
                        oldPrice.LWST_BUY_PRC = oldPrice.Buy_Swppt_Num;
                    }
                    if (oldPrice.LWST_SELL_PRC.HasValue)
                    {
                        // The sell low moves down only. A stored low of 8.0 becomes 7.5 when the
                        // merged sell swap point is 7.5.
                        if (oldPrice.Sell_Swppt_Num.HasValue && oldPrice.LWST_SELL_PRC.Value > oldPrice.Sell_Swppt_Num.Value)
                        {
                            oldPrice.LWST_SELL_PRC = oldPrice.Sell_Swppt_Num;
                        }
                    }
                    else
                    {
                        oldPrice.LWST_SELL_PRC = oldPrice.Sell_Swppt_Num;
                    }
                }
                // Callers receive the shared cached instance rather than a copy, so any change
                // they make updates the cache.
                price = oldPrice;
            }
            else
            {
                // A new entry gets no open, close, high or low seeding here. Those are filled from
                // the merged values on the next Set for the same RIC.
                try
                {
                    // Hashtable.Add throws on a duplicate key. That is not expected here, since
                    // adds run under the table lock. The exception is logged and the
                    // incoming price is returned without being stored.
                    dicPriceCache.Add(ric, price);
                }
                catch (Exception ex)
                {
                    // The failure is only logged. Execution then falls through to the return with
                    // the incoming price.
                    LogHelper.Error(ex);
                }
            }
            }
            // For a newly added RIC this is the same object now held in the table, so the caller
            // shares the cached instance in that case too.
            return price;
        }

        /// <summary>
        /// The four parts must match those used when the RIC mapping was built, or GetRicByKey
        /// finds nothing.
        /// </summary>
        public ExtOfrPrice Get(string type, string instrument, string symbol, string tenor)
        {
            // The key is built with the same PriceHelper.GetKey scheme used by the pricing handler
            // to find RICs.
            string key = PriceHelper.GetKey(type, instrument, symbol, tenor);
            string ric = this.IRic.GetRicByKey(key);
            // An unmapped key yields an empty or null RIC, and the overload below returns null for
            // it.
            return Get(ric);
        }

        public ExtOfrPrice Get(string ric)
        {
            // Stays null for an empty RIC or a RIC that has never been stored.
            ExtOfrPrice price = null;
            // A lookup with an empty or unknown RIC returns null.
            if (!string.IsNullOrEmpty(ric) && dicPriceCache.ContainsKey(ric))
            {
                // The stored reference is read before the lock is taken. Only the copy itself runs
                // under the lock, where it is kept apart from Set, which changes this same object
                // under that lock.
                ExtOfrPrice newPrice = dicPriceCache[ric] as ExtOfrPrice;
                // Returns a clone, so readers cannot change the cached entry and do not see later
                // merges into it.
                lock (dicPriceCache.SyncRoot)
                {
                    // Holding SyncRoot here means the clone sees either all of a merge or none of
                    // it, never a mix of old and new fields.
                    price = ObjectCopier.Clone(newPrice);
                }
            }
            return price;
        }


        /// <summary>
        /// Nothing to release, and the cached prices stay in the table.
        /// </summary>
        public void Stop()
        {
        }

        /// <summary>
        /// Load and UnLoad only forward to Start and Stop, and both of those are empty.
        /// </summary>
        public void Load()
        {
            this.Start();
        }

        public void UnLoad()
        {
            this.Stop();
        }


    }
}
