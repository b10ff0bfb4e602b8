/*
 * Two-valued login outcome, with Sucess and Cancel as the only results.
 */
namespace Brivalin.Frame.Login
{
	public enum LoginResult
	{
		Sucess,
		Cancel
	}
}
