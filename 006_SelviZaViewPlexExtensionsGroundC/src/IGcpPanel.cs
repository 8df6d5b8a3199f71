using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel         
{
   /// <summary>
   /// Interface for the GroundControlPoints Panel
   /// </summary>
   [Guid("DF9BE8AF-4187-4481-AA96-9EC4CF0B2B5A")]
   public interface IGcpPanel
   {
      /// <summary>
      /// ViewPlex interface
      /// </summary>
      IViewPlex VPlex { get; set; }

      /// <summary>
      /// Provides access to the command manager, which must be owned by the parent application
      /// </summary>
      ILGGMCommandManager CommandManager { get; set; }

      /// <summary>
      /// Reference to the command 'Control Point Settings'
      /// </summary>
      ILGGMCommand ControlPointSettingsCmd { get; set; }

      /// <summary>
      /// Reference to the 'TogglePointSymbols' command
      /// </summary>
      ILGGMCommand TogglePointSymbols { get; set; }

      /// <summary>
      /// Reference to the 'TogglePointLabels' command
      /// </summary>
      ILGGMCommand TogglePointLabels { get; set; }

      /// <summary>
      /// Provides the terrain model access to the GCP panel. The terrain model must be provided by the parent.
      /// </summary>
      ITerrainModel TerrainModel { get; set; }

      /// <summary>
      /// Gives the interface to the settings object
      /// </summary>
      IGcpSettings Settings { get; set; }

      /// <summary>
      /// Gives the interface to the Rendering settings object
      /// </summary>
      IGcpRenderingSettings RenderingSettings { get; set; }
   }
}
