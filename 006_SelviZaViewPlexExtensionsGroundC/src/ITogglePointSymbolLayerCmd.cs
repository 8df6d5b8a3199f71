using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel           
{
   /// <summary>
   /// Interface for commands which are part of the GCP Panel
   /// </summary>
   [Guid("DC7B77C0-9B2D-45d9-A615-18D017968521")]
   public interface ITogglePointSymbolLayerCmd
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
