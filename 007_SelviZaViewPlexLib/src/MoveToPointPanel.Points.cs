using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public partial class MoveToPointPanel
	{
		/// <summary>
		/// Moves the handler from the point manager held to the new one (null for none) and holds
		/// the new one. Its moves then schedule a refresh of the live coordinates.
		/// </summary>
		private void Follow(ref PointMgr held, PointMgr value, ILGGMPointMovedEvent_PointMovedEventEventHandler handler)
		{
			if (held != null)
			{
				held.PointMovedEvent -= handler;
			}
			held = value;
			if (held != null)
			{
				held.PointMovedEvent += handler;
			}
		}

		/// <summary>
		/// Turning live ground coordinates on shows the cursor's position at once; turned off, the
		/// boxes keep their last text for typing a position to move to.
		/// </summary>
		private void LiveUpdateCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LiveUpdateCheckbox.Checked)
			{
				UpdateGPDisplay(0, 0, 0, false);
			}
		}

		/// <summary>
		/// Turning live image coordinates on shows the cursor's left and right image positions
		/// at once.
		/// </summary>
		private void LiveUpdateImage_CheckedChanged(object sender, System.EventArgs e)
		{
			if (LiveUpdateImage.Checked)
			{
				UpdateIPDisplay(0, 0, 0, false);
			}
		}
	}
}
