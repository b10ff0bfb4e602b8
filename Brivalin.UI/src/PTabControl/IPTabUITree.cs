/*
 * Contract for a view held by a PTabControlTree: reload data, clear.
 */
namespace Brivalin.UI.PTabControl
{
    public interface IPTabUITree
    {
        PTabControlTree PTabControlTree { get; set; }
        PTabVo PTabVo { get; set; }
        void ReloadData();
        void Clear();
    }
}
