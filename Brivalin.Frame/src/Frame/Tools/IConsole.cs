namespace Brivalin.Frame.Tools
{
	/// <summary>
	/// 控制台
	/// </summary>
	public interface IConsole
	{
		/// <summary>
		/// 直接输出
		/// </summary>
		/// <param name="value"></param>
		void Write(object value);
		/// <summary>
		/// 输出并指定后带换行
		/// </summary>
		/// <param name="value"></param>
		void WriteLine(object value);
		/// <summary>
		/// 新页
		/// </summary>
		void NewPage();
	}
}
