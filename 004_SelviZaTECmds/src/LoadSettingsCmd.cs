/*
 * Reads the editor's stored user preferences and copies them onto three settings objects:
 * selection, edit and rendering. OnClick gets a preference administrator once and passes it to
 * four loaders in a fixed order: selection, edit, normal rendering, then reference rendering. Each
 * loader reads keys under one category. The StringTo helpers turn stored enumeration labels into
 * the integer or enum codes the settings take, and CreateColor packs stored colours into integers.
 * The settings objects must be assigned through the properties before OnClick runs, because every
 * loader writes through them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SelviZa.TALMETRA;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;

using SelviZa.TEDialogs;

namespace SelviZa.TECmds
{
    [Guid("A8798C8D-F642-4419-B386-FEE869582BF6")]
    public class LoadSettingsCmd : TECmdBase, ILGGMCommand, ILoadSettingsCmd
    {
        /// <summary>
        /// These are the targets the loaders fill. They are assigned from outside through the
        /// public properties; this class never creates them.
        /// </summary>
        IRenderingSettings rsettings;
        ISelectionSettings ssettings;
        IEditSettings esettings;

        public IRenderingSettings RenderingSettings
        {
            get
            {
                return rsettings;
            }
            set
            {
                rsettings = value;
            }
        }

        public ISelectionSettings SelectionSettings
        {
            get
            {
                return ssettings;
            }
            set
            {
                ssettings = value;
            }
        }

        public IEditSettings EditSettings
        {
            get
            {
                return esettings;
            }
            set
            {
                esettings = value;
            }
        }
        
        /// <summary>
        /// Every key in this class is looked up under this one category name, so a key stored under
        /// another category is not found.
        /// </summary>
        internal string PreferenceCategory
        {
            get
            {
                return "TerrainEditor";
            }
        }

        /// <summary>
        /// The token is ignored. The two rendering loaders write the same RenderingSettings
        /// properties. Each switches IsRef around its writes and restores it afterwards, so the
        /// flag ends the click in the state it started in.
        /// </summary>
        public override void OnClick(string token)
        {
            IPreferenceManager pref = new ERasterStatusClass();
            IAdministerPreferences prefs = pref.get_Administrator(true, false, "");

            LoadSelectionSettings(prefs);
            LoadEditSettings(prefs);
            LoadRenderSettings(prefs);
            LoadReferenceRenderSettings(prefs);
        }

        public override string Caption
        {
            get
            {
                return "Load User Settings";
            }
        }

        public override string Name
        {
            get
            {
                return "LoadSettings";
            }
        }

        public override string Category
        {
            get
            {
                return ("Hidden");
            }
        }

        /// <summary>
        /// Each preference is read and assigned in its own try with an empty catch. A missing key,
        /// a failed conversion or a throwing setter therefore leaves only that one setting at its
        /// current value, and the rest still load. An unknown enumeration label does not throw; it
        /// stores -1.
        /// </summary>
        internal void LoadSelectionSettings(IAdministerPreferences prefs)
        {
            try
            {
                this.SelectionSettings.Tolerance = prefs.get_Number(PreferenceCategory, "selection_tolerance");
            }
            catch { };

            try
            {
                this.SelectionSettings.ElementType = StringToElementType(prefs.get_Enumeration(PreferenceCategory, "selection_type"));
            }
            catch { };

            try
            {
                this.SelectionSettings.SelectionType = StringToSelectionMode(prefs.get_Enumeration(PreferenceCategory, "selection_mode"));
            }
            catch { };

            try
            {
                this.SelectionSettings.IntersectingSelectionType = StringToBreaklineSelectionMode(prefs.get_Enumeration(PreferenceCategory, "breakline_selection_mode"));
            }
            catch { };

            try
            {
                // The colour comes back as separate red, green and blue parts, which CreateColor
                // packs into one integer before it is assigned.
                PreferredColor c = prefs.get_Color(PreferenceCategory, "selection_color");
                SelectionSettings.SelectionColor = CreateColor(c);
            }
            catch { };
        }

        /// <summary>
        /// Labels are matched by exact, case-sensitive comparison. Any other string, including
        /// null, yields -1, and the caller stores that value because nothing is thrown.
        /// </summary>
        internal int StringToElementType(string enumValue)
        {
            if (enumValue == "Points")
            {
                return 0;
            }
            else if (enumValue == "Breaklines")
            {
                return 1;
            }
            else if (enumValue == "Any")
            {
                return 2;
            }
            else // return -1 if any errors were found
            {
                return -1;
            }
        }

        /// <summary>
        /// Uses the same scheme as the element type: New 0, Add 1, Subtract 2, anything else -1.
        /// </summary>
        internal int StringToSelectionMode(string enumValue)
        {
            if (enumValue == "New")
            {
                return 0;
            }
            else if (enumValue == "Add")
            {
                return 1;
            }
            else if (enumValue == "Subtract")
            {
                return 2;
            }
            else // return -1 if any errors were found
            {
                return -1;
            }
        }

        /// <summary>
        /// The codes do not follow the order the labels are tested in: Include is 0, Exclude is 1
        /// and Clip is 2. Reordering them would change what the breakline selection setting
        /// receives. Unknown labels give -1.
        /// </summary>
        internal int StringToBreaklineSelectionMode(string enumValue)
        {
            if (enumValue == "Include")
            {
                return 0;
            }
            else if (enumValue == "Clip")
            {
                return 2;
            }
            else if (enumValue == "Exclude")
            {
                return 1;
            }
            else // return -1 if any errors were found
            {
                return -1;
            }
        }

        /// <summary>
        /// Loads the edit preferences one key per try block, so each failure is confined to its own
        /// setting. Numbers come back as doubles and are converted where the setting is integral.
        /// </summary>
        internal void LoadEditSettings(IAdministerPreferences prefs)
        {
            try
            {
                this.EditSettings.DeleteAdjacentVertices = prefs.get_Boolean(PreferenceCategory, "vertex_deletion");
            }
            catch { };

            try
            {
                this.EditSettings.DeleteAdjBufferDistance = prefs.get_Number(PreferenceCategory, "vertex_deletion_distance");
            }
            catch { };

            try
            {
                this.EditSettings.DensifyBreaklines = prefs.get_Boolean(PreferenceCategory, "breakline_densification");
            }
            catch { };

            try 
            {
                this.EditSettings.DensifyMaxVertexSpacing = prefs.get_Number(PreferenceCategory, "breakline_densification_distance");
            }
            catch { };

            try
            {

                // Convert.ToInt16 rounds the double to the nearest integer, with halves going to
                // the even neighbour (2.5 becomes 2, 3.5 becomes 4). It throws for values outside
                // the short range; the catch swallows that, so the feature code keeps its previous
                // value.
                this.EditSettings.FeatureCodeNewBkLines = System.Convert.ToInt16(prefs.get_Number(PreferenceCategory, "breakline_feature_code"));
            }
            catch { };

            try
            {
                this.EditSettings.FeatureCodeNewPts = System.Convert.ToInt16(prefs.get_Number(PreferenceCategory, "point_feature_code"));
            }
            catch { };

            try
            {
                // Convert.ToInt32 rounds the same way. A value beyond the int range throws, and
                // the undo limit stays unchanged.
                this.EditSettings.undoLimitPref = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "undo_limit_pref"));
            }
            catch { };

            try
            {
                // StringToShape cannot fail, so any stored label other than Hard, including an
                // empty one, sets the soft shape.
                this.EditSettings.SHAPE = StringToShape(prefs.get_Enumeration(PreferenceCategory, "breakline_shape"));
            }
            catch { };

            try
            {
                this.EditSettings.AddAsClosedBreaklines = prefs.get_Boolean(PreferenceCategory, "new_breakline_as_closed");
            }
            catch { };

            try
            {
                this.EditSettings.DigitizeBreaklineInStream = prefs.get_Boolean(PreferenceCategory, "digitize_breakline_in_stream");
            }
            catch { };

            try
            {
                this.EditSettings.StreamMinDistance = prefs.get_Number(PreferenceCategory, "stream_min_distance");
            }
            catch { };

            try
            {
                this.EditSettings.StreamMaxDistance = prefs.get_Number(PreferenceCategory, "stream_max_distance");
            }
            catch { };

            try
            {
                this.EditSettings.StreamAngle = prefs.get_Number(PreferenceCategory, "stream_angle");
            }
            catch { };
            
            try
            {
                this.EditSettings.GeomorphicEditType = StringToGeomorphicType(prefs.get_Enumeration(PreferenceCategory, "geomorphic_edit_type"));
            }
            catch { };

            try
            {
                this.EditSettings.GeomorphicInterpDist = prefs.get_Number(PreferenceCategory, "geomorphic_interp_distance");
            }
            catch { };
            try
            {
                // The terrain-following flag exists only on IEditSettings2. If the edit settings
                // object does not implement it, the cast throws, the catch swallows it, and the
                // flag keeps its current value. TerrainFollowCmd's EditSettings setter compares
                // its own state against this flag.
                IEditSettings2 es2 = (IEditSettings2)this.EditSettings;
                es2.TerrainFollowingEnabled = prefs.get_Boolean(PreferenceCategory, "terrainfollowing_enabled");
            }
            catch { };
        }

        /// <summary>
        /// Only the exact label Hard selects SHAPE_HARD. Every other value falls through to
        /// SHAPE_SOFT, so this converter has no error result.
        /// </summary>
        internal SHAPE StringToShape(string enumValue)
        {
            if (enumValue == "Hard")
            {
                return SHAPE.SHAPE_HARD;
            }
            else
            {
                return SHAPE.SHAPE_SOFT;
            }
        }

        /// <summary>
        /// Codes 0 to 4 follow the order the labels are tested. Any other label gives -1, which the
        /// caller assigns without raising an error.
        /// </summary>
        internal int StringToGeomorphicType(string enumValue)
        {
            if (enumValue == "Uniform Slope")
            {
                return 0;
            }
            else if (enumValue == "U Shape")
            {
                return 1;
            }
            else if (enumValue == "V Shape")
            {
                return 2;
            }
            else if (enumValue == "Bulldozer")
            {
                return 3;
            }
            else if (enumValue == "Hedge Trimmer")
            {
                return 4;
            }
            else // return -1 if any errors were found
            {
                return -1; 
            }
        }

        /// <summary>
        /// Puts red in the lowest byte, green in the next byte and blue above them. For red 255,
        /// green 128 and blue 0 the result is 255 + (128 &lt;&lt; 8) = 33023, that is 0x0080FF.
        /// </summary>
        uint CreateColor(PreferredColor c)
        {
            uint colorval;

            colorval =  ((uint)c.blue<<16) + ((uint)c.green<<8) + (uint)c.red;
            return colorval;
        }

        /// <summary>
        /// Unlike the selection and edit loaders, all rendering keys share one try block. The first
        /// read or conversion that throws skips every assignment after it, while the assignments
        /// made before it stay. The prior IsRef value is restored after the catch, whether or not
        /// the block failed.
        /// </summary>
        internal void LoadRenderSettings(IAdministerPreferences prefs)
        {
            // This read happens before IsRef changes and outside the try, so an exception from it
            // propagates to OnClick with the flag unchanged.
            PreferredColor c = prefs.get_Color(PreferenceCategory, "breakline_segment_color");

            // IsRef, SmoothOn, PyramidThreshold and the layer visibility flags are reachable only
            // through IRenderingSettings3, hence the cast. The cast sits outside the try, so the
            // rendering settings object has to implement that interface.
            IRenderingSettings3 hidden = (IRenderingSettings3)this.RenderingSettings;
            bool bInverse = hidden.IsRef;
            // The regular, non-reference values are written while IsRef is false. bInverse holds
            // the earlier state so it can be put back at the end.
            hidden.IsRef = false;
                        
            uint colorval;
            

            try 
            {

                colorval = CreateColor(c);
                RenderingSettings.Breakline_SegmentColor = colorval;
                RenderingSettings.Breakline_SegmentWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "breakline_segment_weight"));
                RenderingSettings.Breakline_SegmentStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "breakline_segment_style"));

                c = prefs.get_Color(PreferenceCategory, "breakline_vertex_color");
                colorval = CreateColor(c);
                RenderingSettings.Breakline_VertexColor = colorval;
                RenderingSettings.Breakline_VertexSize = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "breakline_vertex_size"));
                RenderingSettings.Breakline_VertexSymbol = StringToPointSymbol(prefs.get_Enumeration(PreferenceCategory, "breakline_vertex_symbol"));

                RenderingSettings.Contour_ColorSource = StringToColorSource(prefs.get_Enumeration(PreferenceCategory, "contour_color_source"));
                c = prefs.get_Color(PreferenceCategory, "contour_custom_color");
                colorval = CreateColor(c);
                RenderingSettings.Contour_CustomColor = colorval;
                RenderingSettings.Contour_IndexLineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "contour_index_line_style"));
                RenderingSettings.Contour_IndexLineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "index_line_weight"));
                RenderingSettings.Contour_IntermedLineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "intermed_line_style"));
                RenderingSettings.Contour_IntermedLineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "intermed_line_weight"));
                RenderingSettings.Contour_Interval = prefs.get_Number(PreferenceCategory, "contour_interval");
                RenderingSettings.Contour_RootHeight = prefs.get_Number(PreferenceCategory, "contour_root_height");

                hidden.SmoothOn = prefs.get_Boolean(PreferenceCategory, "contour_smooth");

                c = prefs.get_Color(PreferenceCategory, "mesh_color");
                colorval = CreateColor(c);
                RenderingSettings.Mesh_Color = colorval; 
                RenderingSettings.Mesh_LineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "mesh_line_style"));
                RenderingSettings.Mesh_LineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "mesh_weight"));

                RenderingSettings.Points_ColorSource = StringToColorSource(prefs.get_Enumeration(PreferenceCategory, "points_color_source"));
                c = prefs.get_Color(PreferenceCategory, "points_custom_color");
                colorval = CreateColor(c);
                RenderingSettings.Points_CustomColor = colorval;
                RenderingSettings.Points_Symbol = StringToPointSymbol(prefs.get_Enumeration(PreferenceCategory, "points_symbol"));
                RenderingSettings.Points_SymbolSize = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "points_size"));

                c = prefs.get_Color(PreferenceCategory, "contour_index_color");
                colorval = CreateColor(c);
                RenderingSettings.IndexContour_CustomColor = colorval;

                hidden.PyramidThreshold = prefs.get_Number(PreferenceCategory, "pyramid_threshold");

                hidden.ShowPointsLayer = prefs.get_Boolean(PreferenceCategory, "show_points_layer");
                hidden.ShowMeshLayer = prefs.get_Boolean(PreferenceCategory, "show_mesh_layer");
                hidden.ShowBreaklinesLayer = prefs.get_Boolean(PreferenceCategory, "show_breaklines_layer");
                hidden.ShowContoursLayer = prefs.get_Boolean(PreferenceCategory, "show_contours_layer");
                hidden.ShowImageLayer= prefs.get_Boolean(PreferenceCategory, "show_image_layer");
            }
            catch { };

            // Restoring the flag after the catch means it leaves this method as it entered, and
            // the reference load that follows starts from that state.
            hidden.IsRef = bInverse;
        }

        /// <summary>
        /// Mirrors LoadRenderSettings for the reference set: the same properties are written, but
        /// while IsRef is true, and the saved flag is restored at the end. As in the regular
        /// loader, one try wraps all the assignments, so the first failure skips the rest.
        /// </summary>
        internal void LoadReferenceRenderSettings(IAdministerPreferences prefs)
        {
            PreferredColor c = prefs.get_Color(PreferenceCategory, "breakline_segment_color");

            IRenderingSettings3 hidden = (IRenderingSettings3)this.RenderingSettings;
            bool bInverse = hidden.IsRef;
            hidden.IsRef = true;

            uint colorval;
            

            try 
            {

                colorval = CreateColor(c);
                RenderingSettings.Breakline_SegmentColor = colorval;
                RenderingSettings.Breakline_SegmentWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "breakline_segment_weight_ref"));
                RenderingSettings.Breakline_SegmentStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "breakline_segment_style_ref"));

                c = prefs.get_Color(PreferenceCategory, "breakline_vertex_color_ref");
                colorval = CreateColor(c);
                RenderingSettings.Breakline_VertexColor = colorval;
                RenderingSettings.Breakline_VertexSize = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "breakline_vertex_size_ref"));
                RenderingSettings.Breakline_VertexSymbol = StringToPointSymbol(prefs.get_Enumeration(PreferenceCategory, "breakline_vertex_symbol_ref"));

                RenderingSettings.Contour_ColorSource = StringToColorSource(prefs.get_Enumeration(PreferenceCategory, "contour_color_source_ref"));
                c = prefs.get_Color(PreferenceCategory, "contour_custom_color_ref");
                colorval = CreateColor(c);
                RenderingSettings.Contour_CustomColor = colorval;
                RenderingSettings.Contour_IndexLineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "contour_index_line_style_ref"));
                RenderingSettings.Contour_IndexLineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "index_line_weight_ref"));
                RenderingSettings.Contour_IntermedLineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "intermed_line_style_ref"));
                RenderingSettings.Contour_IntermedLineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "intermed_line_weight_ref"));
                RenderingSettings.Contour_Interval = prefs.get_Number(PreferenceCategory, "contour_interval_ref");
                RenderingSettings.Contour_RootHeight = prefs.get_Number(PreferenceCategory, "contour_root_height_ref");

                hidden.SmoothOn = prefs.get_Boolean(PreferenceCategory, "contour_smooth_ref");

                c = prefs.get_Color(PreferenceCategory, "mesh_color_ref");
                colorval = CreateColor(c);
                RenderingSettings.Mesh_Color = colorval; 
                RenderingSettings.Mesh_LineStyle = StringToLineStyle(prefs.get_Enumeration(PreferenceCategory, "mesh_line_style_ref"));
                RenderingSettings.Mesh_LineWeight = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "mesh_weight_ref"));

                RenderingSettings.Points_ColorSource = StringToColorSource(prefs.get_Enumeration(PreferenceCategory, "points_color_source_ref"));
                c = prefs.get_Color(PreferenceCategory, "points_custom_color_ref");
                colorval = CreateColor(c);
                RenderingSettings.Points_CustomColor = colorval;
                RenderingSettings.Points_Symbol = StringToPointSymbol(prefs.get_Enumeration(PreferenceCategory, "points_symbol_ref"));
                RenderingSettings.Points_SymbolSize = System.Convert.ToInt32(prefs.get_Number(PreferenceCategory, "points_size_ref"));

                c = prefs.get_Color(PreferenceCategory, "contour_index_color_ref");
                colorval = CreateColor(c);
                RenderingSettings.IndexContour_CustomColor = colorval;

                hidden.PyramidThreshold = prefs.get_Number(PreferenceCategory, "pyramid_threshold_ref");

                hidden.ShowPointsLayer = prefs.get_Boolean(PreferenceCategory, "show_points_layer_ref");
                hidden.ShowMeshLayer = prefs.get_Boolean(PreferenceCategory, "show_mesh_layer_ref");
                hidden.ShowBreaklinesLayer = prefs.get_Boolean(PreferenceCategory, "show_breaklines_layer_ref");
                hidden.ShowContoursLayer = prefs.get_Boolean(PreferenceCategory, "show_contours_layer_ref");
            }
            catch { };

            hidden.IsRef = bInverse;
        }

        /// <summary>
        /// Any label other than Empty Circle (1) or Filled Circle (2) maps to 0. An unknown or
        /// missing symbol name therefore falls back to that default rather than to an error code.
        /// </summary>
        internal int StringToPointSymbol(string enumValue)
        {
            if (enumValue == "Empty Circle")
            {
                return 1;
            }
            else if (enumValue == "Filled Circle")
            {
                return 2;
            }
            else // "Cross"
            {
                return 0;
            }
        }

        /// <summary>
        /// Only Custom gives 1. Every other label gives 0, so this converter never signals an
        /// error.
        /// </summary>
        internal int StringToColorSource(string enumValue)
        {
            if (enumValue == "Custom")
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Dashed gives 1 and Dotted gives 2. All other labels, including unknown ones, give 0.
        /// </summary>
        internal int StringToLineStyle(string enumValue)
        {
            if (enumValue == "Dashed")
            {
                return 1;
            }
            else if (enumValue == "Dotted")
            {
                return 2;
            }
            else // "Solid")
            {
                return 0;
            }
        }
    }
}
