using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public partial class AssetListViewPanel
	{
		/// <summary>
		/// Shows the new project's tree, with an icon for each of its asset categories, and
		/// follows the assets that the project adds and removes from now on.
		/// </summary>
		protected void AssetListViewPanel_LoadProject(object sender, IProject2 pj)
		{
			m_Project = pj;
			IAssetEvents_Event events = pj as IAssetEvents_Event;
			if (events != null)
			{
				events.add_SubAssetAdded(new IAssetEvents_SubAssetAddedEventHandler(this.AssetListViewPanel_AssetAdded));
				events.add_SubAssetRemoved(new IAssetEvents_SubAssetRemovedEventHandler(this.AssetListViewPanel_AssetRemoved));
			}
			ReInitializeImageList();
			UpdateTree();
		}

		/// <summary>
		/// Stops following the project and empties the tree.
		/// </summary>
		protected void AssetListViewPanel_UnloadProject(object sender, IProject2 pj)
		{
			IAssetEvents_Event events = pj as IAssetEvents_Event;
			if (events != null)
			{
				events.remove_SubAssetAdded(new IAssetEvents_SubAssetAddedEventHandler(this.AssetListViewPanel_AssetAdded));
				events.remove_SubAssetRemoved(new IAssetEvents_SubAssetRemovedEventHandler(this.AssetListViewPanel_AssetRemoved));
			}
			AssetTreeView.Nodes.Clear();
			m_AlreadyAddedCats.Clear();
			m_Project = null;
		}
	}
}
