using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
    /// <summary>
    /// Pages are added through AddSettingsTabPage on IViewPlex3.
    /// </summary>
    public interface IViewPlexSettingsTabPage
    {
        Control Control { get; }
        string Title { get; }
        Image TabImage { get; }
        bool HasHelpButton { get; }
        bool HasApplyButton { get; }
        bool IsDirty { get; }
        //called after the object is added to the container
        void OnLoad();
        void Closing(ref bool cancel);
        void OK();
        void Apply();
        void Cancel();
        void Help();
        void Selecting(ref bool cancel);
        void Selected();
        void Deselecting(ref bool cancel);
        void Deselected();
    }

    /// <summary>
    /// This enum carries no GUID, unlike ImageLoadPref.
    /// </summary>
    public enum AngularUnitPref { DMS, DecimalDegrees, Radians };

    public interface ISettingsContainerDlg
    {
        int AddTabPage(IViewPlexSettingsTabPage page);
        int InsertTabPage(int pos, IViewPlexSettingsTabPage page);
        bool SelectTabPage(int index);
        int NumTabPages { get; }
        IViewPlexSettingsTabPage GetTabPage(int index);
    }//ISettingsContainerDlg

    /// <summary>
    /// The values are implicit (0 to 4). Inserting or reordering members shifts every later value
    /// seen by callers.
    /// </summary>
    [GuidAttribute("A226CC18-8E87-48b7-BECE-36B5F56A1622")]
    public enum ImageLoadPref
    {
        LoadDefaultAlways,
        LoadCurrentAlways,
        LoadCurrentIfInOverlap,
        LoadCurrentIfInLR,
        // The ground control point panel's mode: images are loaded as documents that the
        // project does not track.
        NoImportDocumentTracking
    };

    //end SettingsDlg interface defs
}
