/*
 * Keeps an ordered list of message receivers and offers a window message to each in turn.
 * Registration goes through typed wrappers over the base list. ProcessWindowsMessages stops at the
 * first receiver that claims the message, so insertion order sets priority.
 */
using System;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Summary description for WindowsMessageDispatcher.
	/// </summary>
	public class WindowsMessageDispatcher : System.Collections.CollectionBase
	{
		public IWindowsMessageReceiver Add(IWindowsMessageReceiver value)
		{
			List.Add(value);
			return value;
		}

		public void AddRange(IWindowsMessageReceiver[] values)
		{
			foreach( IWindowsMessageReceiver value in values )
			{
				Add( value );
			}
		}

		
		public void Remove(IWindowsMessageReceiver value)
		{
			List.Remove(value);
		}


		public void Insert(int index, IWindowsMessageReceiver value)
		{
			List.Insert(index, value);
		}

		public bool Contains(IWindowsMessageReceiver value)
		{
			return List.Contains(value);
		}

		public IWindowsMessageReceiver this[int index]
		{
			get
			{
				return List[index] as IWindowsMessageReceiver;
			}
		}

		public int IndexOf(IWindowsMessageReceiver value)
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Receivers are asked in list order, and later receivers are skipped once one returns
		/// true. The result is false when the list is empty or no receiver handles the message. The
		/// arguments are passed on in the order given, with lParam before wParam.
		/// </summary>
		public bool ProcessWindowsMessages( int msg, int lParam, int wParam )
		{
			foreach( IWindowsMessageReceiver wnd in this.List )
			{
				if( wnd.ProcessWindowsMessages( msg, lParam, wParam ) )
				{
					return true;
				}
			}
			return false;
		}
	}
}
