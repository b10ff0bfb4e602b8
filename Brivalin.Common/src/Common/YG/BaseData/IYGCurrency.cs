using Brivalin.Common.Core;
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// Currency
    /// </summary>
    public interface IYGCurrency
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        YgCurrency GetCurrency(string shortName);

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        List<YgCurrency> GetCurrencys();
    }
}
