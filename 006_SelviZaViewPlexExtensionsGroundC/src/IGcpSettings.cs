using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel                  
{
   /// <summary>
   /// Available fit status filters
   /// </summary>
   public enum GcpDisplayFilter
   {
      /// <summary>
      /// The position of each value matters: DisplayFilter starts as All, the first member, because
      /// the default of an enum is 0.
      /// </summary>
      All,                 // Test against all stereo models in all viewports
      ActiveViewPort,      // Test only for the current valid stereo model (in 3-dimensional viewport only)
      AnyOpenViewPort,     // Test against any valid stereo model
      None,                // Test no valid stereo model
      AllPoints = All      // the panel's spelling of All
   }

   /// <summary>
   /// Stereo fit filter options
   /// </summary>
   public enum GcpStereoFilter
   {
      /// <summary>
      /// LeftOrRight is the first member and so the default for StereoFilter.
      /// </summary>
      LeftOrRight,
      LeftAndRight,
      AnyImage = LeftOrRight  // the panel's spelling of LeftOrRight
   }

   /// <summary>
   /// Interface for the GCP setting using for drawing the GCP symbols and labels
   /// </summary>
   [Guid("277AB1BF-47C6-4825-8541-4A1EDED7B188")]
   public interface IGcpSettings
   {
      bool DisplayControlPoints { get; set; }
      bool DisplayTiePoints { get; set; }
      bool DisplayCheckPoints { get; set; }

      bool DisplayTypeFull { get; set; }
      bool DisplayTypeHorizontal { get; set; }
      bool DisplayTypeVertical { get; set; }
      bool DisplayTypeNone { get; set; }
      
      bool DisplayActivePoints { get; set; }
      bool DisplayInactivePoints { get; set; }
      
      // Should the images be automatically loaded for all of the visible viewports?
      bool AutoLoadImages { get; set; }

      GcpDisplayFilter DisplayFilter { get; set; }
      GcpStereoFilter StereoFilter { get; set; }
   }
   
   /// <summary>
   /// Settings for the GCP panel
   /// </summary>
   [Guid("3E0A685D-1860-47fc-8DC3-ACD38DC0039F")]
   [ClassInterface(ClassInterfaceType.None)]
   public class GcpSettings : IGcpSettings
   {
      // Point type settings
      bool m_bDisplayControlPoints = default(bool);
      /// <summary>
      /// Every point type, sub type and status starts as false, so a new GcpSettings shows no
      /// points until the flags are set.
      /// </summary>
      bool m_bDisplayTiePoints = default(bool);
      bool m_bDisplayCheckPoints = default(bool);

      // Sub type settings
      bool m_bDisplayTypeFull = default(bool);
      bool m_bDisplayTypeHorizontal = default(bool);
      bool m_bDisplayTypeVertical = default(bool);
      bool m_bDisplayTypeNone = default(bool);

      // What statuses to show
      bool m_bDisplayActivePoints = default(bool);
      bool m_bDisplayInactivePoints = default(bool);

      /// <summary>
      /// Image auto loading is off until it is turned on.
      /// </summary>
      bool m_bAutoLoadImages = default(bool);
      

      // Filter for how to decide, if the GCPs are fit, in the single viewpoint
      GcpDisplayFilter m_GcpDisplayFilter = default(GcpDisplayFilter);

      // Filter for when the single viewport is in loaded in the Stereo Mode
      GcpStereoFilter m_gcpStereoFilter = default(GcpStereoFilter);

      /// <summary>
      /// Constructors
      /// </summary>
      public GcpSettings() { }

      #region " Interface IGcpSettings "

      public bool DisplayControlPoints
      {
         get { return m_bDisplayControlPoints; }
         set { m_bDisplayControlPoints = value; }
      }

      public bool DisplayTiePoints
      {
         get { return m_bDisplayTiePoints; }
         set { m_bDisplayTiePoints = value; }
      }

      public bool DisplayCheckPoints
      {
         get { return m_bDisplayCheckPoints; }
         set { m_bDisplayCheckPoints = value; }
      }

      public bool DisplayTypeFull
      {
         get { return m_bDisplayTypeFull; }
         set { m_bDisplayTypeFull = value; }
      }

      public bool DisplayTypeHorizontal
      {
         get { return m_bDisplayTypeHorizontal; }
         set { m_bDisplayTypeHorizontal = value; }
      }

      public bool DisplayTypeVertical
      {
         get { return m_bDisplayTypeVertical; }
         set { m_bDisplayTypeVertical = value; }
      }

      public bool DisplayTypeNone
      {
         get { return m_bDisplayTypeNone; }
         set { m_bDisplayTypeNone = value; }
      }

      public bool DisplayActivePoints
      {
         get { return m_bDisplayActivePoints; }
         set { m_bDisplayActivePoints = value; }
      }

      public bool DisplayInactivePoints
      {
         get { return m_bDisplayInactivePoints; }
         set { m_bDisplayInactivePoints = value; }
      }

      /// <summary>
      /// Automatically load all of the available stereo viewports?
      /// </summary>
      public bool AutoLoadImages
      {
         get { return m_bAutoLoadImages; }
         set { m_bAutoLoadImages = value; }
      }

      /// <summary>
      /// Only enum members should be assigned; the setter takes any numeric value cast to the enum
      /// without checking it.
      /// </summary>
      public GcpDisplayFilter DisplayFilter
      {
         get { return m_GcpDisplayFilter; }
         set { m_GcpDisplayFilter = value; }
      }

      public GcpStereoFilter StereoFilter
      {
         get { return m_gcpStereoFilter; }
         set { m_gcpStereoFilter = value; }
      }

      #endregion
   }
}
