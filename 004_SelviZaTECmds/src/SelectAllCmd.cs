/*
 * Selects the terrain elements of the type chosen in the selection settings, passing true as the
 * second argument, and then redraws the view. The terrain selection, the settings and the ViewPlex
 * are each injected through properties, and OnClick does nothing until all three are set.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Summary description for SelectAllCmd.
    /// </summary>
    /// Need a unique Iterface identifier for each Class identifier.
    [System.Runtime.InteropServices.Guid("32F5763A-1EA6-4870-B15B-91FF950AC107")]
    public class SelectAllCmd : TECmdBase,
                                ISelectAllCmd,
                                SelviZa.TALMETRA.Interop.ILGGMCommand
    {
        //--------------------- Class-Variables ------------------------
        private TALMETRA.Interop.ITerrainSelection m_terrainSelector = null;
        private TerrainEditorSettings.Interop.ISelectionSettings m_settings = null;
        private ViewPlexLib.IViewPlex m_vPlex = null;

        public override void OnClick(string token)  
        {
            // A missing collaborator makes the click a silent no-op: nothing is selected and the
            // display is not refreshed.
            if(m_terrainSelector == null || m_settings == null || m_vPlex == null)
                return;
            // The settings' element type is cast by number to the terrain enum, so the two enums
            // must keep matching values.
            m_terrainSelector.SelectAll((TALMETRA.Interop.tdoTerrainElementType)m_settings.ElementType, true);
            m_vPlex.UpdateDisplay();
        }

        //---------------------- Properties ----------------------------
        public override string Caption {get { return "Select All";}}
        public override string Name {get { return "SelectAllTerrainElements";}}
        public TALMETRA.Interop.ITerrainSelection TerrainSelection 
        {
            set {m_terrainSelector = value;}
            get { return m_terrainSelector;}
        }
        public TerrainEditorSettings.Interop.ISelectionSettings Settings
        {
            set {m_settings = value;}
            get { return m_settings;}
        }

        public ViewPlexLib.IViewPlex ViewPlex 
        {
            set {m_vPlex = value;}
            get { return m_vPlex;}
        }
    }
}
