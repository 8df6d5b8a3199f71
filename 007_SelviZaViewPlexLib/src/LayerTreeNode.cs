using System;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// A layer's node under its viewport's node. Its Tag is the asset the layer draws, by which
	/// the panel finds the node again when the layer is removed. Image 24 marks a shown layer and
	/// 25 a hidden one. An image pair draws in two layers, the left and the right image's, so it
	/// has a node for each, named after the asset and the layer.
	/// </summary>
	public class LayerTreeNode : TreeNode
	{
		private IDvoLayer m_Layer;
		private IAssetInfo m_Asset;
		private ViewPortTreeNode m_Parent;

		public LayerTreeNode(ViewPortTreeNode parent, IDvoLayer layer, IAssetInfo ai)
		{
			m_Parent = parent;
			m_Layer = layer;
			m_Asset = ai;
			Tag = ai;
			Text = String.IsNullOrEmpty(ai.GUIString) ? ai.DisplayString : ai.GUIString;
			if (layer != null && !String.IsNullOrEmpty(layer.Name) && layer.Name != Text)
			{
				Text += " (" + layer.Name + ")";
			}
			parent.Nodes.Add(this);
			parent.Expand();
			ShowVisibility(LayerVisible);
		}

		public IDvoLayer Layer
		{
			get
			{
				return m_Layer;
			}
		}

		public IAssetInfo Asset
		{
			get
			{
				return m_Asset;
			}
		}

		/// <summary>
		/// Whether the viewport shows the layer. Setting it shows or hides the layer in the
		/// viewport; the viewport's shown or hidden event sets it again, which then finds it
		/// already so and only updates the node.
		/// </summary>
		public bool LayerVisible
		{
			get
			{
				return m_Parent.ViewPort.IsLayerVisible(m_Layer);
			}
			set
			{
				if (m_Parent.ViewPort.IsLayerVisible(m_Layer) != value)
				{
					m_Parent.ViewPort.SetLayerVisible(m_Layer, value);
				}
				ShowVisibility(value);
			}
		}

		private void ShowVisibility(bool visible)
		{
			ImageIndex = visible ? 24 : 25;
			SelectedImageIndex = ImageIndex;
			ToolTipText = visible ? ViewPlexResources.ViewPortListViewPanel_LayerVisible : String.Empty;
		}
	}
}
