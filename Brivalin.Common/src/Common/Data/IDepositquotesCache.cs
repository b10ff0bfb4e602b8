using Brivalin.Common.Core;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.YuKon;

namespace Brivalin.Common.Data
{
    public interface IDepositquotesCache
    {
        /// <summary>
        /// 加载缓存
        /// </summary>
        void Load();

        /// <summary>
        /// Drops the cached quotes until Load is called again.
        /// </summary>
        void Clear();

        /// <summary>
        /// 获取当天的存款报价
        /// </summary>
        /// <param name="Currency">币种</param>
        /// <returns>
        /// </returns>
        Depositquotes GetDepositquotes(string Currency);

    }
}
