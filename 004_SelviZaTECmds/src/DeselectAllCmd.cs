/*
 * Clears the selection of one terrain element type, taken from the selection settings, and then
 * redraws the view. The terrain selection, the settings and the ViewPlex are each injected through
 * properties, and OnClick does nothing until all three are set.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Summary description for DeselectAllCmd.
    /// </summary>
    /// Need a unique Iterface identifier for each Class identifier.
    [System.Runtime.InteropServices.Guid("DFE06BDE-2BED-45be-B237-C8C9195595CF")]
    public class DeselectAllCmd : TECmdBase,
                                IDeselectAllCmd,
                                SelviZa.TALMETRA.Interop.ILGGMCommand
    {
        //--------------------- Class-Variables ------------------------
        private TALMETRA.Interop.ITerrainSelection m_terrainSelector = null;
        private TerrainEditorSettings.Interop.ISelectionSettings m_settings = null;
        private ViewPlexLib.IViewPlex m_vPlex = null;

        public override void OnClick(string token)  
        {
            // A missing collaborator makes the click a silent no-op: nothing is cleared and the
            // display is not refreshed.
            if(m_terrainSelector == null || m_settings == null || m_vPlex == null)
                return;
            // The settings' element type is cast by number to the terrain enum, so the two enums
            // must keep matching values.
            m_terrainSelector.ClearSelection((TALMETRA.Interop.tdoTerrainElementType)m_settings.ElementType);
            m_vPlex.UpdateDisplay();
        }

        //---------------------- Properties ----------------------------
        public override string Caption {get { return "Deselect All";}}
        public override string Name {get { return "DeselectAllTerrainElements";}}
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
