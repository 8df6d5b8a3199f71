/*
 * Lets a menu item expose the command behind it.
 */
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public interface IExternalMenuItem
	{
		ILGGMCommand Command { get; }
	}
}
