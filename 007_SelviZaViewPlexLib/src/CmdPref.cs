using System.Windows.Forms;



namespace SelviZa.ViewPlexLib {
    /// Class for command preferences handling 
    public class CmdPref
	{			
		/// Constructor
		public CmdPref(string cat)
		{
			m_cmdCategory = cat;
		}
		
		/// Return command category name
		public string CategoryName { get { return m_cmdCategory; } }

		/// The command string to be used
		public string LastCmdString {
			get { return m_lastCmdStr; }
			set { m_lastCmdStr = value; }
		}

		/// Indicates if the command string has been set
		public bool isSet() {
			return m_lastCmdStr != null;
		}

		private string 	m_cmdCategory;
		private string 	m_lastCmdStr;
	}
}
