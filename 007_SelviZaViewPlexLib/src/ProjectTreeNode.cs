using System;
using SELECTEDFEATURES = System.IntPtr;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using SelviZa.TALMETRA.Interop;
using HRESULT = System.UInt32;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Tree node class that supports project user control
	/// </summary>
	[ClassInterface( ClassInterfaceType.None )]
	internal class ProjectTreeNode : TreeNode, IAssetTreeViewNode
	{
		public bool AllowDragDrop
		{
			get { return false; }
		}

		public bool AllowHideShow
		{
			get { return false; }
		}

        IProject2 m_Project;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectTreeNode"/> class.
		/// </summary>
		/// <param name="pj">The project that will be used for the root node.</param>
        public ProjectTreeNode(IProject2 pj)
		{
            // With a null project the node is left empty: no text, no tag, no project, and it is
            // not expanded.
            if (pj == null) { return; }

            m_Project = pj;

            // DisplayString is read through IAssetInfo, so the project object must also implement
            // that interface.
            IAssetInfo ai = pj as IAssetInfo;
            String displayString = ai.DisplayString;

            // Any display string that Path.GetFullPath accepts becomes absolute. The node shows
            // only the file name and keeps the full path in Tag. For example, "data\a.prj" shows
            // "a.prj".
            try
            {
                displayString = Path.GetFullPath(displayString);
                Text = Path.GetFileName(displayString);
                Tag = displayString;
            }
            catch (Exception e) when (e is ArgumentException || e is NotSupportedException || e is PathTooLongException)
            {
                // GetFullPath rejected the string, for example an empty one, one with a colon that
                // does not follow a drive letter, or one too long, so the raw text is shown and Tag
                // stays null.
                Text = displayString;
            }

            // The project root starts expanded.
            Expand();
		}
	}
}
