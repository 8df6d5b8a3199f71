namespace SelviZa.TECmds
{
	using SelviZa.TALMETRA.Interop;

	public partial class BreaklineTool
	{
		/// <summary>
		/// Creates the four digitizing editors on first use: the creators build Geometry, the
		/// editors reshape EditingGeometry, an open line and a closed ring each. A finished new
		/// line goes to CreateFinishHandler, a finished reshape to EditFinishHandler.
		/// </summary>
		private void CreateEditors()
		{
			if (lineCreator != null)
				return;
			// Reading both properties makes all four geometries.
			IPoint3DCollection unused = Geometry;
			unused = EditingGeometry;

			lineCreator = new GDOPolylineCreateClass();
			lineCreator.Geometry = polylineGeom;
			lineCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(CreateFinishHandler));

			polygonCreator = new GDOPolygonCreateClass();
			polygonCreator.Geometry = polygonGeom;
			polygonCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(CreateFinishHandler));

			lineEditor = new GDOPolylineEditClass();
			lineEditor.Geometry = editPolylineGeom;
			lineEditor.add_Finished(new IGDOEditorEvents_FinishedEventHandler(EditFinishHandler));

			polygonEditor = new GDOPolygonEditClass();
			polygonEditor.Geometry = editPolygonGeom;
			polygonEditor.add_Finished(new IGDOEditorEvents_FinishedEventHandler(EditFinishHandler));
		}

		/// <summary>
		/// Shows the creator and the editor for the current kind of line (closed or open) in the
		/// view ports, so the line being digitized or reshaped is drawn as it changes.
		/// </summary>
		private void StartGeometryFeedBack()
		{
			CreateEditors();
			if (geometryFeedbackStarted)
				StopGeometryFeedBack();
			ToolFeedback.Add(VPlex, Creator, Editor);
			geometryFeedbackStarted = true;
		}

		private void StopGeometryFeedBack()
		{
			if (!geometryFeedbackStarted)
				return;
			ToolFeedback.Remove(VPlex, lineCreator, polygonCreator, lineEditor, polygonEditor);
			geometryFeedbackStarted = false;
		}
	}
}
