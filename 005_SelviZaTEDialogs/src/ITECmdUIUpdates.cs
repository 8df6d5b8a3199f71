/*
 * Fixed-GUID interface to redraw, check or clear a UI item and to hold its highlight colour,
 * element object and two image indexes.
 */
using System;
using System.Runtime.InteropServices;

using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("95cf85bd-187b-4530-98ea-d652030c39a7")]
	public interface ITECmdUIUpdates
	{
		void Redraw();
		void SetChecked(bool value);
		void Clear();
		System.Drawing.Color HighlightColor { get; set; }
		object UIElement { get; set; }
		int ActiveImgIndex { get; set; }
		int InactiveImgIndex { get; set; }
		
	}
}
