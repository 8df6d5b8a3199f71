using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public class DynamicAxHost : AxHost
	{
        public DynamicAxHost(string clsid) : base(clsid)
        {
        }

        public DynamicAxHost(string clsid, int flags) : base(clsid, flags)
        {
        }
    }

	
	/// <summary>
	/// Formats the latest X, Y, Z on its own thread and hands the strings to the UI thread through
	/// Control.Invoke.
	/// </summary>
	public class AsyncFormatter
	{
		private double m_x;
		private double m_y;
		private double m_z;
		private bool m_AbortThread; // used to mark when to exit
		private bool m_Dirty;
		private Control m_SyncingObject; // object with which to synchronize
		public delegate void SetFormattedCoordsHandler(string x,string y,string z);
		private SetFormattedCoordsHandler m_SetFormattedCoordsHandler;
		private int m_RefreshTime;
		private SelviZa.ViewPlexLib.CoordinateFormatter m_formatter;

		public AsyncFormatter(Control c)
		{
			m_SyncingObject = c;
			m_x = 0;
			m_y = 0;
			m_z = 0;
			m_RefreshTime = 50;
			m_formatter = new SelviZa.ViewPlexLib.CoordinateFormatter();
		}

		public SetFormattedCoordsHandler FormattedCoordsHandler
		{
			set
			{
				m_SetFormattedCoordsHandler = value;
			}
		}

		public double X
		{
			set
			{
				m_x = value;
			}
		}

		public double Y
		{
			set
			{
				m_y = value;
			}
		}

		public double Z
		{
			set
			{
				m_z = value;
			}
		}

		public int RefreshTime
		{
			get
			{
				return m_RefreshTime;
			}
			set
			{
				m_RefreshTime = value;
			}
		}

		public IUnit HorizontalUnit
		{
			get
			{
				return m_formatter.HorizontalUnit;
			}
			set
			{
				m_formatter.HorizontalUnit = value;
			}
		}

		public bool IsDirty
		{
			get
			{
				return m_Dirty;
			}
			set
			{
				m_Dirty = value;
			}
		}

		public SelviZa.ViewPlexLib.SettingsDlg.AngularUnitPref AngularDisplayUnits
		{
			get
			{
				return m_formatter.AngleFormat;
			}
			set
			{
				m_formatter.AngleFormat = value;
			}
		}

		// thread-safe method of telling the thread to exit
		public void Abort()
		{
			m_AbortThread = true;
		}


		/// <summary>
		/// Runs until Abort is called, waking every RefreshTime milliseconds; it does not check
		/// IsDirty, so it formats on every pass.
		/// </summary>
		public void DoWork()
		{
			try
			{
				while(!m_AbortThread)
				{
					//Pace
					Thread.Sleep( m_RefreshTime );

					// determine if the event has any subscribers
					if( m_SetFormattedCoordsHandler != null )
					{
						// update the UI control with the formatted coordinates
						try
						{
							string sx, sy, sz;
							// The three coordinates are read separately without a lock, so one
							// pass may mix values from two updates.
							m_formatter.formatXYZ(m_x, m_y, m_z, out sx, out sy, out sz);
							object[] p = new object[3]{sx, sy, sz};
							// Invoke blocks until the UI thread runs the handler; failures such as
							// a disposed control are swallowed and the loop goes on. A control
							// without a handle is skipped, as Invoke fails on it: Mono would run
							// the handler on this thread instead.
							if (m_SyncingObject.IsHandleCreated)
								m_SyncingObject.Invoke(m_SetFormattedCoordsHandler, p);
						}
						catch{}
					}
				}
			}
			catch (ThreadAbortException)
			{}
		}
	}

}
