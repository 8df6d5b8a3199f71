/*
 * A button that, when clicked, opens the help page named by HelpFile inside HelpFolder through a
 * HelpBrowserClass instance.
 */
using System;
using System.ComponentModel;
using SelviZa.TALMETRA.Interop;
using System.Windows.Forms;


namespace SelviZa.ViewPlexLib
{
	[ToolboxItem(true)]
	public class HelpButton : System.Windows.Forms.Button
	{
		private string m_HelpFolder;
	  private string m_HelpFile;

	  [System.ComponentModel.Category("Help Structure")]
	  [System.ComponentModel.Description("Denotes the folder in which to look for help files")]
	  public string HelpFolder
	  {
		  get {return m_HelpFolder;}
		  set {m_HelpFolder = value;}
	  }

	  [System.ComponentModel.Category("Help Structure")]
	  [System.ComponentModel.Description("Help file")]
	  public string HelpFile
	  {
		  get {return m_HelpFile;}
		  set {m_HelpFile = value;}
	  }

	  /// <summary>
	  /// base.OnClick is not called, so handlers attached to the Click event are not raised; a new
	  /// browser object is created on each click.
	  /// </summary>
	  protected override void OnClick(System.EventArgs e)
	  {
		  IHelpBrowser browser = new HelpBrowserClass();
		  browser.Browse(m_HelpFolder, m_HelpFile);
	  }
	}
}
