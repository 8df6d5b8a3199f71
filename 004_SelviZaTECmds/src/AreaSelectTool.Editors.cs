using SelviZa.TALMETRA.Interop;

namespace SelviZa.TECmds
{
	public partial class AreaSelectTool
	{
		/// <summary>
		/// Becoming the current tool creates, on first use, the polygon editor on the polygon and
		/// the rectangle editor on the rectangle, whose Finished events select by the shape, and
		/// shows both shapes in the view ports.
		/// </summary>
		public override void EventsStart(string token)
		{
			if (polygonCreator == null)
			{
				polygonCreator = new GDOPolygonCreateClass();
				polygonCreator.Geometry = polygon;
				polygonCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(PolyFinishedHandler));
				rectangleCreator = new GDORectangleCreateClass();
				rectangleCreator.Geometry = mbr;
				rectangleCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(MBRFinishedHandler));
			}
			ToolFeedback.Add(VPlex, polygonCreator, rectangleCreator);
			feedbackNeedsRemoval = true;

			base.Checked = true;
			this.Redraw();
			this.VPlex.CommandManager.DoCommand("Viewplex", "SwitchToggleModeCmd");
		}

		public override void EventsEnd()
		{
			base.Checked = false;
			this.Redraw();
			if (feedbackNeedsRemoval)
			{
				ToolFeedback.Remove(VPlex, polygonCreator, rectangleCreator);
				feedbackNeedsRemoval = false;
			}
		}
	}
}
