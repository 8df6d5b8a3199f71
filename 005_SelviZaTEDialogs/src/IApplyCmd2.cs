/*
 * Fixed-GUID interface with one write-only property that hands feathering options to the
 * implementer.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("6B9C356E-27AD-42e5-98A9-ABE936A1C993")]
	public interface IApplyCmd2
	{
		IFeatheringOptions FeatheringOptions{set;}
	}
}
