using System;
using Brivalin.Common.Core;
using System.Collections.Generic;
using Galvefen.Model.Common;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// Cache of lookup choice lists keyed by type code, such as YM_MEM_INS_TYPE.
    /// </summary>
    public interface IAdbChoices
    {
        /// <summary>
        /// 加载缓存
        /// </summary>
        void Load();

        /// <summary>
        /// 根据Key(TypeCode)获取数据
        /// </summary>
        /// <param name="key">TypeCode</param>
        /// <returns>数据集</returns>
        List<Adbchoicesvalues> GetAdbchoicesvalues(string key);

        /// <summary>
        /// 清除缓存
        /// </summary>
        void Clear();
    }
}
