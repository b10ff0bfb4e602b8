/*
 * Distributes external FX prices to subscribers. Subscribers register either by tenor, which IRic
 * resolves to a ric, or by a specific value date, which is tracked per pair and instrument and
 * served from option-tenor rics. Load starts a fixed number of worker threads, each with its own
 * queue and wake-up event, and must run before OnPrice. OnPrice applies spread modifiers and
 * hashes each price by currency pair onto one queue. Workers push prices to tenor subscribers and,
 * for rate type "02", build value-date prices by exact match or linear interpolation between
 * neighbouring cached tenor quotes.
 */
using Galvefen.DAL.Interface.Pricing;
using Galvefen.Model.Pricing;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Common.PR.Pins;
using System;
using System.Collections;
using System.Collections.Generic;
using Galvefen.Foundation.Message;
using Spring.Context;
using Brivalin.Common.Calender;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using System.Threading;
using Brivalin.Common.Modifier;
using Galvefen.DAL.Interface.RateIntenal;
using Newtonsoft.Json;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Copyable;
using System.Linq;
using Brivalin.Common.YG.BaseData;

namespace Brivalin.Common.Price.ExtPrice
{
    public class ExtPricingHandler : IExtPrice, IBaseData
    {
        #region Props
        private int threadCount = 3;
        public Calender.ICalender ICalender { get; set; }
        public ITenor ITenor { get; set; }
        public IRic IRic { get; set; }
        public IRateExternalDALServer IRateExternalDALServer { get; set; }
        public IRateInternalDALServer IRateInternalDALServer { get; set; }
        public IExtPriceCache IExtPriceCache { get; set; }
        public string RicStartsWith { get; set; }
        public IModifier IModifier { get; set; }
        public IYgInstruOfrGrpg IYgInstruOfrGrpg { get; set; }
        /// <summary>
        /// Sets the number of workers and queues. It must be set before Start, because Start sizes
        /// the arrays from it and OnPrice uses it as the modulus when choosing a queue.
        /// </summary>
        public int ThreadCount
        {
            get { return threadCount; }
            set { threadCount = value; }
        }

        public DateTime ServerTime
        {
            // The local clock shifted by the configured tick offset. It serves as "today" when
            // filling value dates and as the base for the day counts used in interpolation.
            get { return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks); }
        }
        #endregion

        /// <summary>
        /// Holds tenor subscriptions as full ric (prefix, instrument, base ric) to callbacks. A ric
        /// stays in the dictionary once added, even after unsubscribes empty its list.
        /// </summary>
        private Dictionary<string, List<ISubScribeExtPrice>> dicSubScribe = new Dictionary<string, List<ISubScribeExtPrice>>();
        /// <summary>
        /// Holds date subscriptions as the key built from type, instrument, symbol and date, mapped
        /// to callbacks.
        /// </summary>
        private Dictionary<string, List<ISubScribeExtPrice>> dicExtDateSub = new Dictionary<string, List<ISubScribeExtPrice>>();
        /// <summary>
        /// Maps a pair key (symbol_instrument) to the date-subscription keys for that pair. Its
        /// presence tells a worker that the pair has date subscribers. Locking this dictionary also
        /// guards dicExtDateSub and dicRicDate.
        /// </summary>
        private Dictionary<string, List<string>> dicExtDatePair2Rics = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps each date-subscription key to the latest parameters given for it. Its Date is the
        /// target value date for interpolation.
        /// </summary>
        private Dictionary<string, PriceParas> dicRicDate = new Dictionary<string, PriceParas>();

        /// <summary>
        /// Volatile so worker threads see the flag set by Stop without taking a lock.
        /// </summary>
        private volatile bool stop = false;

        /// <summary>
        /// Holds one synchronized queue per worker, so OnPrice callers can enqueue while the owning
        /// worker dequeues.
        /// </summary>
        private Queue[] queues = null;

        /// <summary>
        /// Holds one event per worker. OnPrice sets it after enqueueing, and an AutoResetEvent
        /// releases one waiting thread and resets itself.
        /// </summary>
        private AutoResetEvent[] ares = null;
        /// <summary>
        /// Creates each queue and event before starting its thread, so worker i finds its slot
        /// ready on first read. The threads are foreground threads that are not kept; they exit
        /// once Stop sets the flag and signals the events.
        /// </summary>
        public void Start()
        {
            queues = new Queue[threadCount];
            ares = new AutoResetEvent[threadCount];
            for (var i = 0; i < threadCount; i++)
            {
                ares[i] = new AutoResetEvent(false);
                queues[i] = Queue.Synchronized(new Queue());
                var t = new Thread(initDealPrice);
                t.Priority = ThreadPriority.AboveNormal;
                t.Start(i);
            }


        }

        /// <summary>
        /// 订阅
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice">订阅回调接口</param>
        public void SubScribePrice(PriceParas paras, ISubScribeExtPrice subScribePrice)
        {
            SubScribePrices(new List<PriceParas>() { paras }, subScribePrice);
        }
        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice">订阅回调接口</param>
        public void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice subScribePrice)
        {
            UnSubScribePrices(new List<PriceParas>() { paras }, subScribePrice);
        }

        /// <summary>
        /// 订阅
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice">订阅回调接口</param>
        public void SubScribePrices(List<PriceParas> paras, ISubScribeExtPrice subScribePrice)
        {
            // The rics list collects only rics that are new to this handler, so the external
            // service is asked once per ric. Any exception is logged and swallowed, and
            // registrations made before it remain.
            try
            {
                var rics = new List<string>();
                foreach (var paraM in paras)
                {
                    // A blank tenor with a date means a value-date subscription. Every other
                    // combination, including blank tenor and blank date, takes the tenor path.
                    if (string.IsNullOrEmpty(paraM.Tenor) && !string.IsNullOrEmpty(paraM.Date))
                    {
                        var key = PriceHelper.GetKey(paraM.Type, paraM.Instrument, paraM.Symbol, paraM.Date);
                        // The same lock is taken in DealExtDatePrice, which reads these three
                        // dictionaries together.
                        lock (dicExtDatePair2Rics)
                        {
                            if (!dicExtDateSub.ContainsKey(key))
                            {
                                dicExtDateSub.Add(key, new List<ISubScribeExtPrice>());
                            }
                            // Adding the same callback twice creates two entries, and that
                            // callback then receives each date price twice.
                            dicExtDateSub[key].Add(subScribePrice);
                            if (!dicRicDate.ContainsKey(key))
                            {
                                dicRicDate.Add(key, paraM);
                            }
                            else
                            {
                                // Later parameters for the same key replace earlier ones.
                                dicRicDate[key] = paraM;
                            }

                            var pairKey = GetPairKey(paraM.Symbol, paraM.Instrument);
                            // The option-tenor rics for a pair and instrument are looked up only
                            // the first time the pair key appears. Later date subscriptions on
                            // that pair reuse the external subscription made then.
                            if (!dicExtDatePair2Rics.ContainsKey(pairKey))
                            {
                                dicExtDatePair2Rics.Add(pairKey, new List<string>());
                                var uExtRics = GetExtDateRic(paraM.Symbol, paraM.Instrument);
                                foreach (var uExtRic in uExtRics)
                                {
                                    // Skips rics already in dicSubScribe, because the tenor path
                                    // subscribes each of those when it first adds it.
                                    if (!rics.Contains(uExtRic) && !dicSubScribe.ContainsKey(uExtRic))
                                    {
                                        rics.Add(uExtRic);
                                    }
                                }

                            }
                            if (!dicExtDatePair2Rics[pairKey].Contains(key)) dicExtDatePair2Rics[pairKey].Add(key);
                        }
                    }
                    else
                    {
                        var key = PriceHelper.GetKey(paraM.Type, paraM.Instrument, paraM.Symbol, paraM.Tenor);
                        var ric = IRic.GetRicByKey(key);
                        LogHelper.Info($"SubScribePrices:ric:{ric},key:{key}");
                        if (!string.IsNullOrEmpty(ric))
                        {
                            ric = GetRic(paraM.Instrument, ric);

                            lock (dicSubScribe)
                            {
                                // Only the first subscriber to a ric triggers an external
                                // subscription; later subscribers just join the callback list.
                                if (!dicSubScribe.ContainsKey(ric))
                                {
                                    dicSubScribe.Add(ric, new List<ISubScribeExtPrice>());
                                    rics.Add(ric);
                                }
                                dicSubScribe[ric].Add(subScribePrice);
                            }
                        }
                        else
                        {
                            LogHelper.Error($"key:{key} can not find ric");
                        }
                    }

                }
                if (rics.Count > 0)
                {
                    // One batched call covers every new ric gathered from both paths.
                    IRateExternalDALServer.SubScribePricing(rics.ToArray());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Returns the distinct internal data ids of the ric configs for the pair whose transaction
        /// type code is "02", whose offer group equals the instrument and whose id is non-empty.
        /// The result is an empty list when nothing matches or the config lookup returns null.
        /// </summary>
        private List<string> GetExtDateRic(string pair, string instrument)
        {
            List<string> lst = new List<string>();
            //ccy外汇期权数据源就产品和通道组合，用的是固定的hasuser  trade.user.fxo.{TenantId}.{userId}.{ric},此处订阅每个拆分产品的所有外汇期权ric
            var cfgs = IRic.GetAllCfgByPair(pair);
            if (cfgs != null && cfgs.Count > 0)
            {
                foreach (var cfg in cfgs)
                {
                    if ("02".Equals(cfg.ExrtTxnTpcd) && instrument.Equals(cfg.OfrGrpgId) && !string.IsNullOrEmpty(cfg.InrDataIdf))
                    {
                        if (!lst.Contains(cfg.InrDataIdf))
                        {
                            lst.Add(cfg.InrDataIdf);
                        }
                    }
                }
            }
            return lst;
        }
        private string GetPairKey(string pair, string instrument)
        {
            // For example, pair "EUR/USD" with instrument "G1" gives "EUR/USD_G1".
            return $"{pair}_{instrument}";
        }
        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice">订阅回调接口</param>
        public void UnSubScribePrices(List<PriceParas> paras, ISubScribeExtPrice subScribePrice)
        {
            // Removes one occurrence of the callback from the matching list, the first that
            // List.Remove finds equal. The dictionary keys, dicRicDate and dicExtDatePair2Rics
            // entries are left in place, so workers still process the pair.
            try
            {
                var rics = new List<string>();
                foreach (var paraM in paras)
                {
                    if (string.IsNullOrEmpty(paraM.Tenor) && !string.IsNullOrEmpty(paraM.Date))
                    {
                        var key = PriceHelper.GetKey(paraM.Type, paraM.Instrument, paraM.Symbol, paraM.Date);
                        lock (dicExtDatePair2Rics)
                        {
                            if (dicExtDateSub.ContainsKey(key))
                            {
                                dicExtDateSub[key].Remove(subScribePrice);
                            }
                        }
                    }
                    else
                    {
                        var key = PriceHelper.GetKey(paraM.Type, paraM.Instrument, paraM.Symbol, paraM.Tenor);
                        var ric = IRic.GetRicByKey(key);
                        LogHelper.Info($"UnSubScribePrices:ric:{ric},key:{key}");
                        if (!string.IsNullOrEmpty(ric))
                        {
                            ric = GetRic(paraM.Instrument, ric);

                            lock (dicSubScribe)
                            {
                                if (dicSubScribe.ContainsKey(ric))
                                {
                                    dicSubScribe[ric].Remove(subScribePrice);
                                }

                            }
                        }
                    }
                }
                if (rics.Count > 0)
                {
                    IRateExternalDALServer.UnSubScribePricing(rics.ToArray());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        public ExtOfrPrice GetNewPrice(PriceParas paras)
        {
            ExtOfrPrice p = null;
            // A non-"01" type with a date and no tenor asks the external service for that exact
            // value date and takes the first row, which is not cached. Every other request goes
            // through GetNewPrices. The result is null when nothing is found.
            if (!"01".Equals(paras.Type) && string.IsNullOrEmpty(paras.Tenor) && !string.IsNullOrEmpty(paras.Date))
            {
                var exDatePriceParas = new ExDatePriceParas()
                {
                    CCYPAIR_ENGSHTNM = paras.Symbol,
                    EXDAT = paras.Date,
                    OFR_GRPG_ID = paras.Instrument,
                    EXRT_TXN_TPCD = paras.Type
                };
                var re = IRateExternalDALServer.GetExDatePrice(exDatePriceParas);
                if (re != null && re.Body != null && re.Body.Count > 0)
                {
                    p = re.Body[0];
                    AddModifier(p);
                }
            }
            else
            {
                var ps = GetNewPrices(new List<PriceParas>() { paras });
                if (ps != null && ps.Count > 0)
                {
                    p = ps[0];
                }
            }

            return p;
        }
        /// <summary>
        /// GetNewPrices
        /// </summary>
        public List<ExtOfrPrice> GetNewPrices(List<PriceParas> paras)
        {
            var lst = new List<ExtOfrPrice>();
            var rics = new List<string>();
            foreach (var p in paras)
            {
                var key = PriceHelper.GetKey(p.Type, p.Instrument, p.Symbol, p.Tenor);
                var ric = IRic.GetRicByKey(key);
                LogHelper.Info($"GetNewPrices:ric:{ric},key:{key}");
                if (!string.IsNullOrEmpty(ric))
                {
                    if (p.IsCache)
                    {
                        ExtOfrPrice price = IExtPriceCache.Get(p.Type, p.Instrument, p.Symbol, p.Tenor);
                        if (price != null)
                        {
                            AddModifier(price);
                            lst.Add(price);
                        }
                        else
                        {
                            rics.Add(ric);
                        }
                    }
                    else
                    {
                        rics.Add(ric);
                    }
                }
            }
            var para = new RParas() { NOMDENTRIES = new List<Ric>() };
            foreach (var ric in rics)
            {
                para.NOMDENTRIES.Add(new Ric() { INR_DATA_IDF = ric });
            }
            if (para.NOMDENTRIES.Count > 0)
            {
                var re = IRateExternalDALServer.GetOfrRates(para);
                if (re.Body != null)
                {
                    foreach (var item in re.Body)
                    {
                        AddModifier(item);//加调整点后再放回存缓
                        if (item != null && string.IsNullOrEmpty(item.Ddln_Nm))
                        {
                            // Fills a missing tenor display name from the tenor code.
                            item.Ddln_Nm = ITenor.GetNameByCode(item.Trm_Cd);
                        }
                        // A clone goes into the cache, and the list receives whatever object Set
                        // returns instead of the service row.
                        var tempP = item.Clone();
                        ExtOfrPrice p1 = IExtPriceCache.Set(tempP);
                        lst.Add(p1);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// OnPrice
        /// </summary>
        public void OnPrice(object o)
        {
            // Accepts either a message that wraps the price or a bare ExtOfrPrice. Only a wrapped
            // price gets a tenor name and is written to the cache; a bare price goes straight to
            // the queue. Both get modifiers applied before queuing.
            ExtOfrPrice p = null;
            if (o is GalvefenMsg<Object> msg)
            {
                p = msg.Body as ExtOfrPrice;
                if (p != null)
                {
                    if (string.IsNullOrEmpty(p.Ddln_Nm))
                    {
                        p.Ddln_Nm = ITenor.GetNameByCode(p.Trm_Cd);
                    }
                    p = IExtPriceCache.Set(p);
                }
            }
            else
            {
                p = o as ExtOfrPrice;
            }

            if (p != null)
            {
                AddModifier(p);
                //放入队列进行处理
                var k = Math.Abs(p.Ccypair_Engshtnm.GetHashCode()) % threadCount;
                queues[k].Enqueue(p);
                // Set comes after Enqueue, so the worker woken by the event finds the item.
                ares[k].Set();
            }
        }
        /// <summary>
        /// Stop
        /// </summary>
        public void Stop()
        {
            try
            {
                // The flag is set first so workers leave their loops. Queued prices are then
                // dropped, and each event is signalled to wake its worker before being closed. A
                // worker that reaches WaitOne after Close gets ObjectDisposedException and exits.
                // If Start never ran, the null arrays throw and the exception is only logged.
                stop = true;
                foreach (var t in queues)
                {
                    t.Clear();
                }
                foreach (var a in ares)
                {
                    a.Set();
                    a.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// initDealPrice
        /// </summary>
        private void initDealPrice(object o)
        {
            // The worker waits only when its queue is empty and then drains the queue. Because the
            // event is auto-reset, a Set that arrives during draining leaves it signalled, and the
            // next WaitOne returns at once, so an item queued just after the drain is not left
            // waiting.
            int no = (int)o;
            while (!stop)
            {
                if (queues[no].Count.Equals(0))
                {
                    try
                    {
                        ares[no].WaitOne();
                    }
                    catch (ObjectDisposedException)
                    {
                        break;
                    }
                }
                dealPrice(no);
            }
        }

        /// <summary>
        /// dealPrice
        /// </summary>
        private void dealPrice(int t)
        {
            // Any exception ends this pass. initDealPrice then calls it again if items remain and
            // Stop has not been called.
            try
            {
                while (queues[t].Count > 0 && !stop)
                {
                    var o = queues[t].Dequeue();
                    if (o is ExtOfrPrice p)
                    {
                        // Rebuilds the subscription ric from offer group and data id the same way
                        // SubScribePrices does, so the two strings match.
                        var ric = GetRic(p.Ofr_Grpg_Id, p.Inr_Data_Idf);
                        LogHelper.Debug($"Ric:{ric},threadId:{Thread.CurrentThread.GetHashCode()},PriceQueueCount:{queues[t].Count}");
                        List<ISubScribeExtPrice> csexs = null;
                        lock (dicSubScribe)
                        {
                            // The callbacks are copied under the lock and called outside it, so
                            // subscriptions can change while callbacks run.
                            if (dicSubScribe.TryGetValue(ric, out var subs)) csexs = subs?.ToList();
                        }
                        if (csexs != null)
                        {
                            try
                            {
                                if (csexs.Count > 0)
                                {
                                    foreach (var csex in csexs)
                                    {
                                        csex.OnPrice(p);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        //根据外汇期权数据源得出的期权期限ric分发给外汇期权期限每个组合订阅者
                        var pairkey = GetPairKey(p.Ccypair_Engshtnm, p.Ofr_Grpg_Id);
                        bool hasDateSub;
                        lock (dicExtDatePair2Rics)
                        {
                            hasDateSub = dicExtDatePair2Rics.ContainsKey(pairkey);
                        }
                        // Only rate type "02" prices feed date subscriptions, and only when the
                        // pair has at least one date-subscription key.
                        if ("02".Equals(p.Exrt_Txn_Tpcd) && hasDateSub)
                        {
                            DealExtDatePrice(pairkey, p);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the pair's curve from cached prices of every option-tenor ric and fills missing
        /// value dates. It then picks a price for each date subscription on the pair: interpolated
        /// when the curve has two or more points, the single point when there is one and its date
        /// equals the target, and nothing otherwise.
        /// </summary>
        private void DealExtDatePrice(string pairkey, ExtOfrPrice p)
        {
            try
            {
                var lst = new List<ExtOfrPrice>();
                //ccy外汇期权数据源就产品和通道组合，用的是固定的hasuser  trade.user.fxo.{TenantId}.{userId}.{ric},订阅每个拆分产品的所有外汇期权ric
                List<string> exRics = GetExtDateRic(p.Ccypair_Engshtnm, p.Ofr_Grpg_Id);
                foreach (var exRic in exRics)
                {
                    var exRic1 = exRic;
                    // The curve comes from the cache, so the incoming price affects it only
                    // through what the cache holds.
                    var exp = IExtPriceCache.Get(exRic1);
                    if (exp != null)
                    {
                        SetExtDate(exp);
                        lst.Add(exp);
                    }
                }
                // Exdat values written by SetExtDate are fixed-width yyyyMMdd strings, which sort
                // chronologically. GetPrice1 compares them the same way.
                lst = lst.OrderBy(o => o.Exdat).ToList();
                List<string> rics;
                lock (dicExtDatePair2Rics)
                {
                    rics = dicExtDatePair2Rics[pairkey].ToList();
                }
                foreach (var ric in rics)
                {
                    ExtOfrPrice price = null;
                    List<ISubScribeExtPrice> csexs = null;
                    lock (dicExtDatePair2Rics)
                    {
                        // Skips keys whose subscribers have all unsubscribed.
                        if (!dicExtDateSub.ContainsKey(ric) || dicExtDateSub[ric].Count == 0) continue;
                        if (lst.Count > 1)
                        {
                            // Runs inside the lock because InterpolationPrice reads dicRicDate.
                            price = InterpolationPrice(ric, p, lst);
                        }
                        else if (lst.Count == 1 && dicRicDate.ContainsKey(ric) && dicRicDate[ric].Date.Equals(lst[0].Exdat))
                        {
                            price = lst[0];
                        }
                        csexs = dicExtDateSub[ric].ToList();
                    }
                    if (price != null)
                    {
                        try
                        {
                            if (csexs != null && csexs.Count > 0)
                            {
                                foreach (var csex in csexs)
                                {
                                    csex.OnPrice(price);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// VD010-SWAP 7D 和 VD010-SWAP 14日期（当日为基准加7天，加14天）一致，
        /// 但是外部价格返回ReutersShortCode 可能为“VD010-SWAP 7L” 或者 “VD010-SWAP 10D”,
        /// 根据Exdat换算为“VD010-SWAP 7D”或者“VD010-SWAP 14D”
        /// </summary>
        private void SetExtDate(ExtOfrPrice exp)
        {
            // Fills an empty value date by advancing today's server date by the price's tenor name
            // on the pair's calendar, then writes it back as yyyyMMdd. A parse or calendar failure
            // is logged, and Exdat stays empty, so that point sorts first in the curve.
            if (string.IsNullOrEmpty(exp.Exdat))
            {
                try
                {
                    var d = ICalender.AdvanceDateSimple(exp.Ccypair_Engshtnm, int.Parse(ServerTime.ToString("yyyyMMdd")),
                    ITenor.GetNameByCode(exp.Trm_Cd), 1);
                    exp.Exdat = d.ToString("yyyyMMdd");
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }

        }
        /// <summary>
        /// 插值价格
        /// </summary>
        private ExtOfrPrice InterpolationPrice(string ric, ExtOfrPrice p, List<ExtOfrPrice> tempPrices)
        {
            // Finds the curve segment that brackets the target date and acts only when the
            // incoming price's tenor code is one of the segment's ends; otherwise it returns null.
            // An end whose date equals the target is returned directly with its tenor code
            // cleared. For any other target, a copy of the incoming price gets its bid and ask
            // swap points interpolated linearly by day count. The result is also null when no
            // segment brackets the target.
            ExtOfrPrice price=null;
            try
            {
                //订阅的ric的指定期限
                var pm = dicRicDate[ric];
                var i = GetPrice1(pm.Date, tempPrices);
                if (i != -1)
                {
                    //当前订阅的近端数据
                    var priceNear = tempPrices[i];
                    //当前订阅的远端数据
                    var priceFar = tempPrices[i + 1];
                    //广播过来的期权期限在外汇期权数据源内，要过滤掉自己插值出来的再广播过来的
                    if (p.Trm_Cd.Equals(priceNear.Trm_Cd) || p.Trm_Cd.Equals(priceFar.Trm_Cd))
                    {
                        if (pm.Date.Equals(priceNear.Exdat))
                        {
                            price = priceNear;
                            price.Trm_Cd = null;
                        }
                        else if (pm.Date.Equals(priceFar.Exdat))
                        {
                            price = priceFar;
                            price.Trm_Cd = null;
                        }
                        else
                        {
                            if (p is ExtOfrPrice pTmp)
                            {
                                price = pTmp.Copy() as ExtOfrPrice;
                                price.Trm_Cd = null;
                                //当天为基准这里我们全部用距离近端和远端期限做插值，防止不是一个基准有不兼容的问题
                                var dExDat = DateExHelper.ParseExact(priceNear.Exdat);
                                var dExDat1 = DateExHelper.ParseExact(priceFar.Exdat);
                                var dDat = DateExHelper.ParseExact(pm.Date);
                                // All three counts are taken from the same ServerTime, and Linear
                                // uses only their differences.
                                int days = (dDat - ServerTime).Days;
                                int nearDays = (dExDat - ServerTime).Days;
                                int farDays = (dExDat1 - ServerTime).Days;
                                price.Buy_Swppt_Num = Linear(days, nearDays, farDays, ToDecimal(priceNear.Buy_Swppt_Num), ToDecimal(priceFar.Buy_Swppt_Num));
                                price.Sell_Swppt_Num = Linear(days, nearDays, farDays, ToDecimal(priceNear.Sell_Swppt_Num), ToDecimal(priceFar.Sell_Swppt_Num));
                            }
                            else
                            {
                                System.Console.WriteLine("p is not of type ExtOfrPrice.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return price;
        }
        private decimal ToDecimal(decimal? d)
        {
            // A missing swap point counts as zero, so a side that is absent at one end
            // interpolates toward zero.
            return d.HasValue ? d.Value : decimal.Zero;
        }
        /// <summary>
        /// Draws a straight line through (nearDays, nearValue) and (farDays, farValue). For
        /// example, days 20, near 14 at 10 and far 30 at 18 give 10 + 6 × (8 / 16) = 13. Equal near
        /// and far counts return nearValue instead of dividing by zero, and days outside the
        /// segment extrapolate.
        /// </summary>
        public decimal Linear(int days, int nearDays, int farDays, decimal nearValue, decimal farValue)
        {
            decimal ans;
            ans = 0;
            if ((farDays - nearDays) == 0)
            {
                ans = nearValue;
            }
            else
            {
                ans = nearValue + (days - nearDays) * ((farValue - nearValue) / (farDays - nearDays));

            }


            return ans;
        }
        /// <summary>
        /// GetPrice1
        /// </summary>
        private int GetPrice1(string date, List<ExtOfrPrice> tempPrices)
        {
            int index = -1;
            for (int i = 0; i < tempPrices.Count - 1; i++)
            {
                if (String.CompareOrdinal(date, tempPrices[i].Exdat) >= 0 && !(String.CompareOrdinal(date, tempPrices[i + 1].Exdat) > 0))
                {
                    index = i; break;
                }
            }
            return index;
        }

        private string GetRic(string ofrGroupId, string ric)
        {
            // For example, prefix "P", group "G1" and ric "R1" give "PG1.R1". Subscription and
            // delivery must build the same string for a price to reach its subscribers.
            return $"{RicStartsWith}{ofrGroupId}.{ric}";
        }

        /// <summary>
        /// AddModifier
        /// </summary>
        private void AddModifier(ExtOfrPrice price)
        {
            // Gets the current user's spread for the instrument and pair from IModifier, using the
            // spot type for rate type "01" and forward points for any other type. It writes the
            // ask and bid modifiers onto the price in place.
            var para = new ModifierParams
            {
                UserName = LocalEnv.UserInfo.UserName,
                Instrument = price.Ofr_Grpg_Id,
                CcyPair = price.Ccypair_Engshtnm,
                ModifierType = ModifierType.SPOT
            };
            if (!"01".Equals(price.Exrt_Txn_Tpcd)) para.ModifierType = ModifierType.FWD_PTS;
            var m = IModifier.GetModifier(para);
            price.Sell_Spreed = m.AskModifier;
            price.Buy_Spreed = m.BidModifier;
        }

        public void Load()
        {
            // Starts the workers, so Load must come before any OnPrice call.
            Start();
        }

        public void UnLoad()
        {
            Stop();
        }
        #region 美联储

        /// <summary>
        /// GetNewPriceNS
        /// </summary>
        /// <param name="paras"></param>
        /// <returns></returns>
        public RateStatistic GetNewPriceNS(PriceParas paras)
        {
            // Returns the first result of GetNewPricesNS for one parameter set, or null when there
            // is none.
            RateStatistic p = null;
            var ps = GetNewPricesNS(new List<PriceParas>() { paras });
            if (ps != null && ps.Count > 0)
            {
                p = ps[0];
            }

            return p;
        }

        /// <summary>
        /// GetNewPricesNS
        /// </summary>
        public List<RateStatistic> GetNewPricesNS(List<PriceParas> paras)
        {
            // Unlike GetNewPrices, it converts the tenor name to its code before building the key,
            // with a null tenor giving an empty code. It replaces "ENTITY01" in the ric with
            // "RMDS" and calls the internal service once per parameter set. Results are neither
            // cached nor adjusted by modifiers, and parameters without a ric are skipped.
            var lst = new List<RateStatistic>();
            var rics = new List<string>();
            foreach (var p in paras)
            {
                string tenorCode = "";
                if (p.Tenor != null)
                {
                    tenorCode = ITenor.GetCodeByName(p.Tenor);
                }
                var key = PriceHelper.GetKey(p.Type, p.Instrument, p.Symbol, tenorCode);
                var ric = IRic.GetRicByKey(key);
                if (!string.IsNullOrEmpty(ric))
                {
                    ric = ric.Replace("ENTITY01", "RMDS");
                    LogHelper.Info($"GetNewPrices:ric:{ric},key:{key}");
                    var re = IRateInternalDALServer.RequestRMDS(ric);  //向美联储请求数据
                    if (re.Body != null)
                    {
                        foreach (var item in re.Body)
                        {
                            lst.Add(item);
                        }
                    }
                }
            }

            return lst;
        }

        #endregion
    }
}
