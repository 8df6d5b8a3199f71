/*
 * A menu item that keeps the command and token it was built from, and exposes the command through
 * IExternalMenuItem.
 */
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public class ExternalCommandMenuItem : MenuItem, IExternalMenuItem
	{
		private ILGGMCommand m_Cmd;
		private string m_Token;

		/// <summary>
		/// When the command is null, the token is used as the caption.
		/// </summary>
		public ExternalCommandMenuItem (ILGGMCommand cmd, string token ) : base( cmd==null?token:cmd.Caption )
		{
			m_Cmd = cmd;
			m_Token = token;
		}

		public ILGGMCommand Command { get { return m_Cmd; } }
		public string Token { get { return m_Token; } }
	}
}
