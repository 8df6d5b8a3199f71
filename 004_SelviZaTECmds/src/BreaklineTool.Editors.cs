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
			lineCreator = new GDOPolylineCreateClass();
			lineCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(CreateFinishHandler));
			polygonCreator = new GDOPolygonCreateClass();
			polygonCreator.add_Finished(new IGDOEditorEvents_FinishedEventHandler(CreateFinishHandler));
			lineEditor = new GDOPolylineEditClass();
			lineEditor.add_Finished(new IGDOEditorEvents_FinishedEventHandler(EditFinishHandler));
			polygonEditor = new GDOPolygonEditClass();
			polygonEditor.add_Finished(new IGDOEditorEvents_FinishedEventHandler(EditFinishHandler));
		}

		/// <summary>
		/// Starts a new line or reshape: it begins empty (no vertices left from a line given up by
		/// switching tools, no undo steps from an earlier reshape), and the creator and the editor
		/// for the current kind of line (closed or open) show it in the view ports as it changes.
		/// </summary>
		private void StartGeometryFeedBack()
		{
			CreateEditors();
			if (geometryFeedbackStarted)
				StopGeometryFeedBack();
			// Reading Geometry and EditingGeometry makes all four geometries.
			Geometry.Clear();
			EditingGeometry.Clear();
			polylineGeom.Clear();
			polygonGeom.Clear();
			editPolylineGeom.Clear();
			editPolygonGeom.Clear();
			lineCreator.Geometry = polylineGeom;
			polygonCreator.Geometry = polygonGeom;
			lineEditor.Geometry = editPolylineGeom;
			polygonEditor.Geometry = editPolygonGeom;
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
