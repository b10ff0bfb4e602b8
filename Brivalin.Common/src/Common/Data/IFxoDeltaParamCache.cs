using Brivalin.Common.Core;
using Galvefen.Model.YuKon;

namespace Brivalin.Common.Data
{
    public interface IFxoDeltaParamCache
    {
        /// <summary>
        /// 加载缓存
        /// </summary>
        void Load();

        /// <summary>
        /// Drops the cached parameters until Load is called again.
        /// </summary>
        void Clear();

        /// <summary>
        /// 获取FxoDeltaParam
        /// </summary>
        /// <param name="CcyPair"></param>
        /// <param name="Tenor"></param>
        FxoDeltaParam GetFxoDeltaParam(string CcyPair, string Tenor);
    }
}
