using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel           
{
   /// <summary>
   /// Interface for commands which are part of the GCP Panel
   /// </summary>
   [Guid("6DD3C7F7-A681-4c51-82BE-6BB744DF55CD")]
   public interface ITogglePointLabelLayerCmd
   {
      /// <summary>
      /// Provides the ViewPlex instance for this command
      /// </summary>
      IViewPlex VPlex { get; set; }

      /// <summary>
      /// Sets the settings used for GCP rendering
      /// </summary>
      IGcpRenderingSettings RenderingSettings { get; set; }
   }
}
