/*
 * Recomputes a price's bid and ask by substituting its Bid and Ask into formula text and
 * evaluating that text with DataTable.Compute; Compute must fill the variables before Eval reads
 * them.
 */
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

        public Price Compute(Price price, PtsFormula ptsFormula)
        {
            // A missing Bid or Ask enters the formulas as 0.
            _vars["Bid"] = price.Bid ?? 0;
            _vars["Ask"] = price.Ask ?? 0;
            price.BidNewPrice = Eval(ptsFormula.BidFormula, price.Bid);
            price.AskNewPrice = Eval(ptsFormula.AskFormula, price.Ask);
            return price;
        }

        private decimal? Eval(string formula, decimal? value)
        {
            // An empty formula passes the value through unchanged, null included.
            if (string.IsNullOrEmpty(formula)) return value;
            // Only whole words are replaced: with Bid 6.5, "Bid+0.5" becomes "6.5+0.5" and
            // evaluates to 7.
            foreach (var v in _vars) formula = System.Text.RegularExpressions.Regex.Replace(formula, @"\b" + v.Key + @"\b", v.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return System.Convert.ToDecimal(_dataTable.Compute(formula, null));
        }
    }
}
