using Galvefen.Model;
using Galvefen.Model.YG;
namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// instrument
    /// </summary>
    public interface IYgInstruOfrGrpg
    {
        /// <summary>
        /// instrument
        /// </summary>
        /// <returns>instrument</returns>
        string GetInstrument(string instrumentid);
    }
}
