// Stand-in for Galvefen.Foundation.Utils.Condition: the sort order of a Condition.
namespace Galvefen.Foundation.Utils.Condition
{
    public enum OrderType
    {
        ASC,
        DESC
    }

    public class OrderInfo
    {
        public string FieldName { get; set; }
        public OrderType OrderType { get; set; }
    }
}
