/*
 * Serves rate snapshots on request and pushes live rate updates to registered subscribers. Request
 * parameters become a key, the key becomes a ric through IRic, and that ric drives cache lookups,
 * server fetches and subscription bookkeeping. OnPrice receives incoming rates and hands each one
 * to one of ThreadCount worker queues, chosen by a hash of its currency pair field. That way, all
 * updates for one pair are handled in arrival order by a single thread, which then calls that
 * ric's subscribers. Start, which Load calls, must run before OnPrice, because the queues and
 * events do not exist until then.
 */
using Galvefen.DAL.Interface.Pricing;
using Galvefen.Foundation.Message;
using Galvefen.Model.Pricing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Modifier;
using Brivalin.Common.Logger;
using System.Linq;
using Galvefen.Foundation.Security;
using Newtonsoft.Json;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Copyable;

namespace Brivalin.Common.Price.Handler.Pricing
{
    public class PricingHandler : IPrice, IBaseData
    {
        private Dictionary<String, bool> dic = new Dictionary<string, bool>();

        /// <summary>
        /// Maps a ric, with RicStartsWith already prepended, to its subscribers. Caller threads and
        /// worker threads both touch it, so every access locks on the dictionary itself.
        /// </summary>
        private Dictionary<String, List<ISubScribePrice>> dicSubScribe = new Dictionary<string, List<ISubScribePrice>>();

        /// <summary>
        /// Set this before Start: Start sizes queues and ares with it, and OnPrice takes its hash
        /// modulo this same value to pick an index.
        /// </summary>
        private int threadCount = 3;

        /// <summary>
        /// One synchronized FIFO per worker, created in Start and null before it; worker i only
        /// ever reads queues[i].
        /// </summary>
        private Queue[] queues = null;

        /// <summary>
        /// Paired with queues by index; OnPrice sets the event after enqueueing to wake that
        /// queue's worker.
        /// </summary>
        private AutoResetEvent[] ares = null;

        private Queue priceQueue = Queue.Synchronized(new Queue());

        /// <summary>
        /// Set by Stop and polled by the worker loops and the drain loop.
        /// </summary>
        private Boolean stop = false;

        public IRic IRic { get; set; }

        public IPricingDALServer IPricingDALServer { get; set; }

        public IPriceCache IPriceCache { get; set; }

        public IModifier IModifier { get; set; }

        public IYgInstruOfrGrpg IYgInstruOfrGrpg { get; set; }

        public ISymbol ISymbol { get; set; }

        public ITenor ITenor { get; set; }

        public int TimeOut { get; set; }

        /// <summary>
        /// Prepended to a ric both when subscribing and when dispatching, so subscription keys and
        /// incoming rates must use the same prefix to match.
        /// </summary>
        public string RicStartsWith { get; set; }

        public int ThreadCount
        {
            get
            {
                return threadCount;
            }
            set
            {
                threadCount = value;
            }
        }


        /// <summary>
        /// Each queue and event for index i exists before thread i starts, and the thread receives
        /// i as its argument.
        /// </summary>
        public void Start()
        {
            queues = new Queue[threadCount];
            ares = new AutoResetEvent[threadCount];
            for (int i = 0; i < threadCount; i++)
            {
                ares[i] = new AutoResetEvent(false);
                queues[i] = Queue.Synchronized(new Queue());
                Thread t = new Thread(new ParameterizedThreadStart(this.initDealPrice));
                t.Priority = ThreadPriority.AboveNormal;
                t.Start(i);
            }
        }

        public OfrRate GetNewPrice(PriceParas paras)
        {
            OfrRate newPrice = null;
            List<OfrRate> prices = GetNewPrices(new List<PriceParas> { paras });
            if (prices != null && prices.Count > 0)
            {
                newPrice = prices[0];
            }
            return newPrice;
        }

        /// <summary>
        /// Side code "S" fills Ask and "B" fills Bid, but only from entries whose Ofr_Prc has a
        /// value. A later entry of the same side overwrites an earlier one. A side with no usable
        /// entry keeps its valid flag false. Spreads are filled whenever a rate exists, even when
        /// neither side is valid. Returns null when GetNewPrice finds nothing.
        /// </summary>
        public NewPrice GetNewPrice2(PriceParas paras)
        {
            NewPrice newPrice = null;
            var ofrRate = GetNewPrice(paras);
            if (ofrRate != null)
            {
                newPrice = new NewPrice() { SymbolId = paras.Symbol, BidIsVaild = false, AskIsVaild = false };
                if (ofrRate.NOMDEntries != null && ofrRate.NOMDEntries.Count > 0)
                {
                    foreach (var item in ofrRate.NOMDEntries)
                    {
                        if ("S".Equals(item.BySlDrc_Cd))
                        {
                            if (item.Ofr_Prc.HasValue)
                            {
                                newPrice.Ask = item.Ofr_Prc.Value;
                                newPrice.AskIsVaild = true;
                            }
                        }
                        if ("B".Equals(item.BySlDrc_Cd))
                        {
                            if (item.Ofr_Prc.HasValue)
                            {
                                newPrice.Bid = item.Ofr_Prc.Value;
                                newPrice.BidIsVaild = true;
                            }
                        }
                    }
                }
                var modifier = GetModifier(paras);
                newPrice.BidSpread = modifier.BidModifier;
                newPrice.AskSpread = modifier.AskModifier;
            }
            return newPrice;
        }

        /// <summary>
        /// Type "01" maps to SPOT and "02" or "03" to FWD_PTS. Null paras or any other type returns
        /// a default Modifier without calling IModifier.
        /// </summary>
        Modifier.Modifier GetModifier(PriceParas paras)
        {
            Brivalin.Common.Modifier.Modifier modifier = new Brivalin.Common.Modifier.Modifier();
            if (paras == null)
                return modifier;
            ModifierType mT = ModifierType.SPOT;
            if ("01".Equals(paras.Type))
                mT = ModifierType.SPOT;
            else if ("02".Equals(paras.Type) || "03".Equals(paras.Type))
                mT = ModifierType.FWD_PTS;
            else
                return modifier;

            ModifierParams mP = new ModifierParams()
            {
                UserName = paras.UserName
            ,
                Instrument = IYgInstruOfrGrpg.GetInstrument(paras.Instrument)
            ,
                CcyPair = paras.Symbol,
                ModifierType = mT
            };
            modifier = this.IModifier.GetModifier(mP);
            return modifier;
        }

        public void SubScribePrice(PriceParas paras, ISubScribePrice subScribePrice)
        {
            SubScribePrices(new List<PriceParas>() { paras }, subScribePrice);
        }

        public void UnSubScribePrice(PriceParas paras, ISubScribePrice subScribePrice)
        {
            UnSubScribePrices(new List<PriceParas>() { paras }, subScribePrice);
        }

        /// <summary>
        /// Parameters with no ric are dropped silently. Cache hits are added in parameter order.
        /// All misses go to the server in one request, with results appended after the hits, so the
        /// output order may differ from the input order. An empty paras list throws at paras[0].
        /// </summary>
        public List<OfrRate> GetNewPrices(List<PriceParas> paras)
        {
            List<OfrRate> list = new List<OfrRate>();
            List<String> rics = new List<string>();
            foreach (PriceParas item in paras)
            {
                string key = PriceHelper.GetKey(item.Type, item.Instrument, item.Symbol, item.Tenor);
                string ric = this.IRic.GetRicByKey(key);
                LogHelper.Info(string.Format("GetNewPrices:ric:{0},key:{1}", ric, key));
                if (!string.IsNullOrEmpty(ric))
                {
                    // The cache is keyed by the parameters, and the ric is not prefixed here,
                    // unlike the subscription keys.
                    OfrRate ofr = this.IPriceCache.Get(item.Type, item.Instrument, item.Symbol, item.Tenor);
                    if (ofr != null)
                        list.Add(ofr);
                    else
                        rics.Add(ric);
                }
            }
            // The whole batch is sent under the first parameter's Instrument as the group id, even
            // when later parameters name other instruments.
            RParas r = new RParas() { OFR_GRPG_ID = paras[0].Instrument, NOMDENTRIES = new List<Ric>() };
            foreach (var item in rics)
            {
                r.NOMDENTRIES.Add(new Ric() { INR_DATA_IDF = item });
            }

            if (r.NOMDENTRIES.Count > 0)
            {
                GalvefenMsg<List<OfrRate>> msg = IPricingDALServer.GetOfrRates(r);
                if (msg.Body != null)
                {
                    foreach (OfrRate item in msg.Body)
                    {
                        // The fetched rate is stored in the cache first. The caller receives the
                        // result of Copy() on what Set returns, not that object itself.
                        OfrRate price = this.IPriceCache.Set(item).Copy() as OfrRate;
                        
                        list.Add(price);
                        LogHelper.Info("GetNewPrices:"+MsgHelper.Serializer(price));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// The server is asked to subscribe only for rics that had no entry before this call, so it
        /// hears of each ric once however many subscribers share it. Adding the same subscriber
        /// twice lists it twice, and it then gets every update twice. Exceptions are logged, never
        /// thrown to the caller.
        /// </summary>
        public void SubScribePrices(List<PriceParas> paras, ISubScribePrice subScribePrice)
        {
            try
            {
                List<string> rics = new List<string>();
                foreach (PriceParas item in paras)
                {
                    string key = PriceHelper.GetKey(item.Type, item.Instrument, item.Symbol, item.Tenor);
                    string ric = this.IRic.GetRicByKey(key);
                    LogHelper.Info(string.Format("SubScribePrices:ric:{0},key:{1}", ric, key));
                    if (!string.IsNullOrEmpty(ric))
                    {
                        ric = string.Format("{0}{1}", RicStartsWith, ric);
                        lock (dicSubScribe)
                        {
                            if (!dicSubScribe.ContainsKey(ric))
                            {
                                dicSubScribe.Add(ric, new List<ISubScribePrice>());
                                rics.Add(ric);
                            }
                            dicSubScribe[ric].Add(subScribePrice);

                        }
                    }
                    else
                    {
                        LogHelper.Error(string.Format("key:{0} can not find ric", key));
                    }
                }

                if (rics.Count > 0)
                {
                    try
                    {
                        this.IPricingDALServer.SubScribePricing(rics.ToArray());
                    }
                    catch
                    {
                        // Rolls back the rics first added by this call, together with every
                        // subscriber under them, then rethrows to the outer handler, which logs
                        // the exception.
                        lock (dicSubScribe)
                        {
                            foreach (var r in rics)
                                dicSubScribe.Remove(r);
                        }
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// List.Remove drops one occurrence of the subscriber. The ric entry stays in the
        /// dictionary even when its list becomes empty.
        /// </summary>
        public void UnSubScribePrices(List<PriceParas> paras, ISubScribePrice subScribePrice)
        {
            try
            {
                List<string> rics = new List<string>();
                foreach (PriceParas item in paras)
                {
                    string key = PriceHelper.GetKey(item.Type, item.Instrument, item.Symbol, item.Tenor);
                    string ric = this.IRic.GetRicByKey(key);
                    LogHelper.Info(string.Format("UnSubScribePrices:ric:{0},key:{1}", ric, key));
                    if (!string.IsNullOrEmpty(ric))
                    {
                        ric = string.Format("{0}{1}", RicStartsWith, ric);
                        lock (dicSubScribe)
                        {
                            if (dicSubScribe.ContainsKey(ric))
                            {
                                dicSubScribe[ric].Remove(subScribePrice);
                            }
                        }
                    }
                }

                if (rics.Count > 0)
                {
                    this.IPricingDALServer.UnSubScribePricing(rics.ToArray());
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Accepts either a GalvefenMsg&lt;object&gt; whose Body is an OfrRate, which is cached and
        /// then replaced by Set's return value, or a bare OfrRate, which is queued without caching.
        /// Anything else is ignored.
        /// </summary>
        public void OnPrice(object o)
        {
            OfrRate ofrRate;
            GalvefenMsg<object> msg = o as GalvefenMsg<object>;
            if (msg == null)
                ofrRate = o as OfrRate;
            else
            {
                ofrRate = msg.Body as OfrRate;
                if (ofrRate != null)
                    ofrRate = this.IPriceCache.Set(ofrRate);
            }

            if (ofrRate != null)
            {
                // Example: a hash of -7 with threadCount 3 gives Abs(-7)=7 and 7%3=1, so queue 1.
                // A null Ccypair_Engshtnm throws here, and a hash equal to int.MinValue makes
                // Math.Abs throw OverflowException.
                int hash = Math.Abs(ofrRate.Ccypair_Engshtnm.GetHashCode()) % threadCount;
                queues[hash].Enqueue(ofrRate);
                ares[hash].Set();
            }
        }


        /// <summary>
        /// The worker waits only when its queue is empty. An AutoResetEvent keeps a Set that
        /// arrives while the worker is busy, so a rate enqueued between the Count check and WaitOne
        /// still wakes it.
        /// </summary>
        private void initDealPrice(object o)
        {
            int i = (int)o;
            while (!stop)
            {
                if (queues[i].Count.Equals(0))
                {
                    ares[i].WaitOne();
                }
                dealPrice(i);

            }
        }

        /// <summary>
        /// The loop bound re-reads Count while i grows, so one pass may leave items behind. With 4
        /// queued: i=0 sees 4 and dequeues, i=1 sees 3 and dequeues, then i=2 against 2 stops with
        /// 2 left. initDealPrice then sees a non-empty queue and calls again without waiting.
        /// </summary>
        private void dealPrice(int t)
        {
            try
            {
                //出列
                for (int i = 0; i < queues[t].Count; i++)
                {
                    if (stop)
                    {
                        break;
                    }
                    //出队
                    object price = queues[t].Dequeue();
                    OfrRate ofrRate = price as OfrRate;
                    if (ofrRate != null)
                    {
                        string ric = string.Format("{0}{1}", RicStartsWith, ofrRate.Inr_Data_Idf);
                        LogHelper.Debug(string.Format("Ric:{0},threadId:{1},PriceQueueCount:{2}", ric, Thread.CurrentThread.GetHashCode(), priceQueue.Count));
                        ISubScribePrice[] arrays = null;
                        // Subscribers are copied to an array under the lock, so callbacks run
                        // outside it, and changes made during dispatch do not affect this pass.
                        lock (dicSubScribe)
                        {
                            if (dicSubScribe.ContainsKey(ric))
                                arrays = dicSubScribe[ric].ToArray();
                        }
                        if (arrays != null)
                        {
                            // A single try wraps all callbacks, so a subscriber that throws stops
                            // delivery of this rate to the subscribers after it. The error is
                            // logged and the next rate proceeds.
                            try
                            {
                                if (arrays.Length > 0)
                                {
                                    foreach (var item in arrays)
                                    {
                                        item.OnPrice(ofrRate);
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
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Pending rates are discarded. Each event is set to release a waiting worker, which then
        /// finds stop true and leaves its loop, and is then closed. Called before Start, queues is
        /// null, so the foreach throws and the exception is logged.
        /// </summary>
        public void Stop()
        {
            try
            {
                stop = true;
                foreach (var item in queues)
                {
                    item.Clear();
                }
                foreach (var item in ares)
                {
                    item.Set();
                    item.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Load and UnLoad tie the IBaseData lifecycle to Start and Stop.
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
