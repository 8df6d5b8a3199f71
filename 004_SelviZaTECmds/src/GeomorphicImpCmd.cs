namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using NetTopologySuite.Features;
	using NetTopologySuite.Geometries;
	using NetTopologySuite.IO.Esri;
	using SelviZa.TALMETRA.Interop;
	using SelviZa.TerrainEditorSettings.Interop;

	/// <summary>
	/// Imports geomorphic paths: each line of the shapefile at Path edits the gridded DTM as if it
	/// had been digitized with the geomorphic tool, with the edit type and interpolation distance
	/// of the edit settings; a polygon record is a closed path. All records make one edit.
	/// </summary>
	[Guid("E2F4B6C8-7A3D-4E59-C2F4-1B3D5E7F9A65")]
	public class GeomorphicImpCmd : TECmdBase, ILGGMCommand, TEDialogs.IGeomorphicImpCmd
	{
		private string m_Path;
		private NORTEZA.Progress.IProgressCallback m_Prog;
		private IEditSettings m_EditSettings;

		public override string Caption { get { return "Import Geomorphic Path"; } }

		public override string Name { get { return "GeomorphicImport"; } }

		// Not a toolbar button: the edit panel's import drop-down runs it.
		public override string Category { get { return "Hidden"; } }

		public override void OnClick(string token)
		{
			ITerrainEdit2 terrainEdit = Model as ITerrainEdit2;
			if (terrainEdit == null || m_EditSettings == null)
				return;

			Feature[] records;
			try
			{
				records = Shapefile.ReadAllFeatures(m_Path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(m_Path + ": " + ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			tdoGeomorphicEditType type = (tdoGeomorphicEditType)m_EditSettings.GeomorphicEditType;
			double interpDist = m_EditSettings.GeomorphicInterpDist;
			IEdit edit = Model as IEdit;
			if (m_Prog != null)
				m_Prog.Begin(0, records.Length);
			if (edit != null)
				edit.BeginEdit("Importing Geomorphic Paths");
			try
			{
				for (int i = 0; i < records.Length; i++)
				{
					if (m_Prog != null)
					{
						m_Prog.SetText(String.Format("Processing Path {0} of {1}.", i + 1, records.Length));
						m_Prog.StepTo(i + 1);
						if (m_Prog.IsAborting)
							break;
					}
					Geometry g = records[i].Geometry;
					for (int k = 0; g != null && k < g.NumGeometries; k++)
						terrainEdit.EditGeomorphic(ToPath(g.GetGeometryN(k)), type, interpDist);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (edit != null)
					edit.EndEdit();
				if (m_Prog != null)
					m_Prog.End();
			}
			if (VPlex != null)
				VPlex.UpdateDisplay();
		}

		/// <summary>
		/// The path of a line, or the closed path around a polygon. A vertex without a height
		/// takes the DTM's height there.
		/// </summary>
		private IPoint3DCollection ToPath(Geometry part)
		{
			Polygon polygon = part as Polygon;
			Coordinate[] c = polygon != null ? polygon.Shell.Coordinates : part.Coordinates;
			int n = c.Length;
			IPoint3DCollection path;
			if (polygon != null)
			{
				path = new Polygon3DClass();
				// The ring repeats its first vertex at its end.
				n--;
			}
			else
				path = new Polyline3DClass();

			IElevationSource surface = Model as IElevationSource;
			for (int i = 0; i < n; i++)
			{
				double z = c[i].Z;
				if (double.IsNaN(z))
				{
					int quality;
					bool valid;
					z = 0.0;
					if (surface != null)
						surface.GetZ(c[i].X, c[i].Y, out z, out quality, out valid);
				}
				path.AppendXYZ(c[i].X, c[i].Y, z);
			}
			return path;
		}

		public string Path
		{
			get { return m_Path; }
			set { m_Path = value; }
		}

		public NORTEZA.Progress.IProgressCallback Prog
		{
			set { m_Prog = value; }
		}

		public IEditSettings EditSettings
		{
			get { return m_EditSettings; }
			set { m_EditSettings = value; }
		}
	}
}
