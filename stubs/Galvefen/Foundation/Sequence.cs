// Stand-in for the Galvefen id sequence behind ISequence: ids unique in the process, from the time and a counter.
using System;
using System.Threading;

namespace Galvefen.Foundation.Utils.Seqence
{
    public class Sequence : ISequence
    {
        private static long counter;

        public string GetId()
        {
            return DateTime.Now.ToString("yyMMddHHmmss") + Interlocked.Increment(ref counter).ToString("D6");
        }
    }
}
