using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

// VPEX library
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel
{
   #region " Baseclass object "


   /// <summary>
   /// Command which toggles the GCP symbol layer
   /// </summary>
   [Guid("C0EAC7DF-6195-4864-89BE-5904553CDA15")]
   public class TogglePointSymbolLayerCmd : GcpBaseCmd, ILGGMCommand, ITogglePointSymbolLayerCmd
   {
      GcpRenderer m_Renderer;
      IGcpRenderingSettings m_RenderingSettings;


      // Reference to the check box which controls this command
      CheckBox m_gui = null;

      // What are the highlight colors?
      Color m_hilight = Color.AliceBlue;


      /// <summary>
      /// Constructor
      /// </summary>
      public TogglePointSymbolLayerCmd() : base() { }

      #region " Overrides "

      /// <summary>
      /// Execute the command
      /// </summary>
      override public void OnClick(string token)
      {
         // Flip the renderer first and copy its new state into the settings, so the settings
         // follow the renderer even if the two were out of step before the click. Both Renderer
         // and RenderingSettings must be set before the first click, or this throws.
         Renderer.ShowSymbolLayer = !Renderer.ShowSymbolLayer;
         RenderingSettings.ShowSymbolLayer = Renderer.ShowSymbolLayer;
         // The display is refreshed before the check box so the view shows the new layer state;
         // Redraw then reads the check state back from the settings, which were just updated.
         VPlex.UpdateDisplay();
         Redraw();
      }

      /// <summary>
      /// Caption of the command
      /// </summary>
      override public string Caption
      {
         get { return ViewPlexExtensionsResources.TogglePointSymbolLayerCmd_Caption; }
      }

      /// <summary>
      /// Name of the command
      /// </summary>
      override public string Name
      {
         get { return "TogglePointSymbolLayer"; }
      }

      //
      // Additional properties
      // 

      /// <summary>
      /// Set/Get the GCP renderer reference
      /// </summary>
      public GcpRenderer Renderer
      {
         get { return m_Renderer; }
         set { m_Renderer = value; }
      }

      /// <summary>
      /// Gets or sets the rendering settings.
      /// </summary>
      /// <value>The rendering settings.</value>
      public IGcpRenderingSettings RenderingSettings
      {
         get { return m_RenderingSettings; }
         // Assigning new settings updates the check box straight away, so it never shows a value
         // from an earlier settings object.
         set { m_RenderingSettings = value; Redraw(); }
      }

      /// <summary>
      /// Highlight color of the UI elements
      /// </summary>
      public System.Drawing.Color HighlightColor
      {
         get { return m_hilight; }
         set { m_hilight = value; Redraw(); }
      }

      /// <summary>
      /// Get/Set the UI element
      /// </summary>
      public object UIElement
      {
         get { return m_gui; }

         set
         {
            // Anything other than a CheckBox, including null, leaves no UI element, and Redraw
            // then does nothing.
            m_gui = value as CheckBox;
            Redraw();
         }
      }

      /// <summary>
      /// Redraw the UI elements
      /// </summary>
      public void Redraw()
      {
         // If the UI element has been set, update it now
         if (m_gui != null && m_RenderingSettings != null)
         {
            // The check state always comes from the settings, never from the renderer, so the box
            // only matches the view while the two agree.
            m_gui.Checked = m_RenderingSettings.ShowSymbolLayer;

            // A checked box gets the highlight colour; an unchecked one goes back to the default
            // control colour.
            m_gui.BackColor = m_gui.Checked ? HighlightColor : SystemColors.Control;
         }
      }

      #endregion
   }


   /// <summary>
   /// Command which toggles the GCP label layer
   /// </summary>
   [Guid("0F5F8412-6D09-47e1-A8E2-5D4FD2C0B3FB")]
   public class TogglePointLabelLayerCmd : GcpBaseCmd, ILGGMCommand, ITogglePointLabelLayerCmd
   {
      GcpRenderer m_Renderer;
      IGcpRenderingSettings m_RenderingSettings;


      // Reference to the check box which controls this command
      CheckBox m_gui = null;

      // What are the highlight colors?
      Color m_hilight = Color.AliceBlue;


      /// <summary>
      /// Constructor
      /// </summary>
      public TogglePointLabelLayerCmd() : base() { }

      #region " Overrides "

      /// <summary>
      /// Execute the command
      /// </summary>
      override public void OnClick(string token)
      {
         // Same order as the symbol command: renderer first, then settings, display, check box.
         // Renderer and RenderingSettings must both be set before the first click.
         Renderer.ShowLabelLayer = !Renderer.ShowLabelLayer;
         RenderingSettings.ShowLabelLayer = Renderer.ShowLabelLayer;
         VPlex.UpdateDisplay();
         Redraw();
      }

      /// <summary>
      /// Caption of the command
      /// </summary>
      override public string Caption
      {
         get { return ViewPlexExtensionsResources.TogglePointLabelLayerCmd_Caption; }
      }

      /// <summary>
      /// Name of the command
      /// </summary>
      override public string Name
      {
         get { return "TogglePointLabelLayer"; }
      }

      //
      // Additional properties
      // 

      /// <summary>
      /// Set/Get the GCP renderer reference
      /// </summary>
      public GcpRenderer Renderer
      {
         get { return m_Renderer; }
         set { m_Renderer = value; }
      }

      /// <summary>
      /// Gets or sets the rendering settings.
      /// </summary>
      /// <value>The rendering settings.</value>
      public IGcpRenderingSettings RenderingSettings
      {
         get { return m_RenderingSettings; }
         // Setting new settings refreshes the check box at once.
         set { m_RenderingSettings = value; Redraw(); }
      }

      /// <summary>
      /// Highlight color of the UI elements
      /// </summary>
      public System.Drawing.Color HighlightColor
      {
         get { return m_hilight; }
         set { m_hilight = value; Redraw(); }
      }

      /// <summary>
      /// Get/Set the UI element
      /// </summary>
      public object UIElement
      {
         get { return m_gui; }

         set
         {
            // A value that is not a CheckBox clears the UI element, and Redraw then skips it.
            m_gui = value as CheckBox;
            Redraw();
         }
      }

      /// <summary>
      /// Redraw the UI elements
      /// </summary>
      public void Redraw()
      {
         // If the UI element has been set, update it now
         if (m_gui != null && m_RenderingSettings != null)
         {
            // The check state mirrors ShowLabelLayer in the settings, not the renderer.
            m_gui.Checked = m_RenderingSettings.ShowLabelLayer;

            m_gui.BackColor = m_gui.Checked ? HighlightColor : SystemColors.Control;
         }
      }

      #endregion
   }


   #endregion
}
