// Stand-in for Galvefen.Foundation.Utils: the Simple* and OnDataDel delegates, ThreadPoolHelper and BidirectionalMapping.
using System.Collections.Generic;
using System.Threading;

namespace Galvefen.Foundation.Utils
{
    public delegate void Simple();

    public delegate void SimpleBool(bool value);

    public delegate void SimpleInt(int value);

    public delegate void SimpleStr(string value);

    public delegate void SimpleObj(object value);

    public delegate void OnDataDel(object data);

    public static class ThreadPoolHelper
    {
        public static void QueueUserWorkItem(WaitCallback callback)
        {
            ThreadPool.QueueUserWorkItem(callback);
        }

        public static void QueueUserWorkItem(WaitCallback callback, object state)
        {
            ThreadPool.QueueUserWorkItem(callback, state);
        }
    }

    // A one-to-one map read both ways; a lookup of an unknown (or null) key gives the default value.
    public class BidirectionalMapping<T1, T2>
    {
        private readonly Dictionary<T1, T2> byT1 = new Dictionary<T1, T2>();
        private readonly Dictionary<T2, T1> byT2 = new Dictionary<T2, T1>();

        public void Add(T1 t1, T2 t2)
        {
            byT1[t1] = t2;
            byT2[t2] = t1;
        }

        public bool ContainsT1(T1 t1)
        {
            return t1 != null && byT1.ContainsKey(t1);
        }

        public T2 GetT2(T1 t1)
        {
            T2 t2;
            return t1 != null && byT1.TryGetValue(t1, out t2) ? t2 : default(T2);
        }

        public T1 GetT1(T2 t2)
        {
            T1 t1;
            return t2 != null && byT2.TryGetValue(t2, out t1) ? t1 : default(T1);
        }

        public List<T1> GetAllT1()
        {
            return new List<T1>(byT1.Keys);
        }

        public List<T2> GetAllT2()
        {
            return new List<T2>(byT1.Values);
        }

        public void RemoveByT1(T1 t1)
        {
            T2 t2;
            if (t1 != null && byT1.TryGetValue(t1, out t2))
            {
                byT1.Remove(t1);
                byT2.Remove(t2);
            }
        }

        public void Clear()
        {
            byT1.Clear();
            byT2.Clear();
        }
    }
}
