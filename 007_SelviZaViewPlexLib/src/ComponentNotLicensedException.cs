using System;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Thrown when the component is used while no license is present.
	/// The user-facing text set through UserMessage is also returned as the
	/// exception's Message.
	/// Note that this class extends ApplicationException.
	/// </summary>
	public class ComponentNotLicensedException : ApplicationException
	{
		public	String	m_UserMsg;

		/// <summary>
		/// Construct, then set UserMessage before throwing.
		/// </summary>
		public ComponentNotLicensedException() {}

		public String UserMessage
		{
			get
			{
				return m_UserMsg;
			}
			set
			{
				m_UserMsg = value;
			}
		}

		public override String Message
		{
			get
			{
				// Message is exactly UserMessage, with no fallback text; if UserMessage was never
				// set, Message returns null.
				return m_UserMsg;
			}
		}
	}
}
