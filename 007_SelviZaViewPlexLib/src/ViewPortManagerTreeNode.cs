using System;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// A viewport manager's node in the View Manager panel's tree: a top-level node whose Tag is
	/// the manager and whose children are its viewports.
	/// </summary>
	public class ViewPortManagerTreeNode : TreeNode
	{
		/// <summary>
		/// Adds the node to the end of the tree's top level. Managers are shown 1-based, as in
		/// their window captions.
		/// </summary>
		public ViewPortManagerTreeNode(TreeView tv, IViewPortManager mgr)
		{
			Tag = mgr;
			Text = ViewPlexResources.ViewPortManagerTreeNode_Text + " " + (mgr.InstanceNumber + 1);
			ImageIndex = 4;
			SelectedImageIndex = 4;
			tv.Nodes.Add(this);
		}

		public IViewPortManager ViewPortManager
		{
			get
			{
				return Tag as IViewPortManager;
			}
		}
	}
}
