using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	using TALMETRA = SelviZa.TALMETRA.Interop;
	/// <summary>
	/// This command allows the user to toggle the display of the images on or off.
	/// </summary>
	[Guid("13B0CDEE-7DB0-4990-BCAC-103C99A504C7")]
	public class ToggleImageLayerCmd : ToggleLayerCmdBase, TALMETRA.ILGGMCommand, IToggleImageLayerCmd
	{
		/// <summary>
		/// Toggles the visibility of the images in all view ports.
		/// </summary>
		/// <param name="token"></param>
		public  override void OnClick(string token)
		{
			// Images are toggled without checking for a model, and the reference flag is not used
			// here.
			System.Collections.IEnumerator viewPortManagersEnum = VPlex.GetViewPortManagersEnum();
			while (viewPortManagersEnum.MoveNext())
			{
				ViewPortManager vpMgr = viewPortManagersEnum.Current as ViewPortManager;
				if (vpMgr != null)
				{
					System.Collections.IEnumerator viewPortEnum = vpMgr.GetViewPortEnum();
					while (viewPortEnum.MoveNext())
					{
						// The as cast is not checked for null, so a view port of another type
						// would fail on the next line.
						ViewPort viewPort = viewPortEnum.Current as ViewPort;

						// if we are in a reference view ensure that the appropriate reference image is 
						//  being manipulated
						ViewPort.PortLayout viewMode = viewPort.ViewMode;
						bool isVisible = false;

						// In a single reference layout only the image on the shown side decides
						// the current state; otherwise the images count as visible if either one
						// is shown.
						if (viewMode == ViewPort.PortLayout.PortLayoutRef)		// only right reference
							isVisible = viewPort.LeftImageVisible;
						else if (viewMode == ViewPort.PortLayout.PortLayoutRefRight)	// only left reference
							isVisible = viewPort.RightImageVisible;
						else															// both in stereo
							isVisible = viewPort.LeftImageVisible || viewPort.RightImageVisible;
						
						// Both images are always set to the same new state, so a mixed left/right
						// state becomes all hidden or all shown.
						isVisible = !isVisible;
						viewPort.LeftImageVisible = isVisible;
						viewPort.RightImageVisible = isVisible;
						// Checked reflects the last view port visited.
						this.Checked = isVisible;
					}	// while (viewPortEnum.MoveNext())
				}
			}		// while (viewPortManagersEnum.MoveNext())
			// update the display
			this.Redraw();
		}	// public  override void OnClick(string token);

		/// <summary>
		/// The text of this command.  Used to identifty the command on menus and toolbars.
		/// </summary>
		public override string Caption
		{
			get { return "Display Images"; }
		}

			/// <summary>
			/// The name of this command.  Used within command developement utilities.
			/// </summary>
		public override string Name
		{
			get { return "ToggleImageLayer"; }
		}
	}	// class
}		// namespace
