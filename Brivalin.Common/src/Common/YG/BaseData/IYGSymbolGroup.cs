using Galvefen.Model;
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// SymbolGroup
    /// </summary>
    public interface IYGSymbolGroup
    {
        /// <summary>
        /// 获取所有的ATSGroup
        /// </summary>
        /// <returns>GALVEFENGroup</returns>
        List<GALVEFENGroup> getAllGALVEFENGroup();

        /// <summary>
        /// 获取所有的SymbolGroup
        /// </summary>
        /// <returns>SymbolGroup</returns>
        List<YgAtsgroupSymbolgroup> getAllSymbolGroup();

        /// <summary>
        /// 释放资源
        /// </summary>
        void UnLoad();
    }
}
