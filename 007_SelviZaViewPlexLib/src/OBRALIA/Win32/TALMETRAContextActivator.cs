using System;

namespace OBRALIA.Win32
{
	/// <summary>
	/// Scope, for a using block, inside which the host's COM classes are created and called. The
	/// host's objects here are managed classes that need no activation context, so entering and
	/// leaving the scope changes nothing.
	/// </summary>
	public class TALMETRAContextActivator : IDisposable
	{
		public TALMETRAContextActivator()
		{
		}

		public void Dispose()
		{
		}
	}
}
