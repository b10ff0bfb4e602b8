/*
 * Declares IFavorite, whose implementers expose one parameterless Reinit operation.
 */
using Brivalin.Frame.UI;

namespace Brivalin.Frame.Page
{
	public interface IFavorite
	{
		void Reinit();
	}
}
