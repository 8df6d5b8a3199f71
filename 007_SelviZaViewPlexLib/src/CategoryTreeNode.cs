/*
 * Represents a category grouping in the asset tree: it stores only the category Guid and reports
 * that it can be neither dragged nor hidden.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelviZa.ViewPlexLib
{
    [ClassInterface(ClassInterfaceType.None)]
    internal class CategoryTreeNode : TreeNode, IAssetTreeViewNode
    {
        Guid m_Cat;

        #region IAssetTreeViewNode Members

        public bool AllowDragDrop
        {
            get { return false; }
        }

        public bool AllowHideShow
        {
            get { return false; }
        }

        public CategoryTreeNode(Guid cat)
        {
            m_Cat = cat;
        }

        public Guid Category
        {
            get { return m_Cat; }
        }
        #endregion
    }
}
