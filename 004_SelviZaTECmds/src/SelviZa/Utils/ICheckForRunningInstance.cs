/*
 * Declares a single parameterless method returning a boolean, under a fixed interop GUID.
 */
using System.Runtime.InteropServices;

namespace SelviZa.Utils
{
	[Guid("0bf4e55d-b3d8-4d0d-abe5-e716005596b1")]
	public interface ICheckForRunningInstance
	{
		bool IsRunning();
	}
}
