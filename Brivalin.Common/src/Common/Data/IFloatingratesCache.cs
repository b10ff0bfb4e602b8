/*
 * Floating-rate cache contract: Load fills it and Clear empties it. GetRate returns one decimal
 * per currency and tenor, and getPairShortname returns a list of Floatingrates for a pair.
 */
using Brivalin.Common.Core;
using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;
using System;
using Galvefen.Model.YuKon;

namespace Brivalin.Common.Data
{
    public interface IFloatingratesCache
    {
        /// <summary>
        /// 加载缓存
        /// </summary>
        void Load();

        void Clear();

        /// <summary>
        /// 获取当天的浮动利率
        /// </summary>
        decimal GetRate(string Currency, string Tenor);


        List<Floatingrates> getPairShortname(String pair);

    }
}
