/*
 * Wraps an asset as a Windows Forms tree node, taking its label from the asset's display string
 * and recording the category it was filed under. The drag-drop and hide/show flags start as true
 * and change only when the asset also exposes display properties. Tooltips are turned off when the
 * asset is an image pair reference.
 */
using System;
using SELECTEDFEATURES = System.IntPtr;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using HRESULT = System.UInt32;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// Tree node class that supports project user control
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal class AssetTreeNode : TreeNode, IAssetTreeViewNode
    {
        private IAssetInfo m_asset;
        private Guid m_Category;
        /// <summary>
        /// Stays true unless the constructor reads a value from the asset's display properties; the
        /// setter can change it later, while hide/show has no setter.
        /// </summary>
        private Boolean m_AllowDragDrop = true;
        private Boolean m_AllowHideShow = true;
        private ViewPort.LayerType m_LayerType;
        private bool m_AllowTooltip;

        public bool AllowDragDrop
        {
            get { return m_AllowDragDrop; }
            set { m_AllowDragDrop = value; }
        }

        public bool AllowHideShow
        {
            get { return m_AllowHideShow; }
        }

        public IAssetInfo Asset
        {
            get { return m_asset; }
        }

        public Guid Category
        {
            get { return m_Category; }
        }

        public ViewPort.LayerType LayerType
        {
            get { return m_LayerType; }
            set { m_LayerType = value; }
        }

        public bool AllowTooltip
        {
            get { return m_AllowTooltip; }
            set { m_AllowTooltip = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetTreeNode"/> class.
        /// </summary>
        /// <param name="ai">The asset that will shown in this node.</param>
        /// <param name="cat">The category of the asset.</param>
        public AssetTreeNode(IAssetInfo ai, Guid cat)
        {
            // The as cast yields null when the asset lacks display properties, so both flags keep
            // their true defaults.
            IAssetDisplayProperties AssetDispProps = ai as IAssetDisplayProperties;

            if(AssetDispProps != null)
            {
                m_AllowDragDrop = AssetDispProps.AllowDragDrop;
                m_AllowHideShow = AssetDispProps.AllowHideShow;
            }

            m_asset = ai;
            m_Category = cat;
            // ai must not be null: the cast above tolerates null, but this read throws
            // NullReferenceException.
            Text = ai.DisplayString;
            if (m_asset is IImagePairRef)
            {
                AllowTooltip = false;    // disable tooltip for image pair reference
            }
            else
            {
                AllowTooltip = true;
            }
        }
    }
}
