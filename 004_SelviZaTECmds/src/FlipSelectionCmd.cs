/*
 * Flips the selection of the terrain element type chosen in the selection settings, passing true
 * as the second argument, and then redraws the view. The terrain selection, the settings and the
 * ViewPlex are each injected through properties, and OnClick does nothing until all three are set.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Summary description for FlipSelectionCmd.
    /// </summary>
    /// Need a unique Iterface identifier for each Class identifier.
    [System.Runtime.InteropServices.Guid("B463CDDB-EF89-42b0-A2DF-D553F321A8D7")]
        public class FlipSelectionCmd : TECmdBase,
            IFlipSelectionCmd,
            SelviZa.TALMETRA.Interop.ILGGMCommand
    {
        //--------------------- Class-Variables ------------------------
        private TALMETRA.Interop.ITerrainSelection m_terrainSelector = null;
        private TerrainEditorSettings.Interop.ISelectionSettings m_settings = null;
        private ViewPlexLib.IViewPlex m_vPlex = null;

        public override void OnClick(string token)  
        {
            // A missing collaborator makes the click a silent no-op: nothing is flipped and the
            // display is not refreshed.
            if(m_terrainSelector == null || m_settings == null || m_vPlex == null)
                return;
            // The settings' element type is cast by number to the terrain enum, so the two enums
            // must keep matching values.
            m_terrainSelector.FlipSelection((TALMETRA.Interop.tdoTerrainElementType)m_settings.ElementType, true);
            m_vPlex.UpdateDisplay();
        }

        //---------------------- Properties ----------------------------
        public override string Caption {get { return "Flip Selection";}}
        public override string Name {get { return "FlipSelectionState";}}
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
