/*
 * Maps menu items and toolbar items to command names, so a UI event can run a command through the
 * command manager. Items are registered with the Add methods and dropped with the Remove methods.
 * The Execute methods look them up and pass "Viewplex" with the name to DoCommand.
 */
using System.Windows;

using System.Windows.Forms;
using DotNetWidgets;
using System.Collections;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public class MenuCommandLink
	{
		private MainMenu m_MainMenu;
		private ILGGMCommandManager m_CommandManager;
		private Hashtable m_MenuCommandDict;
		private Hashtable m_ToolButtonDict;

		public MenuCommandLink(MainMenu mainMenu, ILGGMCommandManager commandManager)
		{
			m_MenuCommandDict = new Hashtable(53);
			m_ToolButtonDict = new Hashtable(53);
			m_MainMenu = mainMenu;
			m_CommandManager = commandManager;
		}

		public void AddMenuCommand (MenuItem item, ViewplexInternalCommand cmd)
		{
			// Only the command's name is kept. Hashtable.Add throws if the same item is registered
			// twice.
			m_MenuCommandDict.Add(item, cmd.Name);
		}

		public void AddToolBarButtonCommand(DotNetToolbarItem item, ViewplexInternalCommand cmd)
		{
			m_ToolButtonDict.Add(item, cmd.Name);
		}

		/// <summary>
		/// Removing an item that was never registered does nothing.
		/// </summary>
		public void RemoveMenuCommand (MenuItem item)
		{
			if(m_MenuCommandDict.ContainsKey(item))
			{
				m_MenuCommandDict.Remove(item);
			}
		}

		public void RemoveToolBarButtonCommand (DotNetToolbarItem item)
		{
			if(m_ToolButtonDict.ContainsKey(item))
			{
				m_ToolButtonDict.Remove(item);
			}
		}

		/// <summary>
		/// An unregistered item, or one whose entry is not a string, runs nothing.
		/// </summary>
		public void ExecuteMenuCommand(MenuItem item)
		{
			if(m_MenuCommandDict.ContainsKey(item))
			{
				string cmdName = m_MenuCommandDict[item] as string;
				if(cmdName != null)
				{
					m_CommandManager.DoCommand("Viewplex", cmdName);
				}
			}
		}

		public void ExecuteToolBarButtonCommand(DotNetToolbarItem item)
		{
			if(m_ToolButtonDict.ContainsKey(item))
			{
				string cmdName = m_ToolButtonDict[item] as string;
				if(cmdName != null)
				{
					m_CommandManager.DoCommand("Viewplex", cmdName);
				}
			}
		}
	}
}
