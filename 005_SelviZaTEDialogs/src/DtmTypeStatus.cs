/*
 * Shows in a status bar panel, by icon and tooltip, whether the loaded terrain model is gridded or
 * TIN, and a blank icon when none is loaded. The constructor loads the grid and TIN icons from
 * files under the directory that RegUtils.TALMETRAHome returns, and builds the blank icon. Setting
 * IsGridded swaps in the matching icon and tooltip, and UnloadDtm restores the blank one. The
 * ViewPlex value is only stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using SelviZa.TerrainEditorSettings;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
    //	============================================================
    /// <summary>
    /// Summary description for DtmTypeStatus.
    /// </summary>
    [Guid("EBC2B50F-B883-43ff-8E8A-F56927F456C1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DtmTypeStatus : StatusBarPanel, IDtmTypeStatus
    {
        public DtmTypeStatus()
        {
            m_GridIcon = new Icon(Utils.RegUtils.TALMETRAHome() + "icons\\TEDialogs\\Grid.ico");
            m_TinIcon = new Icon(Utils.RegUtils.TALMETRAHome() + "icons\\TEDialogs\\Tin.ico");

            // The blank icon starts as a copy of the grid icon's bitmap, so it has the same pixel
            // size.
            Bitmap btemp = m_GridIcon.ToBitmap();
            for(int i=0;i<btemp.Width;i++)
            {
                for(int j=0;j<btemp.Height;j++)
                {
                    // An alpha of 0 makes every pixel fully transparent.
                    btemp.SetPixel(i,j,Color.FromArgb(0,255,255,255));
                }
            }
            m_EmptyIcon = Icon.FromHandle(btemp.GetHicon());
            this.Icon = m_EmptyIcon;

            this.AutoSize = StatusBarPanelAutoSize.Contents;
        }

        #region IDtmTypeStatus メンバ

        public bool IsGridded
        {
           get
            {
                return m_IsGridded;
            }
            set
            {
                m_IsGridded = value;
                // This reads back through the getter, which returns the value just stored.
                if(IsGridded)
                {
                    Icon = m_GridIcon;
                    ToolTipText = TerrainEditorDialogsResources.DTM_Gridded;
                }
                else
                {
                    Icon = m_TinIcon;
                    ToolTipText = TerrainEditorDialogsResources.DTM_TIN;
                }
            }
        }

        /// <summary>
        /// m_IsGridded is left unchanged, so IsGridded still reports its last value after
        /// unloading.
        /// </summary>
        public void UnloadDtm()
        {
            Icon = m_EmptyIcon;
            ToolTipText = TerrainEditorDialogsResources.DTM_Unload;
            
        }
        #endregion

        #region ICommonPanel メンバ

        public IViewPlex ViewPlex
        {
            get
            {
                return m_VPlex;
            }
            set
            {
                m_VPlex = value;
            }
        }

        #endregion


        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Icon m_GridIcon;
        private Icon m_TinIcon;
        private Icon m_EmptyIcon;
        private bool m_IsGridded; 
        private IViewPlex m_VPlex;
    }
}
