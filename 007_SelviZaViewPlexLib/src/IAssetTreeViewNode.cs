using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Both flags are read-only here. Each node decides its own drag and hide permissions, and the
	/// tree only shows or disables the matching buttons. The GUID fixes the interface's COM
	/// identity.
	/// </summary>
	[GuidAttribute("2221E373-B482-4802-B8F6-6443C7790380")]
	public interface IAssetTreeViewNode
	{
        /// <summary>
        /// If TRUE the AssetTreeView will show the 
        /// dragged object on possible target panels.
        /// If FALSE the drag-button for this item will be disabled.
        /// </summary>
		bool AllowDragDrop{get;}
        /// <summary>
        /// If TRUE the AssetTreeView will show the
        /// hide-button for this item.
        /// If FALSE the hide-button for this item will be disabled.
        /// </summary>
        bool AllowHideShow { get; }
	}
}
