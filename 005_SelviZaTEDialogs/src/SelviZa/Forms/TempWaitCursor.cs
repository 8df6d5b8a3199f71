using System;
using System.Windows.Forms;

namespace SelviZa.Forms
{
	/// <summary>
	/// Shows the wait cursor for the life of a using block and puts the previous cursor back
	/// when it is disposed.
	/// </summary>
	public sealed class TempWaitCursor : IDisposable
	{
		private Cursor m_Previous;
		private bool m_Disposed;

		public TempWaitCursor()
		{
			m_Previous = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			// Nested blocks each restore what they found, so the outermost one restores the
			// cursor shown before any of them.
			if (m_Disposed)
				return;
			m_Disposed = true;
			Cursor.Current = m_Previous;
		}
	}
}
