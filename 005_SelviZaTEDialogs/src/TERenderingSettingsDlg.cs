/*
 * A modal Windows Forms dialog that edits how terrain layers are drawn: points, breaklines, the
 * triangle mesh and contours, each on its own tab. The caller hands in an IViewPlex through
 * put_ViewPlex and an IRenderingSettings object through put_Settings, and may also set forRef and
 * TerrainModel, before the dialog is shown. On Load the settings values are copied into the
 * controls. OK and Apply copy the controls back into the settings object, push the values onto
 * every matching layer in every viewport, and refresh each viewport. forRef picks which layers (by
 * their IsRef flag) are changed, and it also picks the window title.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.Forms.Controls;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for TERenderingSettingsDlg.
	/// </summary>
	public class TERenderingSettingsDlg : System.Windows.Forms.Form, ITERenderingSettingsDlg, ITERenderingSettingsDlgPyramidSwith
	{

		/// <summary>
		/// Builds the controls and fills the combo boxes once. Both injected references start out
		/// null, so put_Settings must run before the form loads and put_ViewPlex before OK or Apply
		/// is pressed.
		/// </summary>
		public TERenderingSettingsDlg()
		{
			// The designer code must run first, because the tab-sheet helpers below use the combo
			// boxes and image lists it creates.
			InitializeComponent();
			
			m_ViewPlex = null; // Init Later via setter
			m_RenderSettings = null; // Init Later via setter

			// Display names for the point symbols, taken from resources. Entry c is shown next to
			// image c of m_PointStyleBitmaps, so the order of this array must match the image
			// list.
			m_PointStyleStrings = new string[]
									 {
										TerrainEditorDialogsResources.m_PointStyleStrings0, 
										TerrainEditorDialogsResources.m_PointStyleStrings1,
										TerrainEditorDialogsResources.m_PointStyleStrings2
									 };
			
			m_LineStyleStrings = new string[]
									{
										TerrainEditorDialogsResources.m_LineStyleStrings0,
										TerrainEditorDialogsResources.m_LineStyleStrings1, 
										TerrainEditorDialogsResources.m_LineStyleStrings2
									};

			
			// Six weight names, one for each of the six images in m_LineWeightBitmaps. Weight
			// combo index 0..5 stands for a stored weight of 1..6.
			m_LineWeightStrings = new string[] 
									{
										TerrainEditorDialogsResources.m_LineWeightStrings0, 
										TerrainEditorDialogsResources.m_LineWeightStrings1, 
										TerrainEditorDialogsResources.m_LineWeightStrings2,										 
										TerrainEditorDialogsResources.m_LineWeightStrings3,
										TerrainEditorDialogsResources.m_LineWeightStrings4, 
										TerrainEditorDialogsResources.m_LineWeightStrings5
									};


			// These only fill the lists and select index 0. The real values from the settings
			// object are selected later, in TERenderingSettingsDlg_Load.
			PointTabSheet();
			BreaklineTabSheet();
			TriangleTabSheet();
			ContourTabSheet();

		}


		/// <summary>
		/// Gives the combo box the image list and adds one item per string, with item c pointing at
		/// image index c. The items are appended, so calling this twice on the same box adds the
		/// list twice.
		/// </summary>
		private void FillImageComboBox(ImageComboBox comboBox, ImageList images, string[] strings)
		{
			int numberToCopy = images.Images.Count;
			if (numberToCopy > strings.Length)
				numberToCopy = strings.Length;

			comboBox.ImageList = images;

			for (int c=0; c<strings.Length; c++)
				comboBox.Items.Add(new ImageComboBoxItem(strings[c], c));
		}


		/// <summary>
		/// Uses DropDownList so the user can only choose an existing entry, which keeps
		/// SelectedIndex a valid symbol number. Selecting 0 means the box is never left without a
		/// selection.
		/// </summary>
		private void PointTabSheet()
		{
			m_PointStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FillImageComboBox(m_PointStyleComboBox, m_PointStyleBitmaps, m_PointStyleStrings);
			m_PointStyleComboBox.SelectedIndex = 0;
		}


		/// <summary>
		/// LoadStyles fills the line-style box from its own list. The weight box is filled from the
		/// shared weight strings and bitmaps.
		/// </summary>
		private void BreaklineTabSheet()
		{			
			m_BreaklineStyleComboBox.LoadStyles();		
			m_BreaklineStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_BreaklineStyleComboBox.SelectedIndex = 0;

			m_BreaklineWeightComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FillImageComboBox(m_BreaklineWeightComboBox, m_LineWeightBitmaps, m_LineWeightStrings);
			m_BreaklineWeightComboBox.SelectedIndex = 0;
		}


		/// <summary>
		/// Same setup as the breakline tab, with the same weight list.
		/// </summary>
		private void TriangleTabSheet()
		{
			m_TriangleStyleComboBox.LoadStyles();
			m_TriangleStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_TriangleStyleComboBox.SelectedIndex = 0;

			m_TriangleWeightComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FillImageComboBox(m_TriangleWeightComboBox, m_LineWeightBitmaps, m_LineWeightStrings);
			m_TriangleWeightComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Index and intermediate contours have separate style and weight boxes, and each pair is
		/// set up the same way as the breakline tab.
		/// </summary>
		private void ContourTabSheet()
		{			
			m_IndexContourLineStyleComboBox.LoadStyles();
			m_IndexContourLineStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IndexContourLineStyleComboBox.SelectedIndex = 0;

			m_IndexContourLineWeightComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FillImageComboBox(m_IndexContourLineWeightComboBox, m_LineWeightBitmaps, m_LineWeightStrings);
			m_IndexContourLineWeightComboBox.SelectedIndex = 0;
			
			m_IntermediateContourLineStyleComboBox.LoadStyles();
			m_IntermediateContourLineStyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IntermediateContourLineStyleComboBox.SelectedIndex = 0;

			m_IntermediateContourLineWeightComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FillImageComboBox(m_IntermediateContourLineWeightComboBox, m_LineWeightBitmaps, m_LineWeightStrings);
			m_IntermediateContourLineWeightComboBox.SelectedIndex = 0;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components in the designer container are released here, and only when
			// called from Dispose() rather than from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region PUBLIC INTERFACE CALLS

		/// <summary>
		/// Besides storing the view plex, this enables the threshold spin box only while the
		/// pyramid display command is checked. PyramidsEnabled dereferences the view plex, so vp
		/// must not be null.
		/// </summary>
		public void put_ViewPlex(IViewPlex vp)
		{
			m_ViewPlex = vp;
			m_numPointThreshold.Enabled = PyramidsEnabled();
		}


		/// <summary>
		/// The reference is kept, not copied, so OK and Apply write straight into the caller's
		/// settings object.
		/// </summary>
		public void put_Settings(IRenderingSettings settings)
		{
			m_RenderSettings = settings;
		}

		/// <summary>
		/// Hides the pyramid threshold label and spin box when forRef is true. It reads forRef as
		/// it is at call time, so forRef must be set first.
		/// </summary>
		public void SwitchPyramidOption()
		{
				 m_lblPointThreshold.Visible = !forRef;
				 m_numPointThreshold.Visible = !forRef;
		}

		#endregion // PUBLIC INTERFACE CALLS
		

		#region DIALOG HANDLER CALLS

		/// <summary>
		/// Runs when the form first loads, and each Init method reads m_RenderSettings. If
		/// put_Settings has not been called by then, this throws a NullReferenceException.
		/// </summary>
		private void TERenderingSettingsDlg_Load(object sender, System.EventArgs e)
		{
			InitPointSettings();
			InitBreaklineSettings();
			InitTriangleSettings();
			InitContourSettings();
		}

		/// <summary>
		/// m_ButtonOK has DialogResult.OK, so after this handler runs the modal dialog closes. An
		/// exception thrown here leaves it open.
		/// </summary>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{

			ApplyPointSettings();
			ApplyBreaklineSettings();
			ApplyTriangleSettings();
			ApplyContourSettings();
		}

		/// <summary>
		/// Applies the same four groups as OK. The Apply button has no DialogResult, so the dialog
		/// stays open and the user can go on editing.
		/// </summary>
		private void ButtonApply_Click(object sender, System.EventArgs e)
		{

			ApplyPointSettings();
			ApplyBreaklineSettings();
			ApplyTriangleSettings();
			ApplyContourSettings();
		}


		#endregion // DIALOG HANDLER CALLS



		#region DIALOG COMPONENTS CONTROL

		/// <summary>
		/// The symbol number is used directly as the combo index (symbol 2 selects the third
		/// entry). NumericUpDown rejects values outside its designer range, which is 1..5 for size
		/// and 100..100000 for the threshold, with an ArgumentOutOfRangeException.
		/// </summary>
		private void InitPointSettings()
		{
			m_PointStyleComboBox.SelectedIndex = m_RenderSettings.Points_Symbol;
			m_PointSizeSpinBox.Value = m_RenderSettings.Points_SymbolSize;
			m_PointColorPicker.SelectedColor = AlphaColorTranslator.FromWin32(m_RenderSettings.Points_CustomColor);

			// The explicit casts to IRenderingSettings2 and IRenderingSettings5 require the
			// settings object to implement them, and they throw InvalidCastException if it does
			// not.
			IRenderingSettings2 settings = (IRenderingSettings2)m_RenderSettings;
			m_numPointThreshold.Value = (decimal)settings.PyramidThreshold;
			m_PointScaleRangeCtl.DrawAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderPointsAtAllScales;
			m_PointScaleRangeCtl.OutBeyond = ((IRenderingSettings5)m_RenderSettings).PointRenderZoomOutScale;
			m_PointScaleRangeCtl.InBeyond = ((IRenderingSettings5)m_RenderSettings).PointRenderZoomInScale;
			
		}

		private void InitBreaklineSettings()
		{
			m_BreaklineStyleComboBox.SelectedIndex = m_RenderSettings.Breakline_SegmentStyle;
			// Stored weights start at 1 and combo indexes start at 0. For example, a stored weight
			// of 3 selects index 2, and ApplyBreaklineSettings adds the 1 back.
			m_BreaklineWeightComboBox.SelectedIndex = m_RenderSettings.Breakline_SegmentWeight - 1;
			m_BreaklineColorPicker.SelectedColor = AlphaColorTranslator.FromWin32(m_RenderSettings.Breakline_SegmentColor);
			m_BreaklineEnableAntialiasing.Checked = ((IRenderingSettings4)m_RenderSettings).Breakline_EnableAntialiasing;
			m_BreakLineScaleRangeCtl.DrawAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderBLAtAllScales;
			m_BreakLineScaleRangeCtl.OutBeyond = ((IRenderingSettings5)m_RenderSettings).BLRenderZoomOutScale;
			m_BreakLineScaleRangeCtl.InBeyond = ((IRenderingSettings5)m_RenderSettings).BLRenderZoomInScale;
		}

		private void InitTriangleSettings()
		{
			// Uses the same mapping as the breakline tab: style is used as-is and weight is
			// shifted down by one.
			m_TriangleStyleComboBox.SelectedIndex = m_RenderSettings.Mesh_LineStyle;
			m_TriangleWeightComboBox.SelectedIndex = m_RenderSettings.Mesh_LineWeight - 1;
			m_TriangleColorPicker.SelectedColor =  AlphaColorTranslator.FromWin32(m_RenderSettings.Mesh_Color);
			m_TriangleEnableAntialiasing.Checked = ((IRenderingSettings4)m_RenderSettings).Mesh_EnableAntialiasing;
			m_TriangleScaleRangeCtl.DrawAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderMeshAtAllScales;
			m_TriangleScaleRangeCtl.OutBeyond = ((IRenderingSettings5)m_RenderSettings).MeshRenderZoomOutScale;
			m_TriangleScaleRangeCtl.InBeyond = ((IRenderingSettings5)m_RenderSettings).MeshRenderZoomInScale;
		}


		private void InitContourSettings()
		{
			// Interval and root height are doubles, converted to decimal for the spin boxes. A
			// value outside the spin box range throws here and stops the rest of this method.
			m_ContourIntervalSpinBox.Value = (decimal)m_RenderSettings.Contour_Interval;
            m_RootHeightSpinBox.Value = (decimal)m_RenderSettings.Contour_RootHeight;
            smoothCTChkBox.Checked = ((IRenderingSettings2)m_RenderSettings).SmoothOn;
			m_ContourEnableAntialiasing.Checked = ((IRenderingSettings4)m_RenderSettings).Contour_EnableAntialiasing;
			m_IndexContourLineStyleComboBox.SelectedIndex = m_RenderSettings.Contour_IndexLineStyle;
			// Both contour weights are shifted down by one, like the other weight combo boxes.
			m_IndexContourLineWeightComboBox.SelectedIndex = m_RenderSettings.Contour_IndexLineWeight - 1;
			m_IntermediateContourLineStyleComboBox.SelectedIndex = m_RenderSettings.Contour_IntermedLineStyle;
			m_IntermediateContourLineWeightComboBox.SelectedIndex = m_RenderSettings.Contour_IntermedLineWeight - 1;
			m_ContourLineColorPicker.SelectedColor = AlphaColorTranslator.FromWin32( m_RenderSettings.Contour_CustomColor);
            // The index contours have their own colour, separate from the intermediate contour
            // colour set just above.
            m_contourIndexColorPicker.SelectedColor = AlphaColorTranslator.FromWin32( m_RenderSettings.IndexContour_CustomColor);
            m_ContourScaleRangeCtl.DrawAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderContourAtAllScales;
			m_ContourScaleRangeCtl.OutBeyond = ((IRenderingSettings5)m_RenderSettings).ContourRenderZoomOutScale;
			m_ContourScaleRangeCtl.InBeyond = ((IRenderingSettings5)m_RenderSettings).ContourRenderZoomInScale;
		}
		#endregion // DIALOG COMPONENTS CONTROL
    
		#region DISPLAY SETTINGS APPLICATION

		// helper function to check if pyramids display is on
		bool PyramidsEnabled()
		{
			// Asks the view plex command manager for the terrain editor's pyramid display toggle
			// command. Its checked state is taken as whether pyramids are shown. This needs
			// m_ViewPlex to be set.
			ICommand cmd = m_ViewPlex.CommandManager.GetInitializedInstance("Terrain Editor", "PyramidDisplayToggleCmd");
			return cmd.Checked;
		}

		/// <summary>
		/// Writes the point controls into the settings object, saves the pyramid threshold as a
		/// preference, and sets the point budget on the terrain model. It then walks every viewport
		/// of every viewport manager and copies the point settings onto each matching points layer.
		/// </summary>
		private void ApplyPointSettings()
		{

			m_RenderSettings.Points_Symbol = m_PointStyleComboBox.SelectedIndex;
			// Decimal.ToInt32 truncates toward zero, but the spin box has no decimal places, so
			// the value is always a whole number from 1 to 5.
			m_RenderSettings.Points_SymbolSize = Decimal.ToInt32( m_PointSizeSpinBox.Value );			
			m_RenderSettings.Points_CustomColor = AlphaColorTranslator.ToWin32(m_PointColorPicker.SelectedColor);
			((IRenderingSettings5)m_RenderSettings).RenderPointsAtAllScales = m_PointScaleRangeCtl.DrawAtAllScales;
			((IRenderingSettings5)m_RenderSettings).PointRenderZoomOutScale = m_PointScaleRangeCtl.OutBeyond;
			((IRenderingSettings5)m_RenderSettings).PointRenderZoomInScale = m_PointScaleRangeCtl.InBeyond;
			

			// set the pyramid threshold
			IRenderingSettings2 settings2 = (IRenderingSettings2)m_RenderSettings;
			// The decimal spin value becomes a double, for example 2500 becomes 2500.0.
			settings2.PyramidThreshold = (double)m_numPointThreshold.Value;

			// save it to the preferences
			IPreferenceManager erasClass = new ERasterStatusClass();
			// The threshold is stored as a number under the "TerrainEditor" section with the key
			// "pyramid_threshold".
			IAdministerPreferences pPref = erasClass.get_Administrator(true, false, "");
			pPref.set_Number("TerrainEditor", "pyramid_threshold", settings2.PyramidThreshold);

            // point budget only must be applied for the active model
            if (m_TerrainModel != null && PyramidsEnabled())
            {
                // The budget is set only when a model was given, pyramids are on, and the model
                // supports IBudgetedTerrainModel. Otherwise this step is skipped without error.
                IBudgetedTerrainModel itm = m_TerrainModel as IBudgetedTerrainModel;
                if (itm != null)
                {
                    // The double threshold is cast back to int for the budget, for example 2500.0
                    // becomes 2500.
                    itm.PointBudget = (int)settings2.PyramidThreshold;
                }
            }

			// now apply to everything else
			IEnumerator enumViewPortManagers = m_ViewPlex.GetViewPortManagersEnum();

			// Each entry of the outer enumerator is expected to be a viewport manager. An entry of
			// any other type makes the method return at once, and the managers after it are not
			// visited.
			while (enumViewPortManagers.MoveNext())
			{
				IViewPortManager viewPortManager = enumViewPortManagers.Current as IViewPortManager;
				if (viewPortManager == null)
					return;

				IEnumerator enumViewPorts = viewPortManager.GetViewPortEnum();

				// Inner walk over one manager's viewports. A non-IViewPort entry also ends the
				// whole method, not just this manager.
				while (enumViewPorts.MoveNext())
				{
					IViewPort viewPort = enumViewPorts.Current as IViewPort;
					if (viewPort == null)
						return;

					IDvoEnumLayers    enumLayers  = viewPort.EnumerateLayers();
					IDvoLayer         layer       = null;

					// Reset puts the layer cursor at the first layer, so every viewport is walked
					// from its start.
					enumLayers.Reset();

					// Count controls the loop, and CurrentLayer plus Next move the cursor. Next
					// runs on every pass, including layers that are skipped, so the cursor stays
					// in step with layerIndex.
					for (int layerIndex = 0; layerIndex < enumLayers.Count; layerIndex++)
					{
						layer = enumLayers.CurrentLayer;

						// Only points layers whose IsRef flag equals forRef are changed. When the
						// dialog edits reference layers, the non-reference ones are left as they
						// are, and the other way round.
						ITerrainPointsLayer pointsLayer = layer as ITerrainPointsLayer;

						// we only want to update the point levels of a given layer if it matches the input boolean value
						if (pointsLayer != null && pointsLayer.IsRef == forRef)
						{
							// The values are read back from the settings object just written, so
							// layers get exactly what was stored, after any conversion the
							// settings object applies.
							pointsLayer.SymbolSize = m_RenderSettings.Points_SymbolSize;
							pointsLayer.CustomColor = m_RenderSettings.Points_CustomColor;
							pointsLayer.Symbol = (TERRAIN_VERTEX_DRAWING_STYLE)m_RenderSettings.Points_Symbol;
							// ColorSource is copied from the settings object, but this dialog has
							// no control for it, so it keeps whatever value the caller set.
							pointsLayer.ColorSource = (TERRAIN_COLOR_SOURCE)m_RenderSettings.Points_ColorSource;
							// Scale limits are set only on layers that also implement
							// IScaleDependantRendering. The zoom-in value goes to DisableInBeyond
							// and the zoom-out value goes to DisableOutBeyond.
							IScaleDependantRendering scaleInterface = pointsLayer as IScaleDependantRendering;
							if (scaleInterface != null)
							{
								scaleInterface.RenderAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderPointsAtAllScales;
								scaleInterface.DisableInBeyond = ((IRenderingSettings5)m_RenderSettings).PointRenderZoomInScale;
								scaleInterface.DisableOutBeyond = ((IRenderingSettings5)m_RenderSettings).PointRenderZoomOutScale;
							}
						}

						enumLayers.Next();
					}

					// Each viewport is redrawn once, after all of its layers have been changed.
					viewPort.UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Uses the same pattern as ApplyPointSettings, with no preference or budget step. It
		/// writes the breakline controls, then updates matching ITerrainBreaklinesLayer2 layers in
		/// every viewport.
		/// </summary>
		private void ApplyBreaklineSettings()
		{
			m_RenderSettings.Breakline_SegmentStyle = m_BreaklineStyleComboBox.SelectedIndex;
			// Adds back the 1 that InitBreaklineSettings took off: index 0 stores weight 1 and
			// index 5 stores weight 6.
			m_RenderSettings.Breakline_SegmentWeight = m_BreaklineWeightComboBox.SelectedIndex + 1;
			m_RenderSettings.Breakline_SegmentColor = AlphaColorTranslator.ToWin32(m_BreaklineColorPicker.SelectedColor);
			((IRenderingSettings4)m_RenderSettings).Breakline_EnableAntialiasing = m_BreaklineEnableAntialiasing.Checked;
			((IRenderingSettings5)m_RenderSettings).RenderBLAtAllScales = m_BreakLineScaleRangeCtl.DrawAtAllScales;
			((IRenderingSettings5)m_RenderSettings).BLRenderZoomOutScale = m_BreakLineScaleRangeCtl.OutBeyond;
			((IRenderingSettings5)m_RenderSettings).BLRenderZoomInScale = m_BreakLineScaleRangeCtl.InBeyond;
			

			IEnumerator enumViewPortManagers = m_ViewPlex.GetViewPortManagersEnum();

			while (enumViewPortManagers.MoveNext())
			{
				IViewPortManager viewPortManager = enumViewPortManagers.Current as IViewPortManager;
				if (viewPortManager == null)
					return;

				IEnumerator enumViewPorts = viewPortManager.GetViewPortEnum();

				while (enumViewPorts.MoveNext())
				{
					IViewPort viewPort = enumViewPorts.Current as IViewPort;
					if (viewPort == null)
						return;

					IDvoEnumLayers    enumLayers  = viewPort.EnumerateLayers();
					IDvoLayer         layer       = null;

					enumLayers.Reset();

					for (int layerIndex = 0; layerIndex < enumLayers.Count; layerIndex++)
					{
						layer = enumLayers.CurrentLayer;

						// Only layers that implement the second breakline interface are updated.
						// Layers with just an older interface are skipped.
						ITerrainBreaklinesLayer2 breaklinesLayer = layer as ITerrainBreaklinesLayer2;
						// we only want to update the breaklines levels of a given layer if it matches the input boolean value
						if (breaklinesLayer != null && breaklinesLayer.IsRef == forRef)
						{
							breaklinesLayer.SegmentStyle = (TERRAIN_LINE_STYLE)m_RenderSettings.Breakline_SegmentStyle;
							breaklinesLayer.SegmentWeight = m_RenderSettings.Breakline_SegmentWeight;
							breaklinesLayer.SegmentColor = m_RenderSettings.Breakline_SegmentColor;
							breaklinesLayer.EnableAntialiasing = ((IRenderingSettings4)m_RenderSettings).Breakline_EnableAntialiasing;
							IScaleDependantRendering scaleInterface = breaklinesLayer as IScaleDependantRendering;
							if (scaleInterface != null)
							{
								scaleInterface.RenderAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderBLAtAllScales;
								scaleInterface.DisableInBeyond = ((IRenderingSettings5)m_RenderSettings).BLRenderZoomInScale;
								scaleInterface.DisableOutBeyond = ((IRenderingSettings5)m_RenderSettings).BLRenderZoomOutScale;
							}
						}

						enumLayers.Next();
					}

					viewPort.UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Writes the triangle mesh controls into the settings object, then updates matching
		/// ITerrainTrianglesLayer2 layers everywhere, following the same walk as the point and
		/// breakline methods.
		/// </summary>
		private void ApplyTriangleSettings()
		{
			m_RenderSettings.Mesh_LineStyle = m_TriangleStyleComboBox.SelectedIndex;
			// The weight index is shifted back up by one, just as for breaklines.
			m_RenderSettings.Mesh_LineWeight = m_TriangleWeightComboBox.SelectedIndex + 1;
			m_RenderSettings.Mesh_Color = AlphaColorTranslator.ToWin32(m_TriangleColorPicker.SelectedColor);
			((IRenderingSettings4)m_RenderSettings).Mesh_EnableAntialiasing = m_TriangleEnableAntialiasing.Checked;
			((IRenderingSettings5)m_RenderSettings).RenderMeshAtAllScales = m_TriangleScaleRangeCtl.DrawAtAllScales;
			((IRenderingSettings5)m_RenderSettings).MeshRenderZoomOutScale = m_TriangleScaleRangeCtl.OutBeyond;
			((IRenderingSettings5)m_RenderSettings).MeshRenderZoomInScale = m_TriangleScaleRangeCtl.InBeyond;
			
			IEnumerator enumViewPortManagers = m_ViewPlex.GetViewPortManagersEnum();

			while (enumViewPortManagers.MoveNext())
			{
				IViewPortManager viewPortManager = enumViewPortManagers.Current as IViewPortManager;
				if (viewPortManager == null)
					return;

				IEnumerator enumViewPorts = viewPortManager.GetViewPortEnum();

				while (enumViewPorts.MoveNext())
				{
					IViewPort viewPort = enumViewPorts.Current as IViewPort;
					if (viewPort == null)
						return;

					IDvoEnumLayers    enumLayers  = viewPort.EnumerateLayers();
					IDvoLayer         layer       = null;

					enumLayers.Reset();

					for (int layerIndex = 0; layerIndex < enumLayers.Count; layerIndex++)
					{
						layer = enumLayers.CurrentLayer;

						// Only layers implementing the second triangles interface are changed, and
						// only when IsRef equals forRef.
						ITerrainTrianglesLayer2 trianglesLayer = layer as ITerrainTrianglesLayer2;
						// we only want to update the triangles levels of a given layer if it matches the input boolean value
						if (trianglesLayer != null && trianglesLayer.IsRef == forRef)
						{
							trianglesLayer.LineStyle = (TERRAIN_LINE_STYLE)m_RenderSettings.Mesh_LineStyle;
							trianglesLayer.LineWeight = m_RenderSettings.Mesh_LineWeight;
							trianglesLayer.Color = m_RenderSettings.Mesh_Color;
							trianglesLayer.EnableAntialiasing = ((IRenderingSettings4)m_RenderSettings).Mesh_EnableAntialiasing;
							IScaleDependantRendering scaleInterface = trianglesLayer as IScaleDependantRendering;
							if (scaleInterface != null)
							{
								scaleInterface.RenderAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderMeshAtAllScales;
								scaleInterface.DisableInBeyond = ((IRenderingSettings5)m_RenderSettings).MeshRenderZoomInScale;
								scaleInterface.DisableOutBeyond = ((IRenderingSettings5)m_RenderSettings).MeshRenderZoomOutScale;
							}
						}

						enumLayers.Next();
					}

					viewPort.UpdateDisplay();
				}
			}			
		}



		/// <summary>
		/// Writes the contour controls into the settings object and copies them onto contour layers
		/// in every viewport. Smoothing is handled as a second, separate pass on each layer.
		/// </summary>
		private void ApplyContourSettings()
		{
			// Interval, smoothing and root height are each set inside their own try with an empty
			// catch. If one setter throws, that value is left unchanged and the following steps
			// still run.
			try
			{
				m_RenderSettings.Contour_Interval = (double)m_ContourIntervalSpinBox.Value;
			}
			catch
			{
			}
			// The IRenderingSettings2 cast sits inside the try, so a settings object without that
			// interface only loses the smoothing value.
			try
			{
				((IRenderingSettings2)m_RenderSettings).SmoothOn = smoothCTChkBox.Checked;
			}
			catch
			{
			}
			try
			{
				m_RenderSettings.Contour_RootHeight = (double)m_RootHeightSpinBox.Value;
			}
			catch
			{
			}
			((IRenderingSettings4)m_RenderSettings).Contour_EnableAntialiasing  = (m_ContourEnableAntialiasing.Checked)? true:false;
			// From here on the assignments are not guarded, so an exception stops the rest of the
			// method and no layer gets updated.
			m_RenderSettings.Contour_IndexLineStyle = m_IndexContourLineStyleComboBox.SelectedIndex;
			// Both contour weights are stored one above their combo index, for example index 1 is
			// stored as weight 2.
			m_RenderSettings.Contour_IndexLineWeight = m_IndexContourLineWeightComboBox.SelectedIndex + 1;
			m_RenderSettings.Contour_IntermedLineStyle = m_IntermediateContourLineStyleComboBox.SelectedIndex;
			m_RenderSettings.Contour_IntermedLineWeight = m_IntermediateContourLineWeightComboBox.SelectedIndex + 1;
			m_RenderSettings.Contour_CustomColor = AlphaColorTranslator.ToWin32(m_ContourLineColorPicker.SelectedColor);
            m_RenderSettings.IndexContour_CustomColor = AlphaColorTranslator.ToWin32(m_contourIndexColorPicker.SelectedColor);
            ((IRenderingSettings5)m_RenderSettings).RenderContourAtAllScales = m_ContourScaleRangeCtl.DrawAtAllScales;
			((IRenderingSettings5)m_RenderSettings).ContourRenderZoomOutScale = m_ContourScaleRangeCtl.OutBeyond;
			((IRenderingSettings5)m_RenderSettings).ContourRenderZoomInScale = m_ContourScaleRangeCtl.InBeyond;
			
			IEnumerator enumViewPortManagers = m_ViewPlex.GetViewPortManagersEnum();

			while (enumViewPortManagers.MoveNext())
			{
				IViewPortManager viewPortManager = enumViewPortManagers.Current as IViewPortManager;
				if (viewPortManager == null)
					return;

				IEnumerator enumViewPorts = viewPortManager.GetViewPortEnum();

				while (enumViewPorts.MoveNext())
				{
					IViewPort viewPort = enumViewPorts.Current as IViewPort;
					if (viewPort == null)
						return;

					IDvoEnumLayers    enumLayers  = viewPort.EnumerateLayers();
					IDvoLayer         layer       = null;

					enumLayers.Reset();

					for (int layerIndex = 0; layerIndex < enumLayers.Count; layerIndex++)
					{
						layer = enumLayers.CurrentLayer;

						// Interval, root height, styles, weights, colours, antialiasing and scale
						// range go only to ITerrainContoursLayer3 layers whose IsRef equals
						// forRef.
						ITerrainContoursLayer3 contoursLayer = layer as ITerrainContoursLayer3;
						// we only want to update the contours levels of a given layer if it matches the input boolean value
						if (contoursLayer != null && contoursLayer.IsRef == forRef)
						{
							// This reads the stored interval, so if the guarded setter above
							// failed, layers get the older value.
							contoursLayer.ContourInterval = m_RenderSettings.Contour_Interval;
                            contoursLayer.rootHeight = m_RenderSettings.Contour_RootHeight;
                            contoursLayer.IndexLineStyle = (TERRAIN_LINE_STYLE)m_RenderSettings.Contour_IndexLineStyle;
							contoursLayer.IndexLineWeight = m_RenderSettings.Contour_IndexLineWeight;
							contoursLayer.IntermediateLineStyle = (TERRAIN_LINE_STYLE)m_RenderSettings.Contour_IntermedLineStyle;
							contoursLayer.IntermediateLineWeight = m_RenderSettings.Contour_IntermedLineWeight;
							contoursLayer.CustomColor = m_RenderSettings.Contour_CustomColor;					
                            contoursLayer.IndexColor = m_RenderSettings.IndexContour_CustomColor;
							contoursLayer.EnableAntialiasing = ((IRenderingSettings4)m_RenderSettings).Contour_EnableAntialiasing;
							IScaleDependantRendering scaleInterface = contoursLayer as IScaleDependantRendering;
							if (scaleInterface != null)
							{
								scaleInterface.RenderAtAllScales = ((IRenderingSettings5)m_RenderSettings).RenderContourAtAllScales;
								scaleInterface.DisableInBeyond = ((IRenderingSettings5)m_RenderSettings).ContourRenderZoomInScale;
								scaleInterface.DisableOutBeyond = ((IRenderingSettings5)m_RenderSettings).ContourRenderZoomOutScale;
							}
						}

						// Smoothing is sent to any layer that implements ITerrainContoursLayer2,
						// with no IsRef check. So it reaches reference and non-reference contour
						// layers alike.
						ITerrainContoursLayer2 contoursLayer2 = layer as ITerrainContoursLayer2;
						if (contoursLayer2 != null)
						{
							contoursLayer2.SmoothOn = ((IRenderingSettings2)m_RenderSettings).SmoothOn;
						}

						// The cursor moves on after both casts have been tried on the same layer.
						enumLayers.Next();
					}

					viewPort.UpdateDisplay();
				}
			}
		}

		#endregion // DISPLAY SETTINGS APPLICATION



		#region MEMBERS

		/// <summary>
		/// Set through put_ViewPlex and used for the command lookup and for walking the viewports.
		/// </summary>
		ViewPlexLib.IViewPlex m_ViewPlex;
		/// <summary>
		/// The caller's settings object, read on Load and written on OK or Apply.
		/// </summary>
		IRenderingSettings m_RenderSettings;

		/// <summary>
		/// Resource strings for the combo boxes, filled in the constructor.
		/// </summary>
		string[] m_PointStyleStrings;
		string[] m_LineStyleStrings;
		string[] m_LineWeightStrings;

		#endregion

		#region COMPONENTS CONTAINER

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.TabControl m_LayersTabCtrl;
		private System.Windows.Forms.TabPage m_PointsTabPage;
		private System.Windows.Forms.TabPage m_BreaklinesTabPage;
		private System.Windows.Forms.TabPage m_TrianglesTabPage;
		private System.Windows.Forms.TabPage m_ContoursTabPage;
		private System.Windows.Forms.Label m_PointSizeLabel;
		private SelviZa.ViewPlexLib.ColorPicker m_PointColorPicker;
		private SelviZa.Forms.Controls.ImageComboBox m_PointStyleComboBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList m_PointStyleBitmaps;
		private System.Windows.Forms.Label m_BreaklineStyleLabel;
		private System.Windows.Forms.Label m_BreaklineWeightLabel;
		private SelviZa.ViewPlexLib.ColorPicker m_BreaklineColorPicker;
		private System.Windows.Forms.Label m_BreaklineColorLabel;
		private SelviZa.Forms.Controls.ComboBoxLineStyle m_BreaklineStyleComboBox;
		private SelviZa.Forms.Controls.ImageComboBox m_BreaklineWeightComboBox;
		private System.Windows.Forms.ImageList DisplayImages;
		private System.Windows.Forms.ImageList m_LineStyleBitmaps;
		private System.Windows.Forms.ImageList m_LineWeightBitmaps;
		private SelviZa.Forms.Controls.ImageComboBox m_TriangleWeightComboBox;
		private SelviZa.Forms.Controls.ComboBoxLineStyle m_TriangleStyleComboBox;
		private SelviZa.ViewPlexLib.ColorPicker m_TriangleColorPicker;
		private System.Windows.Forms.Label m_TriangleColorLabel;
		private System.Windows.Forms.Label m_TriangleWeightLabel;
		private System.Windows.Forms.Label m_TriangleStyleLabel;
		private System.Windows.Forms.Label m_ContourIntervalLabel;
		private System.Windows.Forms.Label m_RootHeightLabel;
		private System.Windows.Forms.GroupBox m_IndexContoursGroupBox;
		private SelviZa.Forms.Controls.HelpButton m_ButtonHelp;
		private System.Windows.Forms.Button m_ButtonApply;
		private System.Windows.Forms.Button m_ButtonCancel;
		private System.Windows.Forms.Button m_ButtonOK;
		private System.Windows.Forms.Label m_ContoursColorLabel;
		private System.Windows.Forms.GroupBox m_IntermediateContoursGroupBox;
		private System.Windows.Forms.NumericUpDown m_PointSizeSpinBox;
		private System.Windows.Forms.Label m_PointColorLabel;
		private System.Windows.Forms.Label m_PointStyleLabel;
		private SelviZa.ViewPlexLib.ColorPicker m_ContourLineColorPicker;
		private SelviZa.Forms.Controls.ImageComboBox m_IndexContourLineWeightComboBox;
		private SelviZa.Forms.Controls.ComboBoxLineStyle m_IndexContourLineStyleComboBox;
		private System.Windows.Forms.Label m_IndexContourWeightLabel;
		private System.Windows.Forms.Label m_IndexContourStyleLabel;
		private SelviZa.Forms.Controls.ImageComboBox m_IntermediateContourLineWeightComboBox;
		private SelviZa.Forms.Controls.ComboBoxLineStyle m_IntermediateContourLineStyleComboBox;
		private System.Windows.Forms.Label m_IntermediateContourWeightLabel;
		private System.Windows.Forms.Label m_IntermediateContourStyleLabel;

		#endregion

        /// <summary>
        /// Colour picker for the index contours, read and written as IndexContour_CustomColor.
        /// </summary>
        private SelviZa.ViewPlexLib.ColorPicker m_contourIndexColorPicker;
        private System.Windows.Forms.Label m_contourIndexLabel;
        #region Designer generated code

        /// <summary>
        /// The controls are created here and the button handlers and the Load handler are wired up.
        /// The scale range controls start at all scales, with in/out limits of 0 and 10000000.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TERenderingSettingsDlg));
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_ButtonHelp = new SelviZa.Forms.Controls.HelpButton();
            this.m_ButtonApply = new System.Windows.Forms.Button();
            this.m_ButtonCancel = new System.Windows.Forms.Button();
            this.m_ButtonOK = new System.Windows.Forms.Button();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.m_LayersTabCtrl = new System.Windows.Forms.TabControl();
            this.m_PointsTabPage = new System.Windows.Forms.TabPage();
            this.m_PointScaleRangeCtl = new SelviZa.TEDialogs.ScaleRangeCtl();
            this.m_numPointThreshold = new System.Windows.Forms.NumericUpDown();
            this.m_lblPointThreshold = new System.Windows.Forms.Label();
            this.m_PointColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.m_PointStyleComboBox = new SelviZa.Forms.Controls.ImageComboBox();
            this.m_PointSizeSpinBox = new System.Windows.Forms.NumericUpDown();
            this.m_PointColorLabel = new System.Windows.Forms.Label();
            this.m_PointStyleLabel = new System.Windows.Forms.Label();
            this.m_PointSizeLabel = new System.Windows.Forms.Label();
            this.m_BreaklinesTabPage = new System.Windows.Forms.TabPage();
            this.m_BreakLineScaleRangeCtl = new SelviZa.TEDialogs.ScaleRangeCtl();
            this.m_BreaklineWeightComboBox = new SelviZa.Forms.Controls.ImageComboBox();
            this.m_BreaklineStyleComboBox = new SelviZa.Forms.Controls.ComboBoxLineStyle();
            this.m_BreaklineColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.m_BreaklineColorLabel = new System.Windows.Forms.Label();
            this.m_BreaklineWeightLabel = new System.Windows.Forms.Label();
            this.m_BreaklineStyleLabel = new System.Windows.Forms.Label();
            this.m_BreaklineEnableAntialiasing = new System.Windows.Forms.CheckBox();
            this.m_TrianglesTabPage = new System.Windows.Forms.TabPage();
            this.m_TriangleScaleRangeCtl = new SelviZa.TEDialogs.ScaleRangeCtl();
            this.m_TriangleWeightComboBox = new SelviZa.Forms.Controls.ImageComboBox();
            this.m_TriangleStyleComboBox = new SelviZa.Forms.Controls.ComboBoxLineStyle();
            this.m_TriangleColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.m_TriangleColorLabel = new System.Windows.Forms.Label();
            this.m_TriangleWeightLabel = new System.Windows.Forms.Label();
            this.m_TriangleStyleLabel = new System.Windows.Forms.Label();
            this.m_TriangleEnableAntialiasing = new System.Windows.Forms.CheckBox();
            this.m_ContoursTabPage = new System.Windows.Forms.TabPage();
            this.m_ContourScaleRangeCtl = new SelviZa.TEDialogs.ScaleRangeCtl();
            this.m_ContourIntervalSpinBox = new System.Windows.Forms.NumericUpDown();
            this.m_RootHeightSpinBox = new System.Windows.Forms.NumericUpDown();
            this.smoothCTChkBox = new System.Windows.Forms.CheckBox();
            this.m_ContourEnableAntialiasing = new System.Windows.Forms.CheckBox();
            this.m_IndexContoursGroupBox = new System.Windows.Forms.GroupBox();
            this.m_contourIndexColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.m_contourIndexLabel = new System.Windows.Forms.Label();
            this.m_IndexContourLineWeightComboBox = new SelviZa.Forms.Controls.ImageComboBox();
            this.m_IndexContourLineStyleComboBox = new SelviZa.Forms.Controls.ComboBoxLineStyle();
            this.m_IndexContourWeightLabel = new System.Windows.Forms.Label();
            this.m_IndexContourStyleLabel = new System.Windows.Forms.Label();
            this.m_RootHeightLabel = new System.Windows.Forms.Label();
            this.m_ContourIntervalLabel = new System.Windows.Forms.Label();
            this.m_IntermediateContoursGroupBox = new System.Windows.Forms.GroupBox();
            this.m_IntermediateContourLineWeightComboBox = new SelviZa.Forms.Controls.ImageComboBox();
            this.m_IntermediateContourLineStyleComboBox = new SelviZa.Forms.Controls.ComboBoxLineStyle();
            this.m_IntermediateContourWeightLabel = new System.Windows.Forms.Label();
            this.m_IntermediateContourStyleLabel = new System.Windows.Forms.Label();
            this.m_ContourLineColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.m_ContoursColorLabel = new System.Windows.Forms.Label();
            this.DisplayImages = new System.Windows.Forms.ImageList(this.components);
            this.m_PointStyleBitmaps = new System.Windows.Forms.ImageList(this.components);
            this.m_LineStyleBitmaps = new System.Windows.Forms.ImageList(this.components);
            this.m_LineWeightBitmaps = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.m_LayersTabCtrl.SuspendLayout();
            this.m_PointsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numPointThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PointSizeSpinBox)).BeginInit();
            this.m_BreaklinesTabPage.SuspendLayout();
            this.m_TrianglesTabPage.SuspendLayout();
            this.m_ContoursTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ContourIntervalSpinBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_RootHeightSpinBox)).BeginInit();
            this.m_IndexContoursGroupBox.SuspendLayout();
            this.m_IntermediateContoursGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_ButtonHelp);
            this.panel2.Controls.Add(this.m_ButtonApply);
            this.panel2.Controls.Add(this.m_ButtonCancel);
            this.panel2.Controls.Add(this.m_ButtonOK);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // m_ButtonHelp
            // 
            resources.ApplyResources(this.m_ButtonHelp, "m_ButtonHelp");
            this.m_ButtonHelp.HelpFile = "displaysettings.html";
            this.m_ButtonHelp.HelpFolder = "terraineditor";
            this.m_ButtonHelp.Name = "m_ButtonHelp";
            // 
            // m_ButtonApply
            // 
            resources.ApplyResources(this.m_ButtonApply, "m_ButtonApply");
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_ButtonCancel, "m_ButtonCancel");
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_ButtonOK, "m_ButtonOK");
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.m_LayersTabCtrl);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // 
            // m_LayersTabCtrl
            // 
            this.m_LayersTabCtrl.Controls.Add(this.m_PointsTabPage);
            this.m_LayersTabCtrl.Controls.Add(this.m_BreaklinesTabPage);
            this.m_LayersTabCtrl.Controls.Add(this.m_TrianglesTabPage);
            this.m_LayersTabCtrl.Controls.Add(this.m_ContoursTabPage);
            resources.ApplyResources(this.m_LayersTabCtrl, "m_LayersTabCtrl");
            this.m_LayersTabCtrl.ImageList = this.DisplayImages;
            this.m_LayersTabCtrl.Name = "m_LayersTabCtrl";
            this.m_LayersTabCtrl.SelectedIndex = 0;
            // 
            // m_PointsTabPage
            // 
            this.m_PointsTabPage.Controls.Add(this.m_PointScaleRangeCtl);
            this.m_PointsTabPage.Controls.Add(this.m_numPointThreshold);
            this.m_PointsTabPage.Controls.Add(this.m_lblPointThreshold);
            this.m_PointsTabPage.Controls.Add(this.m_PointColorPicker);
            this.m_PointsTabPage.Controls.Add(this.m_PointStyleComboBox);
            this.m_PointsTabPage.Controls.Add(this.m_PointSizeSpinBox);
            this.m_PointsTabPage.Controls.Add(this.m_PointColorLabel);
            this.m_PointsTabPage.Controls.Add(this.m_PointStyleLabel);
            this.m_PointsTabPage.Controls.Add(this.m_PointSizeLabel);
            resources.ApplyResources(this.m_PointsTabPage, "m_PointsTabPage");
            this.m_PointsTabPage.Name = "m_PointsTabPage";
            // 
            // m_PointScaleRangeCtl
            // 
            this.m_PointScaleRangeCtl.DrawAtAllScales = true;
            this.m_PointScaleRangeCtl.InBeyond = 0;
            this.m_PointScaleRangeCtl.IsDirty = false;
            resources.ApplyResources(this.m_PointScaleRangeCtl, "m_PointScaleRangeCtl");
            this.m_PointScaleRangeCtl.Name = "m_PointScaleRangeCtl";
            this.m_PointScaleRangeCtl.OutBeyond = 10000000;
            // 
            // m_numPointThreshold
            // 
            resources.ApplyResources(this.m_numPointThreshold, "m_numPointThreshold");
            this.m_numPointThreshold.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numPointThreshold.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_numPointThreshold.Name = "m_numPointThreshold";
            this.m_numPointThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // m_lblPointThreshold
            // 
            resources.ApplyResources(this.m_lblPointThreshold, "m_lblPointThreshold");
            this.m_lblPointThreshold.Name = "m_lblPointThreshold";
            // 
            // m_PointColorPicker
            // 
            this.m_PointColorPicker.AllowTransparency = true;
            resources.ApplyResources(this.m_PointColorPicker, "m_PointColorPicker");
            this.m_PointColorPicker.Name = "m_PointColorPicker";
            this.m_PointColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_PointStyleComboBox
            // 
            this.m_PointStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_PointStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PointStyleComboBox.ImageList = null;
            resources.ApplyResources(this.m_PointStyleComboBox, "m_PointStyleComboBox");
            this.m_PointStyleComboBox.Name = "m_PointStyleComboBox";
            // 
            // m_PointSizeSpinBox
            // 
            resources.ApplyResources(this.m_PointSizeSpinBox, "m_PointSizeSpinBox");
            this.m_PointSizeSpinBox.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_PointSizeSpinBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_PointSizeSpinBox.Name = "m_PointSizeSpinBox";
            this.m_PointSizeSpinBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_PointColorLabel
            // 
            resources.ApplyResources(this.m_PointColorLabel, "m_PointColorLabel");
            this.m_PointColorLabel.Name = "m_PointColorLabel";
            // 
            // m_PointStyleLabel
            // 
            resources.ApplyResources(this.m_PointStyleLabel, "m_PointStyleLabel");
            this.m_PointStyleLabel.Name = "m_PointStyleLabel";
            // 
            // m_PointSizeLabel
            // 
            resources.ApplyResources(this.m_PointSizeLabel, "m_PointSizeLabel");
            this.m_PointSizeLabel.Name = "m_PointSizeLabel";
            // 
            // m_BreaklinesTabPage
            // 
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreakLineScaleRangeCtl);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineWeightComboBox);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineStyleComboBox);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineColorPicker);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineColorLabel);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineWeightLabel);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineStyleLabel);
            this.m_BreaklinesTabPage.Controls.Add(this.m_BreaklineEnableAntialiasing);
            resources.ApplyResources(this.m_BreaklinesTabPage, "m_BreaklinesTabPage");
            this.m_BreaklinesTabPage.Name = "m_BreaklinesTabPage";
            // 
            // m_BreakLineScaleRangeCtl
            // 
            this.m_BreakLineScaleRangeCtl.DrawAtAllScales = true;
            this.m_BreakLineScaleRangeCtl.InBeyond = 0;
            this.m_BreakLineScaleRangeCtl.IsDirty = false;
            resources.ApplyResources(this.m_BreakLineScaleRangeCtl, "m_BreakLineScaleRangeCtl");
            this.m_BreakLineScaleRangeCtl.Name = "m_BreakLineScaleRangeCtl";
            this.m_BreakLineScaleRangeCtl.OutBeyond = 10000000;
            // 
            // m_BreaklineWeightComboBox
            // 
            this.m_BreaklineWeightComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_BreaklineWeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_BreaklineWeightComboBox.ImageList = null;
            resources.ApplyResources(this.m_BreaklineWeightComboBox, "m_BreaklineWeightComboBox");
            this.m_BreaklineWeightComboBox.Name = "m_BreaklineWeightComboBox";
            // 
            // m_BreaklineStyleComboBox
            // 
            this.m_BreaklineStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_BreaklineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_BreaklineStyleComboBox.LineColor = System.Drawing.SystemColors.WindowText;
            this.m_BreaklineStyleComboBox.LineStyle = SelviZa.TALMETRA.Interop.LineStyle.Solid;
            this.m_BreaklineStyleComboBox.LineWidth = 1F;
            resources.ApplyResources(this.m_BreaklineStyleComboBox, "m_BreaklineStyleComboBox");
            this.m_BreaklineStyleComboBox.Name = "m_BreaklineStyleComboBox";
            // 
            // m_BreaklineColorPicker
            // 
            this.m_BreaklineColorPicker.AllowTransparency = true;
            resources.ApplyResources(this.m_BreaklineColorPicker, "m_BreaklineColorPicker");
            this.m_BreaklineColorPicker.Name = "m_BreaklineColorPicker";
            this.m_BreaklineColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_BreaklineColorLabel
            // 
            resources.ApplyResources(this.m_BreaklineColorLabel, "m_BreaklineColorLabel");
            this.m_BreaklineColorLabel.Name = "m_BreaklineColorLabel";
            // 
            // m_BreaklineWeightLabel
            // 
            resources.ApplyResources(this.m_BreaklineWeightLabel, "m_BreaklineWeightLabel");
            this.m_BreaklineWeightLabel.Name = "m_BreaklineWeightLabel";
            // 
            // m_BreaklineStyleLabel
            // 
            resources.ApplyResources(this.m_BreaklineStyleLabel, "m_BreaklineStyleLabel");
            this.m_BreaklineStyleLabel.Name = "m_BreaklineStyleLabel";
            // 
            // m_BreaklineEnableAntialiasing
            // 
            resources.ApplyResources(this.m_BreaklineEnableAntialiasing, "m_BreaklineEnableAntialiasing");
            this.m_BreaklineEnableAntialiasing.Name = "m_BreaklineEnableAntialiasing";
            // 
            // m_TrianglesTabPage
            // 
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleScaleRangeCtl);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleWeightComboBox);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleStyleComboBox);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleColorPicker);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleColorLabel);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleWeightLabel);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleStyleLabel);
            this.m_TrianglesTabPage.Controls.Add(this.m_TriangleEnableAntialiasing);
            resources.ApplyResources(this.m_TrianglesTabPage, "m_TrianglesTabPage");
            this.m_TrianglesTabPage.Name = "m_TrianglesTabPage";
            // 
            // m_TriangleScaleRangeCtl
            // 
            this.m_TriangleScaleRangeCtl.DrawAtAllScales = true;
            this.m_TriangleScaleRangeCtl.InBeyond = 0;
            this.m_TriangleScaleRangeCtl.IsDirty = false;
            resources.ApplyResources(this.m_TriangleScaleRangeCtl, "m_TriangleScaleRangeCtl");
            this.m_TriangleScaleRangeCtl.Name = "m_TriangleScaleRangeCtl";
            this.m_TriangleScaleRangeCtl.OutBeyond = 10000000;
            // 
            // m_TriangleWeightComboBox
            // 
            this.m_TriangleWeightComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TriangleWeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TriangleWeightComboBox.ImageList = null;
            resources.ApplyResources(this.m_TriangleWeightComboBox, "m_TriangleWeightComboBox");
            this.m_TriangleWeightComboBox.Name = "m_TriangleWeightComboBox";
            // 
            // m_TriangleStyleComboBox
            // 
            this.m_TriangleStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TriangleStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TriangleStyleComboBox.LineColor = System.Drawing.SystemColors.WindowText;
            this.m_TriangleStyleComboBox.LineStyle = SelviZa.TALMETRA.Interop.LineStyle.Solid;
            this.m_TriangleStyleComboBox.LineWidth = 1F;
            resources.ApplyResources(this.m_TriangleStyleComboBox, "m_TriangleStyleComboBox");
            this.m_TriangleStyleComboBox.Name = "m_TriangleStyleComboBox";
            // 
            // m_TriangleColorPicker
            // 
            this.m_TriangleColorPicker.AllowTransparency = true;
            resources.ApplyResources(this.m_TriangleColorPicker, "m_TriangleColorPicker");
            this.m_TriangleColorPicker.Name = "m_TriangleColorPicker";
            this.m_TriangleColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_TriangleColorLabel
            // 
            resources.ApplyResources(this.m_TriangleColorLabel, "m_TriangleColorLabel");
            this.m_TriangleColorLabel.Name = "m_TriangleColorLabel";
            // 
            // m_TriangleWeightLabel
            // 
            resources.ApplyResources(this.m_TriangleWeightLabel, "m_TriangleWeightLabel");
            this.m_TriangleWeightLabel.Name = "m_TriangleWeightLabel";
            // 
            // m_TriangleStyleLabel
            // 
            resources.ApplyResources(this.m_TriangleStyleLabel, "m_TriangleStyleLabel");
            this.m_TriangleStyleLabel.Name = "m_TriangleStyleLabel";
            // 
            // m_TriangleEnableAntialiasing
            // 
            resources.ApplyResources(this.m_TriangleEnableAntialiasing, "m_TriangleEnableAntialiasing");
            this.m_TriangleEnableAntialiasing.Name = "m_TriangleEnableAntialiasing";
            // 
            // m_ContoursTabPage
            // 
            this.m_ContoursTabPage.Controls.Add(this.m_ContourScaleRangeCtl);
            this.m_ContoursTabPage.Controls.Add(this.m_ContourIntervalSpinBox);
            this.m_ContoursTabPage.Controls.Add(this.m_RootHeightSpinBox);
            this.m_ContoursTabPage.Controls.Add(this.smoothCTChkBox);
            this.m_ContoursTabPage.Controls.Add(this.m_ContourEnableAntialiasing);
            this.m_ContoursTabPage.Controls.Add(this.m_IndexContoursGroupBox);
            this.m_ContoursTabPage.Controls.Add(this.m_RootHeightLabel);
            this.m_ContoursTabPage.Controls.Add(this.m_ContourIntervalLabel);
            this.m_ContoursTabPage.Controls.Add(this.m_IntermediateContoursGroupBox);
            resources.ApplyResources(this.m_ContoursTabPage, "m_ContoursTabPage");
            this.m_ContoursTabPage.Name = "m_ContoursTabPage";
            // 
            // m_ContourScaleRangeCtl
            // 
            this.m_ContourScaleRangeCtl.DrawAtAllScales = true;
            this.m_ContourScaleRangeCtl.InBeyond = 0;
            this.m_ContourScaleRangeCtl.IsDirty = false;
            resources.ApplyResources(this.m_ContourScaleRangeCtl, "m_ContourScaleRangeCtl");
            this.m_ContourScaleRangeCtl.Name = "m_ContourScaleRangeCtl";
            this.m_ContourScaleRangeCtl.OutBeyond = 10000000;
            // 
            // m_ContourIntervalSpinBox
            // 
            this.m_ContourIntervalSpinBox.DecimalPlaces = 1;
            resources.ApplyResources(this.m_ContourIntervalSpinBox, "m_ContourIntervalSpinBox");
            this.m_ContourIntervalSpinBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.m_ContourIntervalSpinBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_ContourIntervalSpinBox.Name = "m_ContourIntervalSpinBox";
            this.m_ContourIntervalSpinBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_RootHeightSpinBox
            // 
            resources.ApplyResources(this.m_RootHeightSpinBox, "m_RootHeightSpinBox");
            this.m_RootHeightSpinBox.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.m_RootHeightSpinBox.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.m_RootHeightSpinBox.Name = "m_RootHeightSpinBox";
            // 
            // smoothCTChkBox
            // 
            resources.ApplyResources(this.smoothCTChkBox, "smoothCTChkBox");
            this.smoothCTChkBox.Name = "smoothCTChkBox";
            // 
            // m_ContourEnableAntialiasing
            // 
            resources.ApplyResources(this.m_ContourEnableAntialiasing, "m_ContourEnableAntialiasing");
            this.m_ContourEnableAntialiasing.Name = "m_ContourEnableAntialiasing";
            // 
            // m_IndexContoursGroupBox
            // 
            this.m_IndexContoursGroupBox.Controls.Add(this.m_contourIndexColorPicker);
            this.m_IndexContoursGroupBox.Controls.Add(this.m_contourIndexLabel);
            this.m_IndexContoursGroupBox.Controls.Add(this.m_IndexContourLineWeightComboBox);
            this.m_IndexContoursGroupBox.Controls.Add(this.m_IndexContourLineStyleComboBox);
            this.m_IndexContoursGroupBox.Controls.Add(this.m_IndexContourWeightLabel);
            this.m_IndexContoursGroupBox.Controls.Add(this.m_IndexContourStyleLabel);
            resources.ApplyResources(this.m_IndexContoursGroupBox, "m_IndexContoursGroupBox");
            this.m_IndexContoursGroupBox.Name = "m_IndexContoursGroupBox";
            this.m_IndexContoursGroupBox.TabStop = false;
            // 
            // m_contourIndexColorPicker
            // 
            this.m_contourIndexColorPicker.AllowTransparency = true;
            resources.ApplyResources(this.m_contourIndexColorPicker, "m_contourIndexColorPicker");
            this.m_contourIndexColorPicker.Name = "m_contourIndexColorPicker";
            this.m_contourIndexColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_contourIndexLabel
            // 
            resources.ApplyResources(this.m_contourIndexLabel, "m_contourIndexLabel");
            this.m_contourIndexLabel.Name = "m_contourIndexLabel";
            // 
            // m_IndexContourLineWeightComboBox
            // 
            this.m_IndexContourLineWeightComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_IndexContourLineWeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_IndexContourLineWeightComboBox, "m_IndexContourLineWeightComboBox");
            this.m_IndexContourLineWeightComboBox.ImageList = null;
            this.m_IndexContourLineWeightComboBox.Name = "m_IndexContourLineWeightComboBox";
            // 
            // m_IndexContourLineStyleComboBox
            // 
            this.m_IndexContourLineStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_IndexContourLineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_IndexContourLineStyleComboBox, "m_IndexContourLineStyleComboBox");
            this.m_IndexContourLineStyleComboBox.LineColor = System.Drawing.SystemColors.WindowText;
            this.m_IndexContourLineStyleComboBox.LineStyle = SelviZa.TALMETRA.Interop.LineStyle.Solid;
            this.m_IndexContourLineStyleComboBox.LineWidth = 1F;
            this.m_IndexContourLineStyleComboBox.Name = "m_IndexContourLineStyleComboBox";
            // 
            // m_IndexContourWeightLabel
            // 
            resources.ApplyResources(this.m_IndexContourWeightLabel, "m_IndexContourWeightLabel");
            this.m_IndexContourWeightLabel.Name = "m_IndexContourWeightLabel";
            // 
            // m_IndexContourStyleLabel
            // 
            resources.ApplyResources(this.m_IndexContourStyleLabel, "m_IndexContourStyleLabel");
            this.m_IndexContourStyleLabel.Name = "m_IndexContourStyleLabel";
            // 
            // m_RootHeightLabel
            // 
            resources.ApplyResources(this.m_RootHeightLabel, "m_RootHeightLabel");
            this.m_RootHeightLabel.Name = "m_RootHeightLabel";
            // 
            // m_ContourIntervalLabel
            // 
            resources.ApplyResources(this.m_ContourIntervalLabel, "m_ContourIntervalLabel");
            this.m_ContourIntervalLabel.Name = "m_ContourIntervalLabel";
            // 
            // m_IntermediateContoursGroupBox
            // 
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_IntermediateContourLineWeightComboBox);
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_IntermediateContourLineStyleComboBox);
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_IntermediateContourWeightLabel);
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_IntermediateContourStyleLabel);
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_ContourLineColorPicker);
            this.m_IntermediateContoursGroupBox.Controls.Add(this.m_ContoursColorLabel);
            resources.ApplyResources(this.m_IntermediateContoursGroupBox, "m_IntermediateContoursGroupBox");
            this.m_IntermediateContoursGroupBox.Name = "m_IntermediateContoursGroupBox";
            this.m_IntermediateContoursGroupBox.TabStop = false;
            // 
            // m_IntermediateContourLineWeightComboBox
            // 
            this.m_IntermediateContourLineWeightComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_IntermediateContourLineWeightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_IntermediateContourLineWeightComboBox, "m_IntermediateContourLineWeightComboBox");
            this.m_IntermediateContourLineWeightComboBox.ImageList = null;
            this.m_IntermediateContourLineWeightComboBox.Name = "m_IntermediateContourLineWeightComboBox";
            // 
            // m_IntermediateContourLineStyleComboBox
            // 
            this.m_IntermediateContourLineStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_IntermediateContourLineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_IntermediateContourLineStyleComboBox, "m_IntermediateContourLineStyleComboBox");
            this.m_IntermediateContourLineStyleComboBox.LineColor = System.Drawing.SystemColors.WindowText;
            this.m_IntermediateContourLineStyleComboBox.LineStyle = SelviZa.TALMETRA.Interop.LineStyle.Solid;
            this.m_IntermediateContourLineStyleComboBox.LineWidth = 1F;
            this.m_IntermediateContourLineStyleComboBox.Name = "m_IntermediateContourLineStyleComboBox";
            // 
            // m_IntermediateContourWeightLabel
            // 
            resources.ApplyResources(this.m_IntermediateContourWeightLabel, "m_IntermediateContourWeightLabel");
            this.m_IntermediateContourWeightLabel.Name = "m_IntermediateContourWeightLabel";
            // 
            // m_IntermediateContourStyleLabel
            // 
            resources.ApplyResources(this.m_IntermediateContourStyleLabel, "m_IntermediateContourStyleLabel");
            this.m_IntermediateContourStyleLabel.Name = "m_IntermediateContourStyleLabel";
            // 
            // m_ContourLineColorPicker
            // 
            this.m_ContourLineColorPicker.AllowTransparency = true;
            resources.ApplyResources(this.m_ContourLineColorPicker, "m_ContourLineColorPicker");
            this.m_ContourLineColorPicker.Name = "m_ContourLineColorPicker";
            this.m_ContourLineColorPicker.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // m_ContoursColorLabel
            // 
            resources.ApplyResources(this.m_ContoursColorLabel, "m_ContoursColorLabel");
            this.m_ContoursColorLabel.Name = "m_ContoursColorLabel";
            // 
            // DisplayImages
            // 
            this.DisplayImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DisplayImages.ImageStream")));
            this.DisplayImages.TransparentColor = System.Drawing.Color.Fuchsia;
            this.DisplayImages.Images.SetKeyName(0, "");
            this.DisplayImages.Images.SetKeyName(1, "");
            this.DisplayImages.Images.SetKeyName(2, "");
            this.DisplayImages.Images.SetKeyName(3, "");
            // 
            // m_PointStyleBitmaps
            // 
            this.m_PointStyleBitmaps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_PointStyleBitmaps.ImageStream")));
            this.m_PointStyleBitmaps.TransparentColor = System.Drawing.Color.Fuchsia;
            this.m_PointStyleBitmaps.Images.SetKeyName(0, "");
            this.m_PointStyleBitmaps.Images.SetKeyName(1, "");
            this.m_PointStyleBitmaps.Images.SetKeyName(2, "");
            // 
            // m_LineStyleBitmaps
            // 
            this.m_LineStyleBitmaps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_LineStyleBitmaps.ImageStream")));
            this.m_LineStyleBitmaps.TransparentColor = System.Drawing.Color.Fuchsia;
            this.m_LineStyleBitmaps.Images.SetKeyName(0, "");
            this.m_LineStyleBitmaps.Images.SetKeyName(1, "");
            this.m_LineStyleBitmaps.Images.SetKeyName(2, "");
            // 
            // m_LineWeightBitmaps
            // 
            this.m_LineWeightBitmaps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_LineWeightBitmaps.ImageStream")));
            this.m_LineWeightBitmaps.TransparentColor = System.Drawing.Color.Fuchsia;
            this.m_LineWeightBitmaps.Images.SetKeyName(0, "");
            this.m_LineWeightBitmaps.Images.SetKeyName(1, "");
            this.m_LineWeightBitmaps.Images.SetKeyName(2, "");
            this.m_LineWeightBitmaps.Images.SetKeyName(3, "");
            this.m_LineWeightBitmaps.Images.SetKeyName(4, "");
            this.m_LineWeightBitmaps.Images.SetKeyName(5, "");
            // 
            // TERenderingSettingsDlg
            // 
            this.AcceptButton = this.m_ButtonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_ButtonCancel;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TERenderingSettingsDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TERenderingSettingsDlg_Load);
            this.panel2.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.m_LayersTabCtrl.ResumeLayout(false);
            this.m_PointsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numPointThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PointSizeSpinBox)).EndInit();
            this.m_BreaklinesTabPage.ResumeLayout(false);
            this.m_TrianglesTabPage.ResumeLayout(false);
            this.m_ContoursTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ContourIntervalSpinBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_RootHeightSpinBox)).EndInit();
            this.m_IndexContoursGroupBox.ResumeLayout(false);
            this.m_IntermediateContoursGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region MFC EQUIVALENTS
		/// <summary>
		/// Explicit implementation of the interface method, which forwards to the Form's modal
		/// ShowDialog. It returns OK when OK is clicked and Cancel when Cancel or Escape is used.
		/// </summary>
		System.Windows.Forms.DialogResult ITERenderingSettingsDlg.ShowDialog()
		{
			return ShowDialog();
		}
		#endregion	
	
		/// <summary>
		/// Backing field for forRef. It defaults to false, so non-reference layers are the target
		/// unless the caller changes it.
		/// </summary>
		private bool m_forRef;
		/// <summary>
		/// Selects whether the Apply methods change reference layers (true) or other layers
		/// (false). It also sets the window title, so it should be set before the dialog is shown.
		/// </summary>
		public bool forRef
		{
			get {return m_forRef;}
			set 
			{	
				m_forRef = value;
				// The two titles come from resources, one for reference layers and one for the
				// rest.
				if(m_forRef)
				{
					Text = TerrainEditorDialogsResources.TERenderingSettingsDlg_Title_Ref;
				}
				else
				{
					Text = TerrainEditorDialogsResources.TERenderingSettingsDlg_Title;
				}

			}
		}

		private System.Windows.Forms.NumericUpDown m_ContourIntervalSpinBox;
		private System.Windows.Forms.NumericUpDown m_RootHeightSpinBox;
		private System.Windows.Forms.CheckBox smoothCTChkBox;
        private System.Windows.Forms.CheckBox m_ContourEnableAntialiasing;
		private System.Windows.Forms.NumericUpDown m_numPointThreshold;
		private System.Windows.Forms.Label m_lblPointThreshold;
		private System.Windows.Forms.CheckBox m_TriangleEnableAntialiasing;
		private System.Windows.Forms.CheckBox m_BreaklineEnableAntialiasing;
		private ScaleRangeCtl m_PointScaleRangeCtl;
		private ScaleRangeCtl m_TriangleScaleRangeCtl;
		private ScaleRangeCtl m_ContourScaleRangeCtl;
		private ScaleRangeCtl m_BreakLineScaleRangeCtl;
		/// <summary>
		/// Optional model used only for the point budget. It stays null unless the caller assigns
		/// TerrainModel, and while null the budget step is skipped.
		/// </summary>
		private ITerrainModel m_TerrainModel = null;
		public ITerrainModel TerrainModel
		{
			get
			{
				return m_TerrainModel;
			}
			set
			{
				m_TerrainModel = value;
			}
		}

		/// <summary>
		/// Take a COLORREF as a parameter and extracts the high byte using bit shift operation and 
		/// makes sure it is only the top byte by using an AND wiith 0x000000FF(255).
		/// 255 - the chunk is necessary since the alpha in .net runs in the opposite direction.
		/// </summary>
		/// <param name="colorref"></param>
		/// <returns></returns>
		public int GetAlpha(uint colorref)
		{
			// Shifts the top byte of the value down to bits 0..7, masks it, and inverts it. For
			// example, 0x80000000 gives 128, so the result is 127, and a top byte of 0 gives 255.
			return 255 - (int) ((colorref >> 24) & 255);
		}
    }
}
