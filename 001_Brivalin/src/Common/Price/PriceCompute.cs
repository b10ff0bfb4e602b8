using Galvefen.Foundation.Utils.Calculator;
using Brivalin.Common.Core;
using System.Collections.Generic;
using System.Data;

namespace Brivalin.Common.Price
{
    /// <summary>
    /// Holds a formula calculator plus a variable table and DataTable for price computation.
    /// </summary>
    public class PriceCompute : IPriceCompute
    {
        private Dictionary<string, decimal> _vars = new Dictionary<string, decimal>();
        private DataTable _dataTable = new DataTable();
        public IFormulaCalculator IFormulaCalculator { get; set; }
    }
}
