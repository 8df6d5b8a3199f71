using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using SelviZa.Utils;
using System.Threading;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Controller to hide details on how to do things like showing, hiding,etc.
	/// This will be used an an interface from unmanaged space.
	/// </summary>
	[GuidAttribute("8acb9183-9ee5-4390-8cf0-85eafac2d444")]
	public class SplashScreenController : ITESplashScreenController
	{
		#region member variable
		System.Threading.Thread	 splash_thread;
		TESplashScreen splash_screen;
		ManualResetEvent handle_created = new ManualResetEvent(false);
		#endregion

		#region construction
		public SplashScreenController()
		{
			// The form is created here, but its handle is created on the splash
			// thread. Invoke calls made before that handle exists will fail.
			splash_screen = new TESplashScreen();
			splash_thread = new Thread(new ThreadStart(this.Show));
			// Windows Forms needs a single-threaded apartment on the thread running the message
			// loop.
			splash_thread.SetApartmentState(ApartmentState.STA);
			splash_thread.Name = "Terrain Editor Splash Screen";
		}
		#endregion

		#region ITESplashScreenController Members

		/// <summary>
		/// Start-up the splash screen
		/// </summary>
		public void StartUp()
		{
			// A Thread can be started only once, so a second StartUp throws.
			if(splash_thread != null)
			{
				splash_thread.Start();
				handle_created.WaitOne();
			}
		}

		/// <summary>
		/// Close it down
		/// </summary>
		public void Shutdown()
		{
			if(splash_screen != null)
				splash_screen.Invoke(new TESplashScreen.CloseHandler(splash_screen.Close));
		}

		/// <summary>
		/// Set the Text status. Looks async since it actually happens from
		/// TE thread context.
		/// </summary>
		/// <param name="msg"></param>
		public void SetText(string msg)
		{
			if(splash_screen != null)
			{
				// Invoke blocks the caller until the text has been set on the splash thread.
				splash_screen.Invoke(new TESplashScreen.SetTextHandler(splash_screen.SetText), new Object[]{msg});
			}
		}

		#endregion

		#region privates

		//! Background thread to keep the SplashScreen on top
		/*! Shows the SplashScreen as long as the user don't hide it. */
		private void Show()
		{
			if(splash_screen != null)
			{
				splash_screen.TopMost = true;
				splash_screen.StartPosition = FormStartPosition.CenterScreen;
				IntPtr handle = splash_screen.Handle;
				handle_created.Set();
				// ShowDialog runs a modal message loop on this thread until the form is closed.
				splash_screen.ShowDialog();
			}
		}
		#endregion
	}
}
