/*
 * Caches the latest OfrRate for each RIC (Inr_Data_Idf). Set merges each incoming rate into the
 * object already stored for that RIC, or stores the rate as-is the first time it is seen. Get
 * turns the type, instrument, symbol and tenor into a key, resolves it to a RIC through IRic, and
 * returns a clone taken while the stored rate is locked. For rates with Ofr_Mode_Cd "01", Set
 * queues the RIC for a countdown. A worker thread started by Start recomputes the remaining
 * validity about once a second and pushes each update through IPrice.OnPrice until the time runs
 * out. Start, which Load calls, must run before Set sees a mode "01" rate, because the queueing
 * step signals are1.
 */
using Galvefen.Foundation.Utils.Copyable;
using Brivalin.Common.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Brivalin.Common.Price
{
    [Serializable]
    public class PriceCache : IBaseData, IPriceCache
    {
        /// <summary>
        /// Synchronized wrapper so Set, Get and the countdown thread can touch the table
        /// concurrently; each stored OfrRate is locked while it is merged, copied or counted down.
        /// </summary>
        private Hashtable dicPriceCache = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// Wakes the worker when Set queues a RIC while the worker is waiting on an empty list.
        /// Start creates a new instance each time it runs.
        /// </summary>
        private AutoResetEvent are1 = null;//手工计时信号量
        /// <summary>
        /// Checked by the worker loop and during each pass; Stop sets it to end the loop.
        /// </summary>
        private bool stop = false;
        /// <summary>
        /// RICs whose countdown is being ticked. The worker adds to and removes from this list, and
        /// Stop clears it.
        /// </summary>
        private List<string> ricManualRateTimeOut = new List<string>();
        /// <summary>
        /// Staging list that Set fills and the worker drains into the active list. Its lock also
        /// guards removals from the active list.
        /// </summary>
        private List<string> ricManualRateTimeOutAdd = new List<string>();
        /// <summary>
        /// Receives every countdown tick, including the final "000000" one.
        /// </summary>
        public IPrice IPrice { get; set; }
        /// <summary>
        /// Resolves a price key to a RIC in Get. It must be assigned before Get is called.
        /// </summary>
        public IRic IRic { get; set; }
        /// <summary>
        /// Runs the countdown loop on a thread-pool thread until Stop sets the stop flag.
        /// </summary>
        public void Start()
        {
            stop = false;
            are1 = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(m =>
            {
                initDealManualRateTimeOut();
            });
        }
        /// <summary>
        /// 设置缓存点报价
        /// </summary>
        public Galvefen.Model.Pricing.OfrRate Set(Galvefen.Model.Pricing.OfrRate price)
        {
            // The RIC is the cache key. A rate with no RIC is logged and returned unchanged; it is
            // neither cached nor queued for a countdown.
            string ric = price.Inr_Data_Idf;
            if (string.IsNullOrEmpty(ric))
            {
                LogHelper.Error(string.Format("{0} Ric is null.", price.Ccypair_Engshtnm));
                return price;
            }

            // 将新的价格缓存到系统中
            if (dicPriceCache.ContainsKey(ric))
            {
                // 如果系统中已经缓存了对应的Key，也就是Symbol+Svr=Ric，则不处理新价,临时只更新，本地价
                Galvefen.Model.Pricing.OfrRate priceCache = dicPriceCache[ric] as Galvefen.Model.Pricing.OfrRate;
                // Merge rules: most string fields are overwritten only by non-empty values, and
                // nullable fields only by non-null values. PRC_CRBTMOD_CD, MNUL_FREEZE_FLAG and
                // Manual_Mid_Rate are always overwritten, even with null. LocalDateTime is filled
                // only if the cached rate has none.
                lock (priceCache)
                {
                if (!string.IsNullOrEmpty(price.OfrId))
                {
                    priceCache.OfrId = price.OfrId;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Grpg_Id))
                {
                    priceCache.Ofr_Grpg_Id = price.Ofr_Grpg_Id;
                }
                if (!string.IsNullOrEmpty(price.Ccypair_Engshtnm))
                {
                    priceCache.Ccypair_Engshtnm = price.Ccypair_Engshtnm;
                }
                if (!string.IsNullOrEmpty(price.Trm_Cd))
                {
                    priceCache.Trm_Cd = price.Trm_Cd;
                }
                if (!string.IsNullOrEmpty(price.Exrt_Txn_Tpcd))
                {
                    priceCache.Exrt_Txn_Tpcd = price.Exrt_Txn_Tpcd;
                }
                if (!string.IsNullOrEmpty(price.Empe_Id_Land_Nm))
                {
                    priceCache.Empe_Id_Land_Nm = price.Empe_Id_Land_Nm;
                }
                if (!string.IsNullOrEmpty(price.Dtsr_Nm))
                {
                    priceCache.Dtsr_Nm = price.Dtsr_Nm;
                }
                if (!string.IsNullOrEmpty(price.Prc_Snd_Dt))
                {
                    priceCache.Prc_Snd_Dt = price.Prc_Snd_Dt;
                }
                if (!string.IsNullOrEmpty(price.Prc_Snd_Tm))
                {
                    priceCache.Prc_Snd_Tm = price.Prc_Snd_Tm;
                }
                if (price.LVL_TEMP_PNTDIF_NUM != null && price.LVL_TEMP_PNTDIF_NUM != null)
                {
                    priceCache.LVL_TEMP_PNTDIF_NUM = price.LVL_TEMP_PNTDIF_NUM;
                }
                if (price.VRTL_TEMP_PNTDIF_NUM != null && price.VRTL_TEMP_PNTDIF_NUM != null)
                {
                    priceCache.VRTL_TEMP_PNTDIF_NUM = price.VRTL_TEMP_PNTDIF_NUM;
                }
                if (!string.IsNullOrEmpty(price.PNTDIF_LYR_IND))
                {
                    priceCache.PNTDIF_LYR_IND = price.PNTDIF_LYR_IND;
                }
                if (price.Dpnbt != null && price.Dpnbt != null)
                {
                    priceCache.Dpnbt = price.Dpnbt;
                }
                if (price.Pntdif_Cnv_Ceft != null && price.Pntdif_Cnv_Ceft != null)
                {
                    priceCache.Pntdif_Cnv_Ceft = price.Pntdif_Cnv_Ceft;
                }
                if (!priceCache.LocalDateTime.HasValue && price.LocalDateTime.HasValue) priceCache.LocalDateTime = price.LocalDateTime;

                priceCache.PRC_CRBTMOD_CD = price.PRC_CRBTMOD_CD;
                priceCache.MNUL_FREEZE_FLAG = price.MNUL_FREEZE_FLAG;
                // Scenarios are matched by SCN_TPCD. Every cached entry with that code gets the
                // incoming SCN_ID and AUTO_CHG_SCN_IND, and an incoming scenario with no match is
                // added through Copy().
                if (price.NoScenarios != null)
                {
                    if (priceCache.NoScenarios == null)
                    {
                        priceCache.NoScenarios = new List<Galvefen.Model.Pricing.Scenario>();
                    }
                    foreach (var item in price.NoScenarios)
                    {
                        bool flag = false;
                        foreach (var oldItem in priceCache.NoScenarios)
                        {
                            if (item.SCN_TPCD == oldItem.SCN_TPCD)
                            {
                                flag = true;
                                oldItem.SCN_ID = item.SCN_ID;
                                oldItem.AUTO_CHG_SCN_IND = item.AUTO_CHG_SCN_IND;
                            }
                        }
                        if (!flag)
                        {
                            priceCache.NoScenarios.Add(item.Copy() as Galvefen.Model.Pricing.Scenario);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(price.Exrt_Form_Cd))
                {
                    priceCache.Exrt_Form_Cd = price.Exrt_Form_Cd;
                }
                if (!string.IsNullOrEmpty(price.Ofr_Mode_Cd))
                {
                    priceCache.Ofr_Mode_Cd = price.Ofr_Mode_Cd;
                }
                // The validity countdown restarts when the incoming valid time or Mnt_DT differs
                // from the cached one, or when the start time differs. The comparison uses the
                // cached start time and date from before the overwrite below, so this block must
                // stay ahead of those assignments.
                if (!string.IsNullOrEmpty(price.Mnul_Ofr_Vld_Tm))
                    if (!(priceCache.Mnul_Ofr_Vld_Tm == price.Mnul_Ofr_Vld_Tm && priceCache.Mnt_DT == price.Mnt_DT)
                        || priceCache.Mnul_Ofr_St_Tm != price.Mnul_Ofr_St_Tm)
                {
                    priceCache.Mnul_Ofr_Vld_Tm = price.Mnul_Ofr_Vld_Tm;
                    priceCache.Mnul_Ofr_Vld_Tm2 = price.Mnul_Ofr_Vld_Tm;
                    priceCache.LocalDateTime = DateTime.Now;
                    priceCache.Mnul_Ofr_Vld_Tm_Re = true;//订阅报的倒计时要发请求，重新计算UsedTime;
                }
                if (!string.IsNullOrEmpty(price.Mnul_Ofr_St_Tm))
                {
                    priceCache.Mnul_Ofr_St_Tm = price.Mnul_Ofr_St_Tm;
                }
                if (!string.IsNullOrEmpty(price.Mnt_DT))
                {
                    priceCache.Mnt_DT = price.Mnt_DT;
                }
                if (!string.IsNullOrEmpty(price.Stm_DT))
                {
                    priceCache.Stm_DT = price.Stm_DT;
                }
                if (!string.IsNullOrEmpty(price.Stm_Tm))
                {
                    priceCache.Stm_Tm = price.Stm_Tm;
                }
                if (price.Fwdswaptospotadj_Pctg != null)
                {
                    priceCache.Fwdswaptospotadj_Pctg = price.Fwdswaptospotadj_Pctg;
                }
                if (price.Strusind != null)
                {
                    priceCache.Strusind = price.Strusind;
                }
                if (price.Modify_Cause != null)
                {
                    priceCache.Modify_Cause = price.Modify_Cause;
                }
                if (!string.IsNullOrEmpty(price.Rsk_Prem_Pntdif_Tpcd))
                {
                    priceCache.Rsk_Prem_Pntdif_Tpcd = price.Rsk_Prem_Pntdif_Tpcd;
                }
                if (!string.IsNullOrEmpty(price.PNTDIF_TPCD))
                {
                    priceCache.PNTDIF_TPCD = price.PNTDIF_TPCD;
                }
                priceCache.Manual_Mid_Rate = price.Manual_Mid_Rate;
                // Entries are matched by BySlDrc_Cd, and only the first match is updated. Only
                // non-null price fields are copied onto it, and an incoming entry with no match is
                // added through Copy().
                if (price.NOMDEntries != null)
                {
                    if (priceCache.NOMDEntries == null)
                    {
                        priceCache.NOMDEntries = new List<Galvefen.Model.Pricing.MDEntrie>();
                    }
                    foreach (var item in price.NOMDEntries)
                    {
                        bool flag = false;
                        foreach (var oldItem in priceCache.NOMDEntries)
                        {

                            if (item.BySlDrc_Cd == oldItem.BySlDrc_Cd)
                            {
                                flag = true;
                                if (item.Ofr_Prc != null)
                                {
                                    oldItem.Ofr_Prc = item.Ofr_Prc;
                                }
                                if (item.Bss_Prc != null)
                                {
                                    oldItem.Bss_Prc = item.Bss_Prc;
                                }
                                if (item.Ref_Ofr_Ind != null)
                                {
                                    oldItem.Ref_Ofr_Ind = item.Ref_Ofr_Ind;
                                }
                                if (item.REF_OFR_IND_MARKET != null)
                                {
                                    oldItem.REF_OFR_IND_MARKET = item.REF_OFR_IND_MARKET;
                                }
                                if (item.FWD_POINT != null)
                                {
                                    oldItem.FWD_POINT = item.FWD_POINT;
                                }
                                if (item.RGLR_BUY_PRC_PNTDIF != null)
                                {
                                    oldItem.RGLR_BUY_PRC_PNTDIF = item.RGLR_BUY_PRC_PNTDIF;
                                }
                                if (item.FLCT_BUY_PRC_PNTDIF != null)
                                {
                                    oldItem.FLCT_BUY_PRC_PNTDIF = item.FLCT_BUY_PRC_PNTDIF;
                                }
                                if (item.HFLCT_BUY_PRC_PNTDIF != null)
                                {
                                    oldItem.HFLCT_BUY_PRC_PNTDIF = item.HFLCT_BUY_PRC_PNTDIF;
                                }
                                break;
                            }
                        }
                        if (!flag)
                        {
                            priceCache.NOMDEntries.Add(item.Copy() as Galvefen.Model.Pricing.MDEntrie);
                        }
                    }
                }
                // Runs after the merge, so for mode "01" any temporary spread values that arrived
                // in this same update are also cleared.
                if (price.Ofr_Mode_Cd == "01")
                {
                    priceCache.LVL_TEMP_PNTDIF_NUM = null;//手工去掉平行报价
                    priceCache.VRTL_TEMP_PNTDIF_NUM = null;//手工去掉垂直报价
                }
                }
                // From here on the caller receives the shared cached instance itself, so changes
                // the caller makes to it also change the cache.
                price = priceCache;
                price.IsTimeCache = false;
            }
            else
            {
                try
                {
                    // A new rate starts its countdown value equal to the entered valid time.
                    price.Mnul_Ofr_Vld_Tm2 = price.Mnul_Ofr_Vld_Tm;
                    try
                    {
                        // Hashtable.Add throws on an existing key, for example if another thread
                        // stored this RIC after the ContainsKey check. In that case the rate is
                        // logged and not stored, but it is still returned and may still be queued
                        // below.
                        dicPriceCache.Add(ric, price);
                    }
                    catch (Exception ex2)
                    {
                        LogHelper.Error(ex2);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }

            }
            // A mode "01" RIC that is not already staged or active gets LocalDateTime set to now
            // and one countdown computed. It is queued and the worker woken only if time remains.
            // An invalid valid time leaves flag false, so the RIC is not queued.
            if (price.Ofr_Mode_Cd == "01")
            lock (ricManualRateTimeOutAdd)
            {
                if (!ricManualRateTimeOutAdd.Contains(price.Inr_Data_Idf) && !ricManualRateTimeOut.Contains(price.Inr_Data_Idf))
                {
                    price.LocalDateTime = DateTime.Now;
                    bool flag = false;
                    price.Mnul_Ofr_Vld_Tm2 = manualRateTimeOut(price, ref flag);
                    if (flag)
                    {
                        ricManualRateTimeOutAdd.Add(price.Inr_Data_Idf);
                        are1.Set();
                    }
                }
            }
            return price;
        }
        /// <summary>
        /// 获取多个点报价
        /// </summary>
        public List<Galvefen.Model.Pricing.OfrRate> Get(string[] types, string instrument, string[] symbols, string[] tenors)
        {
            // Builds the cross product with types as the outer loop and tenors as the inner loop.
            // For example, 2 types, 3 symbols and 1 tenor give 6 entries; an entry is null where
            // nothing is cached.
            List<Galvefen.Model.Pricing.OfrRate> list = new List<Galvefen.Model.Pricing.OfrRate>();
            foreach (string type in types)
            {
                foreach (string symbol in symbols)
                {
                    foreach (string tenor in tenors)
                    {
                        list.Add(this.Get(type, instrument, symbol, tenor));
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获取点报价
        /// </summary>
        public Galvefen.Model.Pricing.OfrRate Get(string type, string instrument, string symbol, string tenor)
        {
            // Returns null when the key resolves to no RIC or the RIC has no cached rate.
            Galvefen.Model.Pricing.OfrRate priceCache = null;
            string key = PriceHelper.GetKey(type, instrument, symbol, tenor);
            string ric = this.IRic.GetRicByKey(key);
            if (!string.IsNullOrEmpty(ric) && dicPriceCache.ContainsKey(ric))
            {
                Galvefen.Model.Pricing.OfrRate price = dicPriceCache[ric] as Galvefen.Model.Pricing.OfrRate;
                // The clone is taken under the same lock that Set and the worker use, so it never
                // sees a half-merged rate.
                lock (price)
                    priceCache = ObjectCopier.Clone<Galvefen.Model.Pricing.OfrRate>(price);
            }
            return priceCache;
        }
        /// <summary>
        /// Blocks on the event only while the active list is empty. Otherwise each pass ends with a
        /// one-second sleep, which sets the countdown tick rate.
        /// </summary>
        private void initDealManualRateTimeOut()
        {
            while (!stop)
            {
                if (ricManualRateTimeOut.Count.Equals(0))
                {
                    are1.WaitOne();
                }
                dealManualRateTimeOut();
            }
        }
        /// <summary>
        /// Each pass moves staged RICs into the active list, ticks each active RIC and then drops
        /// the ones marked for removal. A RIC that is no longer cached, or whose countdown value is
        /// empty, is left in the list and checked again on the next pass.
        /// </summary>
        private void dealManualRateTimeOut()
        {
            try
            {
                List<string> remove = new List<string>();
                lock (ricManualRateTimeOutAdd)
                {
                    ricManualRateTimeOut.AddRange(ricManualRateTimeOutAdd);
                    ricManualRateTimeOutAdd.Clear();
                }
                for (int i = 0; i < ricManualRateTimeOut.Count; i++)
                {
                    // The ricManualRateTimeOutAdd swap above is locked against Set adding to
                    // it at the same moment.
                    if (stop) break;
                    string ric = ricManualRateTimeOut[i];
                    // Skips a RIC that appears again in the same pass after it has already been
                    // marked for removal.
                    if (remove.Contains(ric)) continue;
                    try
                    {
                    if (dicPriceCache.ContainsKey(ric))
                    {
                        var rate = dicPriceCache[ric] as Galvefen.Model.Pricing.OfrRate;
                        if (rate.Ofr_Mode_Cd == "01")
                        {
                            if (!string.IsNullOrEmpty(rate.Mnul_Ofr_Vld_Tm2))
                            {
                                bool flag = false;
                                lock (rate)
                                {
                                // flag comes back false once the remaining time reaches zero, or
                                // when the countdown was already "000000", so that RIC is pushed
                                // one last time and then removed.
                                rate.Mnul_Ofr_Vld_Tm2 = manualRateTimeOut(rate, ref flag);
                                if (!flag)
                                {
                                    // 如果报价已过期，记录删除的报价
                                    remove.Add(ric);
                                }
                                // 推送报价事件,闪烁
                                LogHelper.Info(string.Format("PriceCache dealManualRateTimeOut,OnPrice:{0}", Galvefen.Foundation.Message.MsgHelper.Serializer(rate)));
                                }
                                // A push happens on every tick for a mode "01" rate, whether or
                                // not it has expired.
                                IPrice.OnPrice(rate);
                            }
                        }
                        else
                        {
                            // A rate whose mode has changed away from "01" stops counting down
                            // without a final push.
                            remove.Add(ric);
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                }
                // Removal happens under the staging lock so it cannot interleave with the move
                // from the staging list.
                lock (ricManualRateTimeOutAdd)
                {
                    for (int i = 0; i < remove.Count; i++)
                    {
                        ricManualRateTimeOut.Remove(remove[i]);
                    }
                }
            }
            catch(Exception e)
            {
                LogHelper.Error(e);
            }
            finally
            {
                // Runs even after an exception, so a failing pass still waits a second before the
                // next one.
                Thread.Sleep(1000);
            }

        }
        /// <summary>
        /// Recomputes the remaining validity as an HHmmss string from the entered valid time
        /// Mnul_Ofr_Vld_Tm, sets flag to true if any time remains, and returns the string for the
        /// caller to store in Mnul_Ofr_Vld_Tm2.
        /// </summary>
        private string manualRateTimeOut(Galvefen.Model.Pricing.OfrRate ofrRate, ref bool flag)
        {
            string oldTime = ofrRate.Mnul_Ofr_Vld_Tm2;
            string time = ofrRate.Mnul_Ofr_Vld_Tm;
            // A countdown already at "000000" is returned as-is and flag is not set. Both callers
            // pass false, so the rate counts as expired.
            if (oldTime == "000000")
            {
                return oldTime;
            }
            // A null or non-six-character valid time is returned unchanged, and flag and
            // IsTimeCache are left untouched. Non-digit characters make int.Parse throw; in the
            // worker this is caught per RIC, while in Set it reaches the caller.
            if (time != null && time.Length == 6)
            {
                //手工输入的时间秒数
                int oldHour = int.Parse(time.Substring(0, 2));
                int oldMin = int.Parse(time.Substring(2, 2));
                int oldSec = int.Parse(time.Substring(4, 2));
                // 手工总秒数
                int totalOldSec = oldHour * 60 * 60 + oldMin * 60 + oldSec;
                // UsedValid is set once per restart of the valid time. It is the time from the
                // entered start (Mnt_DT plus Mnul_Ofr_St_Tm) to the system time (Stm_DT plus
                // Stm_Tm), plus 1 second. For example, a start of 100000 and a system time of
                // 100020 give 21 seconds.
                if (ofrRate.Mnul_Ofr_Vld_Tm_Re && !string.IsNullOrEmpty(ofrRate.Mnul_Ofr_St_Tm) && !string.IsNullOrEmpty(ofrRate.Mnt_DT)
                    && !string.IsNullOrEmpty(ofrRate.Stm_DT) && !string.IsNullOrEmpty(ofrRate.Stm_Tm))//非预约手工报 且 每次只算一次usedTime
                {
                    DateTime dt1 = DateTime.ParseExact(ofrRate.Mnt_DT + ofrRate.Mnul_Ofr_St_Tm, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                    DateTime dt2 = DateTime.ParseExact(ofrRate.Stm_DT + ofrRate.Stm_Tm, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);//目前bidid askid可能大于目前现价时间 如果bid大于ask时间大于现价时间 
                    var ts = dt2 - dt1;
                    ofrRate.UsedValid = ts + new TimeSpan(0, 0, 0, 1);
                    LogHelper.Debug($"firsttest ts:{ts}");
                    LogHelper.Debug($"spot1 pair:{ofrRate.Ccypair_Engshtnm},dt1:{dt1},dt2:{dt2},ts:{ts},total:{totalOldSec}");
                    ofrRate.Mnul_Ofr_Vld_Tm_Re = false;
                }

                // Remaining seconds equal the entered total minus UsedValid minus the seconds
                // since LocalDateTime, with both casts truncating. For example, "000130" is 90
                // seconds, so 90 − 21 − 5 leaves 64.
                if (ofrRate.LocalDateTime.HasValue)
                {
                    // 手工总秒数 - 过去的秒数 
                    totalOldSec = totalOldSec - (int)ofrRate.UsedValid.TotalSeconds - (int)(DateTime.Now - ofrRate.LocalDateTime.Value).TotalSeconds;
                }

                // Splits the seconds back into HHmmss. For example, 64 gives "000104" and 3725
                // gives "010205". A negative result is clamped to "000000" and reported as
                // expired.
                if (totalOldSec >= 0)
                {
                    //计算当前倒计时 = 手工总秒数 - 过去的秒数 
                    oldHour = totalOldSec / 3600;
                    oldMin = (totalOldSec - oldHour * 60 * 60) / 60;
                    oldSec = totalOldSec - oldHour * 60 * 60 - oldMin * 60;
                    time = string.Format("{0:00}{1:00}{2:00}", oldHour, oldMin, oldSec);
                    flag = true;
                }
                else
                {
                    time = string.Format("{0:00}{1:00}{2:00}", 0, 0, 0);
                    flag = false;
                }
                ofrRate.IsTimeCache = true;
            }
            return time;
        }
        /// <summary>
        /// Clears the active list and signals the event, so a worker waiting on an empty list wakes
        /// and exits on the stop flag. The event is then closed, and Start creates a new one if the
        /// cache is restarted.
        /// </summary>
        public void Stop()
        {
            try
            {
                stop = true;
                ricManualRateTimeOut.Clear();
                are1.Set();
                are1.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Load and UnLoad are the IBaseData lifecycle hooks; they map to Start and Stop.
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
