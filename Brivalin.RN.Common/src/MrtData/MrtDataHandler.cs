/*
 * Keeps a table from market data topic to subscriber objects, registers newly needed topics with
 * the APS server and fans incoming snapshots out to subscribers on worker threads. OnMrtData
 * caches snapshots whose first entry has no QuoteReqID, picks a worker queue from the symbol's
 * hash and signals that worker. Each worker dequeues, looks up subscribers by TopicUtils.getTopic
 * and hands each one a NewPrice from ConvertToNewPrice plus a cloned snapshot. RFQ registers the
 * quote request itself as a subscriber, sends it, and unregisters on a successful
 * DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST. Start must run before data arrives, and
 * ThreadCount must stay unchanged after Start.
 */
using Galvefen.DAL.Interface.APS;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Message;
using System.Collections;
using System.Collections.Generic;
using System;
using LogHelper = Brivalin.Common.LogHelper;
using System.Linq;
using System.Threading;
using Galvefen.Foundation.Utils.Seqence;

namespace Brivalin.RN.Common.MrtData
{
    /// <summary>
    /// 用行情数据处理类
    /// </summary>
    public class MrtDataHandler : IMrtDataHandler
    {
        //保存订阅过的行情名称，一个行情被多个返回对象订阅的时候为了不要重复订阅memcache。重复订阅不影响实际的结果
        private System.Collections.Hashtable dicSubScribeMrtData = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

        /// <summary>
        /// Supplies the id that RFQ assigns to requests sent without a QuoteReqID.
        /// </summary>
        public Galvefen.Foundation.Utils.Seqence.ISequence ISequence { get; set; }
        /// <summary>
        /// Written by OnMrtData and read by GetMarDatas; the result of Set replaces the incoming
        /// snapshot before it is queued.
        /// </summary>
        public IMrtDataCache IMrtDataCache { get; set; }
        /// <summary>
        /// Receives new symbol subscriptions from SubScribeMarDatas and the requests sent by RFQ.
        /// </summary>
        public IAPSDALServer IAPSDALServer { get; set; }
        /// <summary>
        /// 每个业务处理线程的睡眠时间 毫秒
        /// </summary>
        public int ProcessSleep { get; set; }

        #region 订阅所需数据

        /// <summary>
        /// 全量的行情数据
        /// </summary>
        /// <param name="paras">most 50 symbol</param>
        /// <param name="subScribePrice"></param>
        public void SubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice)
        {
            try
            {
                // Collects only symbols whose subscriber list was empty before this call, so APS
                // sees a symbol once however many objects share it. Example: A is already held by
                // X, then Y asks for A and B, and only B is sent.
                List<string> symbols = new List<string>();
                if (paras != null)
                {
                    foreach (string para in paras)
                    {
                        if (!string.IsNullOrEmpty(para))
                        {
                            string symbol = para;

                            LogHelper.Debug("SubScribeMarData:" + symbol);
                            if (!dicSubScribeMrtData.ContainsKey(symbol))
                            {
                                dicSubScribeMrtData.Add(symbol, new List<ISubScribeMrtData>());
                            }
                            // A null subscriber still creates an empty list, which leaves the
                            // symbol eligible to be sent to APS again on the next call.
                            if (!(((List<ISubScribeMrtData>)dicSubScribeMrtData[symbol]).Count > 0))
                            {
                                symbols.Add(symbol);
                            }
                            if (subScribePrice != null)
                            {
                                // Contains keeps the same subscriber from being added twice, so it
                                // is called once per snapshot.
                                if (!((List<ISubScribeMrtData>)dicSubScribeMrtData[symbol]).Contains(subScribePrice)) ((List<ISubScribeMrtData>)dicSubScribeMrtData[symbol]).Add(subScribePrice);
                            }
                        }
                    }
                    if (symbols.Count > 0)
                    {
                        // One batched call per invocation; any exception here or above is logged,
                        // and symbols already added to the table stay there.
                        IAPSDALServer.SubScribeAPS(symbols.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 解除订阅市场数据
        /// </summary>
        /// <param name="subScribePrice"></param>
        public void UnSubScribeMarDatas(ISubScribeMrtData subScribePrice)
        {
            // Removes the subscriber from every symbol's list by Equals. Lists left empty stay in
            // the table, so a later subscribe to that symbol sends it to APS again.
            foreach (DictionaryEntry dic in dicSubScribeMrtData)
            {
                List<ISubScribeMrtData> subscribeMrtDataList = (List<ISubScribeMrtData>)dic.Value;
                subscribeMrtDataList.RemoveAll(o => o.Equals(subScribePrice));
            }
         }

        public void UnSubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice)
        {
            try
            {

                #region 资源解除订阅

                List<string> symbols = new List<string>();
                List<string> delSymbols = new List<string>();
                if (paras != null)
                {
                    foreach (string para in paras)
                    {
                        if (!string.IsNullOrEmpty(para))
                        {
                            string symbol = para;

                            // Removing an object that is not in the list does nothing, and a null
                            // subscriber leaves the list untouched.
                            if (dicSubScribeMrtData.ContainsKey(symbol))
                            {
                                if (subScribePrice != null)
                                    ((List<ISubScribeMrtData>)dicSubScribeMrtData[symbol]).Remove(subScribePrice);
                            }
                            // A symbol that was never subscribed has no list and is skipped here.
                            if (dicSubScribeMrtData.ContainsKey(symbol) && !(((List<ISubScribeMrtData>)dicSubScribeMrtData[symbol]).Count > 0))
                            {
                                symbols.Add(symbol);
                            }
                        }
                    }
                }
                if (symbols.Count > 0)
                {
                }
                //解除无关订阅
                if (delSymbols.Count > 0)
                {
                }

                #endregion

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 获取原始行情数据
        /// </summary>
        /// <param name="paras">symbol"</param>
        /// <returns></returns>
        public List<MarketDataSnapshotFullRefresh> GetMarDatas(List<string> paras)
        {
            // paras must not be null; symbols with nothing cached are left out, so the result can
            // be shorter than the input and is never null.
            List<MarketDataSnapshotFullRefresh> list = new List<MarketDataSnapshotFullRefresh>();
            foreach (string symbol in paras)
            {
                MarketDataSnapshotFullRefresh price = this.IMrtDataCache.Get(symbol);
                if (price != null)
                {
                    list.Add(price);
                }
            }
            return list;
        }
        /// <summary>
        /// 获取行情数据
        /// </summary>
        /// <param name="paras">symbol"</param>
        /// <returns></returns>
        public List<NewPrice> GetNewPrices(List<string> paras)
        {
            List<NewPrice> lstNewPrice = new List<NewPrice>();
            // Each snapshot is converted on its own; a conversion that throws, such as on an
            // unparsable FirstPx, is logged and that symbol is omitted.
            List<MarketDataSnapshotFullRefresh> marketData = GetMarDatas(paras);
            foreach (MarketDataSnapshotFullRefresh price in marketData)
            {
                try
                {
                    NewPrice newPrice = ConvertToNewPrice(price);
                    lstNewPrice.Add(newPrice);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
            return lstNewPrice;
        }
        #endregion

        #region 收行情规则

        /// <summary>
        /// 按行情代码分队列处理行情的线程数
        /// </summary>
        private int threadCount = 1;
        /// <summary>
        /// 行情处理线程数
        /// </summary>
        public int ThreadCount
        {
            get
            {
                return threadCount;
            }
            // Read by Start to size the arrays and by OnMrtData for the queue index, so it must be
            // at least 1 and fixed before Start.
            set
            {
                threadCount = value;
            }
        }
        /// <summary>
        /// 停止标志
        /// </summary>
        private bool stop = false;
        /// <summary>
        /// One synchronized queue and one auto-reset event per worker; index k in both arrays
        /// belongs to the same thread.
        /// </summary>
        private Queue[] queues = null;
        private AutoResetEvent[] ares = null;
        public void Start()
        {
            // Each call builds fresh arrays and starts threadCount new foreground threads, each
            // given its index as the argument.
            queues = new Queue[threadCount];
            ares = new AutoResetEvent[threadCount];

            for (int i = 0; i < threadCount; i++)
            {
                ares[i] = new AutoResetEvent(false);
                queues[i] = Queue.Synchronized(new Queue());
                Thread t = new Thread(new ParameterizedThreadStart(initDealPrice));
                t.Priority = ThreadPriority.Normal;
                t.Start(i);
            }
        }
        public void Stop()
        {
            try
            {
                //设置停止deal ，解除等待
                stop = true;
                // Snapshots still waiting in the queues are discarded rather than delivered.
                if (queues != null)
                {
                    foreach (Queue queue in queues)
                    {
                        queue.Clear();
                    }
                }
                if (ares != null)
                {
                    foreach (AutoResetEvent are in ares)
                    {
                        // Set wakes a worker blocked in WaitOne so it sees the stop flag, which
                        // was set first, and leaves its loop.
                        are.Set();
                        are.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 多线程处理，并行分发行情
        /// 按symbol的另一种处理方式
        /// </summary>
        /// <param name="o"></param>
        private void initDealPrice(object o)
        {
            // The worker blocks only when its queue is empty; because OnMrtData sets the event
            // after every enqueue, a snapshot that arrives while the worker is busy is picked up
            // on the next pass.
            int o1 = (int)o;
            while (!stop)
            {
                if (queues[o1].Count.Equals(0))
                {
                    ares[o1].WaitOne();
                }
                dealPrice(o1);
                if (this.ProcessSleep > 0)
                {
                    // A positive ProcessSleep pauses the worker between passes; for example, 10
                    // allows at most one pass per 10 ms plus the work itself.
                    Thread.Sleep(this.ProcessSleep);
                }
            }
        }
        private void dealPrice(int t)
        {
            try
            {
                for (int i = 0; i < queues[t].Count; i++)
                {
                    // The stop flag is rechecked for each item, so Stop cuts a pass short.
                    if (stop)
                    {
                        break;
                    }
                    object o = queues[t].Dequeue();
                    MarketDataSnapshotFullRefresh marketData = o as MarketDataSnapshotFullRefresh;
                    if (marketData != null)
                    {
                        //考虑浅copy调用dealPrice后行情的变化
                        marketData = marketData.Clone();
                        // Subscribers are looked up under TopicUtils.getTopic of the snapshot; if
                        // no list is stored under that key, the snapshot reaches nobody.
                        string topic = TopicUtils.getTopic(marketData);
                        List<ISubScribeMrtData> isubscribePrices = (List<ISubScribeMrtData>)dicSubScribeMrtData[topic];
                        if (isubscribePrices != null)
                        {
                            // Iterating over an array copy means a subscriber added or removed
                            // during the callbacks cannot break this loop.
                            ISubScribeMrtData[] subScribePrices = isubscribePrices.ToArray();
                            foreach (ISubScribeMrtData subScribePrice in subScribePrices)
                            {
                                //考虑浅copy调用dealPrice后行情的变化
                                NewPrice newPrice = ConvertToNewPrice(marketData);
                                ISubScribeMrtData tmpSubScribePrice = subScribePrice;
                                // Each subscriber gets a NewPrice and a snapshot from its own
                                // ConvertToNewPrice and Clone calls rather than one shared object.
                                MarketDataSnapshotFullRefresh tpMarketData = marketData.Clone();
                                try
                                {
                                    string tpName = tmpSubScribePrice.GetType().Name;

                                    LogHelper.Debug(string.Format("价格[{0}] {1} begin ", newPrice.SymbolId, tpName));
                                    // OnNewPrice runs before OnMrtData; an exception from either
                                    // is logged with the subscriber, and the remaining subscribers
                                    // still run.
                                    tmpSubScribePrice.OnNewPrice(newPrice);
                                    tmpSubScribePrice.OnMrtData(tpMarketData);
                                    LogHelper.Debug(string.Format("价格[{0}] {1} end ", newPrice.SymbolId, tpName));
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Error(string.Format("{0},{1}", ex.Message, tmpSubScribePrice));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the conversion outside the per-subscriber try throws; the rest of
                // this pass is skipped, and items still queued wait for the next pass.
                LogHelper.Error(ex);
            }
        }



        /// <summary>
        /// 收到行情后进行相关的处理
        /// </summary>
        /// <param name="o1"></param>
        public void OnMrtData(object o1)
        {
            try
            {
                // Once Stop has set the flag, incoming data is ignored.
                if (!stop)
                {
                    GalvefenMsg<object> galvefenMsg = o1 as GalvefenMsg<object>;
                    if (galvefenMsg != null)
                    {
                        object o = galvefenMsg.Body;
                        if (o != null)
                        {
                            //保存最近的价格
                            List<MarketDataSnapshotFullRefresh> marketDatas = new List<MarketDataSnapshotFullRefresh>();
                            {
                                MarketDataSnapshotFullRefresh marketData = o as MarketDataSnapshotFullRefresh;
                                string topic = "";
                                if (marketData != null)
                                {
                                    topic = marketData.Symbol;
                                    // Snapshots whose first entry has no QuoteReqID go through the
                                    // cache and continue as the object Set returns; those tagged
                                    // with a quote request id bypass it.
                                    if (marketData.NoMDEntries.Count > 0 && (marketData.NoMDEntries[0].QuoteReqID == null || marketData.NoMDEntries[0].QuoteReqID.Length == 0))
                                    {
                                        marketData = this.IMrtDataCache.Set(marketData);
                                    }
                                // A body that is not a MarketDataSnapshotFullRefresh leaves the
                                // list empty, so nothing is queued.
                                marketDatas.Add(marketData);
                                }

                                //放到对叉队列
                                foreach (MarketDataSnapshotFullRefresh mData in marketDatas)
                                {
                                    try
                                    {
                                        // Snapshots with no entries are neither queued nor
                                        // signalled.
                                        if (mData.NoMDEntries.Count > 0)
                                        {
                                            // The queue is chosen from the Symbol's hash, so all
                                            // snapshots for one symbol go to the same worker and
                                            // keep their order. Example: threadCount 4 and a hash
                                            // of -7 give index 3.
                                            int k = Math.Abs(topic.GetHashCode()) % threadCount;
                                            // Contains compares against the objects already
                                            // waiting, so the same object is not queued twice; the
                                            // event is set either way.
                                            if (!queues[k].Contains(mData))
                                            {
                                                queues[k].Enqueue(mData);
                                            }
                                            ares[k].Set();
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
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 转换为新的行情
        /// </summary>
        /// <param name="marketDataSnapshotFullRefresh"></param>
        /// <returns></returns>
        private NewPrice ConvertToNewPrice(MarketDataSnapshotFullRefresh marketDataSnapshotFullRefresh)
        {
            // Open, Close, High and Low come from the first BID entry only. Up to five BID and
            // five OFFER entries become depth levels in source order, and SETTLEMENT_PRICE entries
            // set SettlementPrice.
            NewPrice newPrice = new NewPrice();
            bool bid = false;
            bool ask = false;
            bool settlement = false;
            newPrice.SymbolId = marketDataSnapshotFullRefresh.Symbol;
            string channel = (marketDataSnapshotFullRefresh.MDFeedType);
            newPrice.Market = channel;
            if (marketDataSnapshotFullRefresh.NoMDEntries != null)
            {
                List<MarketDataSnapshotFullRefresh.GNoMDEntries> list = new List<MarketDataSnapshotFullRefresh.GNoMDEntries>();
                // The entries are copied while holding a lock on the list itself, so the loop
                // below works on a fixed copy.
                lock (marketDataSnapshotFullRefresh.NoMDEntries)
                {
                    //拷贝一份
                    list = marketDataSnapshotFullRefresh.NoMDEntries.ToList();
                }
                // Remaining depth slots for bids and asks respectively.
                int i = 5;
                int j = 5;
                foreach (MarketDataSnapshotFullRefresh.GNoMDEntries gNoMDEntries in list)
                {
                    if (gNoMDEntries.MDEntryType == FieldsEnum.MDEntryType.BID)
                    {
                        if (!bid)
                        {
                            if (!string.IsNullOrEmpty(gNoMDEntries.FirstPx))
                            {
                                // decimal.Parse throws on a malformed value, unlike the TryParse
                                // calls below, which leave 0 for bad or missing text.
                                newPrice.Open = decimal.Parse(gNoMDEntries.FirstPx);
                            }
                            if (!string.IsNullOrEmpty(gNoMDEntries.LastPx))
                            {
                                newPrice.Close = decimal.Parse(gNoMDEntries.LastPx);
                            }
                            if (!string.IsNullOrEmpty(gNoMDEntries.HighPx))
                            {
                                newPrice.High = decimal.Parse(gNoMDEntries.HighPx);
                            }
                            if (!string.IsNullOrEmpty(gNoMDEntries.LowPx))
                            {
                                newPrice.Low = decimal.Parse(gNoMDEntries.LowPx);
                            }
                            bid = true;
                        }
                        //放5档
                        if (i > 0)
                        {

                            PriceValue pbids = new PriceValue();
                            decimal vol = 0;
                            decimal.TryParse(gNoMDEntries.MDEntrySize, out vol);
                            decimal prc = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryPx, out prc);
                            pbids.Volume = vol;
                            pbids.Price = prc;
                            pbids.Text = gNoMDEntries.Text;
                            pbids.MDReqId = gNoMDEntries.MDReqID;
                            pbids.MDentryID = gNoMDEntries.MDEntryID;
                            pbids.Venue = gNoMDEntries.Venues;
                            pbids.Time = gNoMDEntries.MDEntryTime;
                            // A level counts as tradable only when its QuoteCondition is not B and
                            // its price parsed to a nonzero value, so a missing or unparsable
                            // price gives false.
                            if (gNoMDEntries.QuoteCondition != "B" && pbids.Price != 0)
                            {
                                pbids.IsVaild = true;
                            }

                            decimal mDEntryPx2 = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryPx2, out mDEntryPx2);
                            decimal mDEntryForwardPoints = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryForwardPoints, out mDEntryForwardPoints);
                            pbids.MDEntryPx2 = mDEntryPx2;
                            pbids.MDEntryForwardPoints = mDEntryForwardPoints;

                            newPrice.Bids.Add(pbids);
                            i--;
                        }
                    }
                    else if (gNoMDEntries.MDEntryType == FieldsEnum.MDEntryType.OFFER)
                    {
                        if (!ask)
                        {
                            ask = true;
                        }
                        if (j > 0)
                        {
                            PriceValue pasks = new PriceValue();
                            decimal vol = 0;
                            decimal.TryParse(gNoMDEntries.MDEntrySize, out vol);
                            decimal prc = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryPx, out prc);
                            pasks.Volume = vol;
                            pasks.Price = prc;
                            pasks.Text = gNoMDEntries.Text;
                            pasks.MDReqId = gNoMDEntries.MDReqID;
                            pasks.MDentryID = gNoMDEntries.MDEntryID;
                            pasks.Venue = gNoMDEntries.Venues;
                            pasks.Time = gNoMDEntries.MDEntryTime;
                            if (gNoMDEntries.QuoteCondition != "B" && pasks.Price != 0)
                            {
                                pasks.IsVaild = true;
                            }

                            decimal mDEntryPx2 = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryPx2, out mDEntryPx2);
                            decimal mDEntryForwardPoints = 0;
                            decimal.TryParse(gNoMDEntries.MDEntryForwardPoints, out mDEntryForwardPoints);
                            pasks.MDEntryPx2 = mDEntryPx2;
                            pasks.MDEntryForwardPoints = mDEntryForwardPoints;

                            newPrice.Asks.Add(pasks);
                            j--;
                        }
                    }
                    else if (gNoMDEntries.MDEntryType == FieldsEnum.MDEntryType.SETTLEMENT_PRICE)
                    {
                        // Each settlement entry overwrites the previous one until the loop ends.
                        decimal entryPx = 0;
                        decimal.TryParse(gNoMDEntries.MDEntryPx, out entryPx);
                        newPrice.SettlementPrice = entryPx;
                        settlement = true;
                    }
                    // The loop stops as soon as a bid, an ask and a settlement have all been seen.
                    // Example: entries bid, ask, settlement, bid yield one bid level, one ask
                    // level and the settlement, and the second bid is never read.
                    if (bid & ask & settlement)
                    {
                        break;
                    }
                }
            }
            return newPrice;
        }
        /// <summary>
        /// 询价并返回结果行情
        /// </summary>
        /// <param name="rfq"></param>
        /// <returns></returns>
        public PResult RFQ(IRFQ rfq)
        {
            // rfq.MarketDataRequest must be non-null; requests that lack a QuoteReqID are changed
            // in place below.
            List<MarketDataRequest> listMarketDataRequest = rfq.MarketDataRequest;
            List<string> list = new List<string>();
            string subscriptionRequestType = "";
            // One id per call, shared by every request in it that arrives without its own
            // QuoteReqID.
            string qId = ISequence.GetId();
            foreach (MarketDataRequest marketDataRequest in listMarketDataRequest)
            {
                // After the loop this holds the last request's type, which alone decides the
                // subscribe and unsubscribe steps below.
                subscriptionRequestType = marketDataRequest.SubscriptionRequestType;
                if (string.IsNullOrEmpty(marketDataRequest.QuoteReqID)) marketDataRequest.QuoteReqID = qId;
                string topic = TopicUtils.getTopic("BRIVALIN", marketDataRequest.Symbol, marketDataRequest.QuoteReqID, marketDataRequest.SecurityDesc);
                // Topics are deduplicated, so two requests with the same symbol, id and
                // description register once.
                if (!list.Contains(topic))
                {
                    list.Add(topic);
                }
            }
            //非收盘确认不管理行情的订阅请求，
            if (FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST != subscriptionRequestType)
            {
                // The rfq is registered before the request goes out, so data delivered for these
                // topics after the send already finds it in the table.
                SubScribeMarDatas(list, rfq);
            }
            GalvefenMsg<PResult> tempGalvefenMsg = IAPSDALServer.RFQ(listMarketDataRequest);

            PResult result = tempGalvefenMsg.Body;
            // Code 0000 counts as success and the server's body is returned; any other code
            // replaces it with a new result carrying that code and its resource text.
            if (tempGalvefenMsg.Header.Code != "0000")
            {
                result = new PResult();
                result.Code = tempGalvefenMsg.Header.Code;
                result.Msg = Brivalin.Common.ResourceUtil.GetValue(result.Code);
            }
            else
            {
                //收盘确认取消行情订阅
                if (FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST == subscriptionRequestType)
                {
                    // The rfq's topics are unregistered only after a successful send of this
                    // request type; a failed one leaves earlier registrations as they were.
                    UnSubScribeMarDatas(list, rfq);
                }
            }

            return result;
        }
        #endregion

    }
}
