/*
 * Contract for a view held by a PTabControl: reload data, clear.
 */
namespace Brivalin.UI.PTabControl
{
    public interface IPTabUI
    {
        PTabControl PTabControl { get; set; }
        PTabVo PTabVo { get; set; }

        void ReloadData();
        void Clear();
    }
}
