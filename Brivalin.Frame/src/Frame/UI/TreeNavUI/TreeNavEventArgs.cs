/*
 * Carries the data of a clicked tree navigation label to ItemClick handlers.
 */
using System;

namespace Brivalin.Frame.UI.TreeNavUI
{
    public class TreeNavEventArgs: EventArgs
    {
        //每一个treeNav Item对应的Data
        public dynamic Data { get; private set; }

        public TreeNavEventArgs(dynamic data)
        {
            Data = data;
        }
    }
}
