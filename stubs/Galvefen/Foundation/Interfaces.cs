// Stand-in for the Galvefen.Foundation service contracts that are injected into the code: ISequence, IFormulaCalculator, IFilter.
namespace Galvefen.Foundation.Utils.Seqence
{
    public interface ISequence
    {
        // A new id on every call (used as ClOrdID and QuoteReqID).
        string GetId();
    }
}

namespace Galvefen.Foundation.Utils.Calculator
{
    public interface IFormulaCalculator
    {
    }
}

namespace Galvefen.Foundation.Utils.Filter
{
    public interface IFilter
    {
    }
}
