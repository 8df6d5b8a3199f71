using System;
using System.ComponentModel;

namespace SelviZa.Forms.Controls
{
	/// <summary>
	/// The help button under the name the panels and the terrain editor's dialogs use: it is
	/// SelviZa.ViewPlexLib.HelpButton, which fields of that type also hold.
	/// </summary>
	[ToolboxItem(true)]
	public class HelpButton : SelviZa.ViewPlexLib.HelpButton
	{
	}
}
