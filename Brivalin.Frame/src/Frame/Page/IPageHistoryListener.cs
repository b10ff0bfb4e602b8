namespace Brivalin.Frame.Page
{
	/// <summary>
	/// Opened-page events carry a PageItem, while recent-page events carry a BrivalinPage.
	/// </summary>
	public interface IPageHistoryListener
	{
		void OnOpenedAdd(PageItem pageItem);
		void OnOpenedRemove(PageItem pageItem);
		void OnRecentAdd(BrivalinPage brivalinPage);
		void OnRecentRemove(BrivalinPage brivalinPage);
	}
}
