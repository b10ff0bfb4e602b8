namespace Brivalin.Frame.Page
{
	/// <summary>
	/// Kind of layout entry: a workspace, a page, or another system's document.
	/// </summary>
	public enum LayoutType
	{
		/// <summary>
		/// 工作区
		/// </summary>
		Workspace,
		/// <summary>
		/// 页面
		/// </summary>
		Page,
		/// <summary>
		/// 链接其它系统的文档
		/// </summary>
		LinkFile
	}
}
