/*
 * Contract with a single call that returns a list of Dealpurpose records.
 */
using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;

namespace Brivalin.Common.PG.BaseData
{
    public interface IDealPurpose
    {
        List<Dealpurpose> GetDealpurposes();
    }
}
