/*
 * Contract exposing a settable list of IFilter objects and an OnDataDel event named OnBLLData.
 */
using System.Collections.Generic;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Filter;

namespace Brivalin.Common.Core
{
    public interface IBaseBLLService
    {
        List<IFilter> Filters { get; set; }

        event OnDataDel OnBLLData;
    }
}
