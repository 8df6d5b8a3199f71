using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;


namespace SelviZa.TECmds
{
	/// <summary>
	/// Toggles the display of terrain pyramid layers.
	/// </summary>
	[Guid("34CDE61E-CE0F-4ce9-8A13-3CD693680AD7")]
	public class PyramidDisplayToggleCmd : TECmdBase, ILGGMCommand, IPyramidDisplayToggleCmd
    {
        #region template members
        private IExternalMenuItem m_ExternalMenuItem;
        /// <summary>
        /// Reference terrain model that this tool also affects.
        /// </summary>
        private ITerrainModel m_RefModel;
        private IAdministerPreferences m_Prefs;
        #endregion

        #region ctor and dtor

        /// <summary>
        /// Only ctor for class.
        /// </summary>
        public PyramidDisplayToggleCmd()
        {
            ERasterStatus pRasterStatus = new ERasterStatusClass();
            // The preferences administrator is fetched once and reused for every SetBudgeting
            // call.
            m_Prefs = pRasterStatus.get_Administrator(true, false);
        }


        #endregion

        #region template methods

        public ITerrainModel RefModel
        {
            get {return m_RefModel;}
            set {m_RefModel = value;}
        }
        //Caption (text that appears in the menu item).
        public override string Caption
		{
			get {return "Enable Terrain Pyramid Layers";}
		}
		
        //Name used for help lookup of tool.
        public override string Name
		{
			get {return "PyramidDisplayToggleCmd";}
		}

        public override void OnClick(string token)
        {
            ExternalCommandMenuItem pItem = m_ExternalMenuItem as ExternalCommandMenuItem;
            // This assumes MenuItem was set to an ExternalCommandMenuItem; the menu item's checked
            // state drives both Checked and the budgeting.
            pItem.Checked = !pItem.Checked;
            Checked = pItem.Checked;

            //Set the budgeting on this model.
            SetBudgeting();

            //Tell the views to redraw the terrain modsls (may have hit tile boundary).
            //Get the viewplex.
            IViewPlex pView = VPlex;

            //Get model extents to limit the work we do building pyramids.
            //Reprojectable model, return the NonProjectedTin's extent
            ITerrainProps pProps;
            // For a reprojectable model, pyramids are built over the extent of its non-projected
            // TIN.
            IReprojectableTIN pRepro = Model as IReprojectableTIN;
            if (pRepro != null)
            {
                ITerrainModel pNonProjectedTin = pRepro.NonProjectedTin;
                pProps = pNonProjectedTin as ITerrainProps;
            }
            //Normal tin, return its extent.
            else
            {
                pProps = Model as ITerrainProps;
            }
            Mbr2D bounds = pProps.Extent;


            //Loop through the various ViewPortManagers and ViewPorts.
            //ViewPortManager==ImageDisplayGroup, ViewPort==PicturePanel
            IEnumerator pVPMEnum = pView.GetViewPortManagersEnum();
            while (pVPMEnum.MoveNext())
            {
                //Get the viewport enumerator and loop around the viewports.
                IViewPortManager pVPM = pVPMEnum.Current as IViewPortManager;
                // Any manager that is not an IViewPortManager ends the whole loop, so the managers
                // after it are not redrawn.
                if (pVPM == null) return;
                Mbr2D refBounds = new Mbr2DClass();

                IEnumerator pVPEnum = pVPM.GetViewPortEnum();
                while (pVPEnum.MoveNext())
                {
                    IViewPort pVP = pVPEnum.Current as IViewPort;
                    if (pVP != null)
                    {
                        //Get the layers in this viewport and turn on reset the view on each one.
                        IDvoEnumLayers pLayersEnum = pVP.EnumerateLayers();

                        pLayersEnum.Reset();

                        // This enumerator is walked with Reset, CurrentLayer and Next, not a
                        // foreach. Next has to run on every pass, including for layers that are
                        // skipped.
                        for (int i = 0; i < pLayersEnum.Count; i++)
                        {
                            IDvoLayer pLayer = pLayersEnum.CurrentLayer;
                            if (pLayer != null)
                            {
                                ITerrainLayer pTerrainLayer
                                    = pLayer as ITerrainLayer;
                                if (pTerrainLayer != null)
                                    pTerrainLayer.InitGraphics(bounds);
                            }
                            pLayersEnum.Next();
                        }
                        pVP.UpdateDisplay();
                    }
                }
            }
        }
		
		
		public IExternalMenuItem MenuItem
		{
			get 
			{
				return m_ExternalMenuItem;
			}
			set 
			{
				m_ExternalMenuItem = value;
                ExternalCommandMenuItem pItem = m_ExternalMenuItem as ExternalCommandMenuItem;
                // Assigning the menu item always turns pyramid display on.
                pItem.Checked = true;
                Checked = pItem.Checked;
			}
		}

		public bool Enable
		{
			set
			{
                ExternalCommandMenuItem pItem = m_ExternalMenuItem as ExternalCommandMenuItem;
                pItem.Enabled = value;
			}
		}
		#endregion
		#region public methods
        /// <summary>
        /// Sets the point budgeting action to off or on.
        /// </summary>
        public void SetBudgeting()
        {
            SetBudgeting(Model);
            // The reference model is budgeted the same way. A null or unbudgeted model is skipped.
            SetBudgeting(m_RefModel);
        }

         /// <summary>
         /// Sets the point budgeting action to off or on for a specific model.
         /// </summary>
        public void SetBudgeting(ITerrainModel amodel)
        {
            IBudgetedTerrainModel pbudgeted = amodel as IBudgetedTerrainModel;
            if (pbudgeted == null)
                return;

            ExternalCommandMenuItem pItem = m_ExternalMenuItem as ExternalCommandMenuItem;

            // The preference overrides 10000 when it can be read. With pyramids off the budget is
            // 100000.
            double threshold = 10000;
            try
            {
                threshold = m_Prefs.get_Number(PreferenceCategory, "pyramid_threshold");
            }
            catch
            {
            };

            if (pItem.Checked)
                pbudgeted.PointBudget = threshold;
            else
                pbudgeted.PointBudget = 100000;
        }
		#endregion
		#region properties
		internal string PreferenceCategory														
		{
			get {return "TerrainEditor";}
		}
		#endregion
	}
}

namespace SelviZa.TECmds
{
	/// <summary>
	/// Selects the shape type used by the geomorphic edit tool.
	/// </summary>
	[Guid("485FF7A2-2CCA-46c8-AE23-3396042D9C86")]
	public class GeomorphicTypeCmd : TECmdBase, IGeomorphicTypeCmd, ILGGMCommand
    {
        #region Data members
        private tdoGeomorphicEditType m_EditType;
        private TerrainEditorSettings.Interop.IEditSettings m_EdSettings;
        #endregion

        #region constructors and destructors
        public GeomorphicTypeCmd() : base()
        {
        }
        #endregion 
        
        #region Member functions and properties

        #region IGeomorphicTypeCmd implementation
        public int EditType
        {
            get
            {
                return (int) m_EditType ;
            }
            set
            {
                m_EditType = (tdoGeomorphicEditType) value;
            }
        }
        public TerrainEditorSettings.Interop.IEditSettings EditSettings
        {
            set
            {
                m_EdSettings = value;
            }
        }
        #endregion 
        public override string Caption
        {   
            get 
            {
                switch(m_EditType)
                {
                    case tdoGeomorphicEditType.tdoGET_UNI_SLOPE: return "Geomorphic Uniform Slope";
                    case tdoGeomorphicEditType.tdoGET_U_SHAPE: return "Geomorphic U Shape";
                    case tdoGeomorphicEditType.tdoGET_V_SHAPE: return "Geomorphic V Shape";
                    case tdoGeomorphicEditType.tdoGET_BULLDOZER: return "Geomorphic Bulldozer";
                    case tdoGeomorphicEditType.tdoGET_HEDGE_TRIMMER: return "Geomorphic Hedge Trimmer";
                }
                // Any unlisted edit type falls back to Uniform Slope, and Name does the same.
                return "Geomorphic Uniform Slope";
            } 
        }

        public override string Name
        {
            get 
            {
                switch(m_EditType)
                {
                    case tdoGeomorphicEditType.tdoGET_UNI_SLOPE: return "UniformSlopeType";
                    case tdoGeomorphicEditType.tdoGET_U_SHAPE: return "UShapeType";
                    case tdoGeomorphicEditType.tdoGET_V_SHAPE: return "VShapeType";
                    case tdoGeomorphicEditType.tdoGET_BULLDOZER: return "BulldozerType";
                    case tdoGeomorphicEditType.tdoGET_HEDGE_TRIMMER: return "HedgeTrimmerType";
                }
                return "UniformSlopeType";
            } 
        }

        /// <summary>
        /// This does nothing until EditSettings has been set.
        /// </summary>
        public override void OnClick(string token)
        {
            //Switch the edit tool to this shape type.
            if (m_EdSettings != null)
                m_EdSettings.GeomorphicEditType = (int)m_EditType;
        }

        #endregion
	}
}
