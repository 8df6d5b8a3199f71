using System;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// A viewport's node under its manager's node; its children are the viewport's layers. The
	/// panel switches its image between 5 (unselected), 10 (active) and 11 (selected).
	/// </summary>
	public class ViewPortTreeNode : TreeNode
	{
		private IViewPort m_ViewPort;

		/// <summary>
		/// Adds the node under the manager's node and expands it so that the viewport shows.
		/// </summary>
		public ViewPortTreeNode(ViewPortManagerTreeNode parent, IViewPort vp)
		{
			m_ViewPort = vp;
			Tag = vp;
			Text = String.Format(ViewPlexResources.MenuItem_Window_View, vp.InstanceNumber + 1);
			ImageIndex = 5;
			SelectedImageIndex = 5;
			parent.Nodes.Add(this);
			parent.Expand();
		}

		public IViewPort ViewPort
		{
			get
			{
				return m_ViewPort;
			}
		}
	}
}
