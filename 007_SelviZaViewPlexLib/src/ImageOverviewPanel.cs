/*
 * Draws the footprint polygons of a project's oriented images in a zoomable, pannable panel and
 * tints the image picked in the asset tree, or the left and right images of a picked pair or of
 * the active viewport. InitializeImageFootprints walks each supported category once and, through
 * the recursive SyncToAsset, collects visible oriented images into m_Images. UpdateImageListExtent
 * then bounds all footprint vertices, and painting does nothing until that extent is valid. Paint
 * maps world coordinates to the panel from the extent, m_ZoomScale and the pan offsets; the mouse
 * handlers and the fit button change these values and then force a repaint.
 */
using System ;
using System.Collections ;
using System.ComponentModel ;
using System.Drawing ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using System.Runtime.InteropServices.ComTypes ;
using System.Windows.Forms ;

using Crownwood.Magic.Collections ;

using OBRALIA.Win32 ;
using SelviZa.TALMETRA.Interop ;
using SelviZa.Utils ;
using SelviZa.Forms.Controls ;

namespace SelviZa.ViewPlexLib
{
	[ ClassInterface ( ClassInterfaceType.None ) ]
	public partial class ImageOverviewPanel : UserControl
	{
		private enum EMouseMode { None=0, ZoomIn=1, ZoomOut, Pan };
		private ArrayList			m_Images = new ArrayList ( );
		private Extent				m_Extent = new Extent ( );
		private ViewPlex			m_Parent = null ;
		private IProject2			m_Project = null ;
		private GuidCollection		m_AlreadyAddedCats = new GuidCollection ( ) ;
		private TreeNode			m_CurrentNode = null ;
		private ViewPort			m_CurrentViewPort = null ;

		/// <summary>
		/// Multiplies the fit-to-window scale computed in Paint; 1.0 shows the whole extent.
		/// </summary>
		private double				m_ZoomScale = 1.0 ;
		private System.Drawing.PointF	m_MouseDownPosition = new System.Drawing.PointF ( ) ;
		/// <summary>
		/// Pan offset at the moment the button went down; dragging adds the mouse delta to this
		/// value, not to the current offset, so move events do not accumulate.
		/// </summary>
		private System.Drawing.PointF	m_MouseDownPanOffset = new System.Drawing.PointF ( ) ;

		private EMouseMode			m_MouseMode = EMouseMode.None ;
		private Cursor				m_CursorBackup = null ;
		private Cursor				m_ZoomInCursor = null;
		private Cursor				m_ZoomOutCursor = null;
		private Cursor				m_PanCursor = null;
		/// <summary>
		/// Pan offsets in panel pixels, applied after zoom, so they are rescaled whenever
		/// m_ZoomScale changes.
		/// </summary>
		private double				m_PanOffsetX = 0.0 ;
		private double				m_PanOffsetY = 0.0 ;
		private bool				m_bMouseDown = false ;
		/// <summary>
		/// Image IDs to highlight, where -1 means none; Paint checks the selected ID first, then
		/// left, then right.
		/// </summary>
		long						m_currentLeftID = -1;
		long						m_currentRightID = -1;
		long						m_currentSelectedID = -1;

		#region Constructors / Destructors

		public ImageOverviewPanel ( ViewPlex parent )
		{
			m_Parent = parent ;
			InitializeComponent ( ) ;

			m_Parent.ProjectLoaded += new ViewPlex.ProjectLoadedEventHandler ( m_Parent_ProjectLoaded ) ;
			m_Parent.ProjectUnloaded += new ViewPlex.ProjectLoadedEventHandler ( m_Parent_ProjectUnloaded ) ;
			m_Parent.AssetListViewPanel.TreeView.AfterSelect += new TreeViewEventHandler ( TreeView_AfterSelect ) ;
			m_Parent.ActiveViewPortChanged += new ViewPlex.ViewPortActionHandler ( m_Parent_ActiveViewPortChanged ) ;
			// If a cursor fails to load, the exception is swallowed and that cursor field stays
			// null, along with every field loaded after it.
			try
			{
				m_ZoomInCursor = SelviZa.Utils.LGGMCursorUtils.LoadCursor("ZoomIn.cur");
				m_ZoomOutCursor = SelviZa.Utils.LGGMCursorUtils.LoadCursor ( "ZoomOut.cur" ) ;
				m_PanCursor = SelviZa.Utils.LGGMCursorUtils.LoadCursor ( "Pan.cur" ) ;

			}
			catch
			{
			}
		}

	   	/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows / ProjectLoader Events

		private RadioButton radioButtonZoomIn;
		private ImageList imageListIcons;
		private RadioButton radioButtonZoomOut;
		private RadioButton radioButtonPan;
		private TextBox textBox1;
		private Button buttonFitToWindow;
		private HelpButton buttonHelp ;
		private SelviZa.Forms.Controls.DoubleBufferPanel panelMap;
		private IContainer components;

		private void m_Parent_ActiveViewPortChanged(object sender, IViewPort vp)
		{
			// All three highlights are cleared first, so a null viewport or one without images
			// leaves nothing tinted, and the tree selection's highlight is dropped as well.
			m_currentSelectedID = -1;
			m_currentLeftID = -1;
			m_currentRightID = -1;
			if ( vp != null )
			{
				if ( vp.LeftOrientedImage != null )
					m_currentLeftID = vp.LeftOrientedImage.ID;
				if ( vp.RightOrientedImage != null )
					m_currentRightID = vp.RightOrientedImage.ID ;
			}
			this.Refresh();
		}

		private void TreeView_AfterSelect ( object sender, TreeViewEventArgs e )
		{
			IOrientedImageRef oiRef;
			IImagePairRef2 pairRef;

			m_currentSelectedID = -1;
			m_currentLeftID = -1;
			m_currentRightID = -1;

			// A single-image node sets only the selected ID, a pair node only left and right, and
			// any other node clears every highlight.
			AssetTreeNode node = e.Node as AssetTreeNode;
			if (node != null)
			{
				oiRef = node.Asset as IOrientedImageRef;
				pairRef = node.Asset as IImagePairRef2;

				if (oiRef != null)
					m_currentSelectedID = oiRef.ID;
				else if (pairRef != null)
				{
					if (pairRef.LeftOIRef != null)
						m_currentLeftID = pairRef.LeftOIRef.ID;
					if (pairRef.RightOIRef != null)
						m_currentRightID = pairRef.RightOIRef.ID;
				}
			}
			this.Refresh();
		}


		private void m_Parent_ProjectUnloaded ( object sender, IProject2 pj )
		{
			// With the extent cleared, IsValid is false, so the repaint draws nothing over the
			// background.
			m_Project = null ;
			m_Images.Clear ( ) ;
			m_Extent.Clear ( ) ;
			this.Refresh ( ) ;
		}
		protected void AssetListViewPanel_AssetAdded(IAssetInfo parent, IAssetInfo new_chld, IEnumGUID cats)
		{
		}


		protected void AssetListViewPanel_AssetRemoved(IAssetInfo parent, IAssetInfo disgraced_chld, bool marked_for_death)
		{
		}

		#endregion

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageOverviewPanel));
			this.radioButtonZoomIn = new System.Windows.Forms.RadioButton();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.radioButtonZoomOut = new System.Windows.Forms.RadioButton();
			this.radioButtonPan = new System.Windows.Forms.RadioButton();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.buttonFitToWindow = new System.Windows.Forms.Button();
			this.panelMap = new SelviZa.Forms.Controls.DoubleBufferPanel();
			this.buttonHelp = new SelviZa.Forms.Controls.HelpButton();
			this.SuspendLayout();
			// 
			// radioButtonZoomIn
			// 
			resources.ApplyResources(this.radioButtonZoomIn, "radioButtonZoomIn");
			this.radioButtonZoomIn.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonZoomIn.ImageList = this.imageListIcons;
			this.radioButtonZoomIn.Name = "radioButtonZoomIn";
			this.radioButtonZoomIn.TabStop = true;
			this.radioButtonZoomIn.UseVisualStyleBackColor = true;
			this.radioButtonZoomIn.CheckedChanged += new System.EventHandler(this.CursorModeChanged);
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListIcons.Images.SetKeyName(0, "ZoomIn.bmp");
			this.imageListIcons.Images.SetKeyName(1, "ZoomOut.bmp");
			this.imageListIcons.Images.SetKeyName(2, "Pan.bmp");
			this.imageListIcons.Images.SetKeyName(3, "ZoomInByTwo.bmp");
			this.imageListIcons.Images.SetKeyName(4, "ZoomOutByTwo.bmp");
			this.imageListIcons.Images.SetKeyName(5, "ZoomReset.bmp");
			this.imageListIcons.Images.SetKeyName(6, "FitToWindow.bmp");
			this.imageListIcons.Images.SetKeyName(7, "Help.ico");
			this.imageListIcons.Images.SetKeyName(8, "Help3.ico");
			this.imageListIcons.Images.SetKeyName(9, "Customize.ico");
			// 
			// radioButtonZoomOut
			// 
			resources.ApplyResources(this.radioButtonZoomOut, "radioButtonZoomOut");
			this.radioButtonZoomOut.ImageList = this.imageListIcons;
			this.radioButtonZoomOut.Name = "radioButtonZoomOut";
			this.radioButtonZoomOut.TabStop = true;
			this.radioButtonZoomOut.UseVisualStyleBackColor = true;
			this.radioButtonZoomOut.CheckedChanged += new System.EventHandler(this.CursorModeChanged);
			// 
			// radioButtonPan
			// 
			resources.ApplyResources(this.radioButtonPan, "radioButtonPan");
			this.radioButtonPan.ImageList = this.imageListIcons;
			this.radioButtonPan.Name = "radioButtonPan";
			this.radioButtonPan.TabStop = true;
			this.radioButtonPan.UseVisualStyleBackColor = true;
			this.radioButtonPan.CheckedChanged += new System.EventHandler(this.CursorModeChanged);
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// buttonFitToWindow
			// 
			resources.ApplyResources(this.buttonFitToWindow, "buttonFitToWindow");
			this.buttonFitToWindow.ImageList = this.imageListIcons;
			this.buttonFitToWindow.Name = "buttonFitToWindow";
			this.buttonFitToWindow.UseVisualStyleBackColor = true;
			this.buttonFitToWindow.Click += new System.EventHandler(this.buttonFitToWindow_Click);
			// 
			// panelMap
			// 
			resources.ApplyResources(this.panelMap, "panelMap");
			this.panelMap.BackColor = System.Drawing.Color.White;
			this.panelMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMap.Name = "panelMap";
			this.panelMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMap_Paint);
			this.panelMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseMove);
			this.panelMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseDown);
			this.panelMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseUp);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.HelpFile = "overviewpanel.html" ;
			this.buttonHelp.HelpFolder = "viewplex" ;
			this.buttonHelp.ImageList = this.imageListIcons ;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			// 
			// ImageOverviewPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonFitToWindow);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.radioButtonPan);
			this.Controls.Add(this.radioButtonZoomOut);
			this.Controls.Add(this.radioButtonZoomIn);
			this.Controls.Add(this.panelMap);
			this.DoubleBuffered = true;
			this.Name = "ImageOverviewPanel";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private void InitializeImageFootprints ( )
		{
			m_Images.Clear ( ) ;
			m_AlreadyAddedCats.Clear ( ) ;
			if ( m_Project == null )
				return ;
			// Enumeration runs inside the activator's using scope, which is disposed when the loop
			// ends or throws.
			using ( new TALMETRAContextActivator ( ) ) 
			{
				IEnumGUID cats = m_Project.SupportedCategories ;
				while ( true )
				{
					Guid cat ;
					uint ucnt ;
					// Categories are fetched one at a time until Next reports fewer than one item.
					cats.Next ( 1, out cat, out ucnt ) ;
					if ( ucnt != 1 )
						break ;
					// A category that the enumerator lists twice is walked only once.
					if ( !m_AlreadyAddedCats.Contains ( cat ) )
					{
						m_AlreadyAddedCats.Add ( cat ) ;
						UCOMIEnumMoniker	icon = m_Project.get_MembersByCategory ( cat ) as UCOMIEnumMoniker ;
						if ( icon != null )
						{
							int				nFetched ;
							UCOMIMoniker[]	moniker = new UCOMIMoniker[1] ;
							// Next returns 0 while it fetched a moniker, so the loop ends at the
							// end of the list.
							while ( icon.Next ( 1, moniker, out nFetched ) == 0 )
							{
								IAssetInfo	ai = moniker[0] as IAssetInfo ;
								SyncToAsset ( ai, cat ) ;
							}
						}
					}
				}
			}
		}
 
		private void SyncToAsset ( IAssetInfo ai, Guid cat )
		{
			IAssetDisplayProperties disp_props = ai as IAssetDisplayProperties ;
			// Assets without display properties count as visible; hidden ones are skipped, but
			// their children are still visited below.
			if ( disp_props == null || ( disp_props != null && disp_props.VisibleInProject ) )
			{
				if ( ai is IOrientedImageRef )
					m_Images.Add ( ai ) ;
			}		
			// The recursion covers the whole child tree whatever the parent's type, so oriented
			// images nested under other assets are found.
			for ( int i = 0 ; i != ai.Count ; ++i )
			{
				this.SyncToAsset ( ai [ i ] , cat ) ;
			}
		}

		private void UpdateImageListExtent()
		{
			// Rebuilt from scratch, so images no longer in m_Images stop widening the bounds.
			m_Extent.Clear ( ) ;
			foreach ( IAssetInfo ai in m_Images )
			{
				IOrientedImageRef oi = ai as IOrientedImageRef ;
				if ( oi != null )
				{
					IPolygon2D 		foot = oi.Footprint ;
					if ( foot != null )
					{
						int			count = foot.Count ; 
						for ( int i = 0 ; i != count ; ++i )
						{
							double	x, y ;
							foot.QueryXY ( i, out x, out y ) ;
							m_Extent.UpdateWithPoint ( x, y ) ;
						}
					}
				}
			}
		}


		private void panelMap_Paint(object sender, PaintEventArgs e)
		{
			if (!m_Extent.IsValid)
				return ;

			textBox1.Text = string.Format ( "{0} @ {1} / {2}", Math.Round(m_ZoomScale,2), Math.Round(m_PanOffsetX,2), Math.Round(m_PanOffsetY, 2) );
			Graphics g = e.Graphics ;
			double x_center, y_center ;
			m_Extent.GetCenter ( out x_center, out y_center ) ;
			double w = panelMap.Width ;
			double h = panelMap.Height ;
			// Fit scale with a 10% margin, limited by the tighter axis: a 400 by 300 panel and a
			// 1000 by 500 extent give 0.36 and 0.54, so zf is 0.36 and the extent spans 360
			// pixels.
			float zfx = (float) (0.9 * w / m_Extent.Width) ;
			float zfy = (float) (0.9 * h / m_Extent.Height) ;
			float zf ;
			if ( zfx < zfy )
				zf = zfx ;
			else
				zf = zfy ;
			// Each call prepends its transform, so points pass through these steps in reverse
			// order: move the extent center to the origin, scale by zf with y flipped so larger y
			// draws higher, apply the zoom, add the pan offset, then move to the panel center.
			g.TranslateTransform ( (float)w/2.0f, (float) h/2.0f ) ;
			g.TranslateTransform ( (float) m_PanOffsetX, (float) m_PanOffsetY ) ;
			g.ScaleTransform ( (float) m_ZoomScale, (float) m_ZoomScale ) ;
			g.ScaleTransform ( zf, -zf ) ;
			g.TranslateTransform ( (float)-x_center, (float)-y_center ) ;
			// The pen and brushes are created for each paint and disposed at the end.
			Pen			pen = new Pen ( Color.Black, 1.0f ) ;
			// Unhighlighted footprints are an almost transparent grey; yellow, red and cyan mark
			// the selected, left and right images.
			Brush		bg_restColor = new SolidBrush ( Color.FromArgb ( 8, 128, 128, 128) ) ;
			Brush		bg_rescueColor = new SolidBrush ( Color.FromArgb ( 92, 255, 255, 0) ) ;
			Brush		bg_leftColor = new SolidBrush ( Color.FromArgb ( 92, 255, 0, 0) ) ;
			Brush		bg_rightColor = new SolidBrush ( Color.FromArgb ( 92, 0, 255, 255) ) ;

			foreach ( IAssetInfo ai in m_Images )
			{
				pen.Color = Color.Black;
				IOrientedImageRef orImage = ai as IOrientedImageRef ;
				if (orImage != null)
				{
					// If left and right share an ID, the left check wins and the footprint is
					// drawn red.
					if (m_currentSelectedID == orImage.ID)
					{
						DrawSingleFrame(g, pen, bg_rescueColor, orImage );
					}
					else if (m_currentLeftID == orImage.ID)
					{
						DrawSingleFrame(g, pen, bg_leftColor, orImage );
					}
					else if (m_currentRightID == orImage.ID)
					{
						DrawSingleFrame(g, pen, bg_rightColor, orImage ) ;
					}
					else
					{
						DrawSingleFrame(g, pen, bg_restColor, orImage );
					}
				}
			};
			bg_rightColor.Dispose();
			bg_leftColor.Dispose();
			bg_rescueColor.Dispose();
			bg_restColor.Dispose();
			pen.Dispose();
		}

		private void DrawSingleFrame(Graphics g, Pen pen, Brush brush, IOrientedImageRef oir)
		{
			if (g == null || oir == null)
				return;
			IPolygon2D spanning = oir.Footprint;
			// Footprints with fewer than four vertices are not drawn.
			if (spanning != null && spanning.Count >= 4 )
			{
				int count = spanning.Count;
				PointF[] spanned = new PointF[count];
				double accu_x = 0.0;
				double accu_y = 0.0;
				double x, y;
				for (int i = 0; i < count;++i)
				{
					spanning.QueryXY(i, out x, out y);
					spanned[i].X = (float)x;
					spanned[i].Y = (float)y;
					accu_x += x;
					accu_y += y;
				}
				accu_x /= count;
				accu_y /= count;
				// The fill comes before the outline, so the outline stays visible on top of the
				// tint.
				if (brush != null)
					g.FillPolygon(brush, spanned);

				if (pen != null)
					g.DrawPolygon(pen, spanned);
			}
		}

		private void CursorModeChanged(object sender, EventArgs e)
		{
			RadioButton btn = sender as RadioButton ;
			if ( btn == null )
				return ;

			// Each radio button also raises CheckedChanged when it loses the check, so the old
			// button only resets its color here.
			if ( !btn.Checked )
			{
				btn.BackColor = SystemColors.Control ;
				return ;
			}

			btn.BackColor = Color.Azure ;

			if ( btn == radioButtonZoomIn )
			{
				m_MouseMode = EMouseMode.ZoomIn ;
				panelMap.Cursor = m_ZoomInCursor ;
			    
			}
			else if ( btn == radioButtonZoomOut )
			{
		        m_MouseMode = EMouseMode.ZoomOut ;
				panelMap.Cursor = m_ZoomOutCursor ;
			}

			else if ( btn == radioButtonPan )
			{
				m_MouseMode = EMouseMode.Pan ;
				panelMap.Cursor = m_PanCursor ;
			}

			else
				return ;

		}

		/// <summary>
		/// Records the press point and the current pan; MouseUp compares against the point to tell
		/// a click from a drag, and MouseMove uses both for panning.
		/// </summary>
		private void panelMap_MouseDown(object sender, MouseEventArgs e)
		{
			m_MouseDownPosition.X = (float) e.X ;
			m_MouseDownPosition.Y = (float) e.Y ;
			m_MouseDownPanOffset.X = (float) m_PanOffsetX ;
			m_MouseDownPanOffset.Y = (float)m_PanOffsetY ;
			m_bMouseDown = true ;
		}

		private void panelMap_MouseUp(object sender, MouseEventArgs e)
		{
			m_bMouseDown = false ;
			// Movement under 3 pixels on both axes counts as a click; longer drags change nothing
			// on release.
			if ( Math.Abs ( e.X - m_MouseDownPosition.X ) < 3.0	&&
				 Math.Abs ( e.Y - m_MouseDownPosition.Y) < 3.0 )
			{
				//click
				if ( m_MouseMode == EMouseMode.ZoomIn )
				{
					// The pan offsets are in pixels after zoom, so they scale with it to keep the
					// same world point at the panel center.
					m_ZoomScale *= 2 ;
					m_PanOffsetX *= 2 ;
					m_PanOffsetY *= 2 ;
				}
				else if ( m_MouseMode == EMouseMode.ZoomOut )
				{
					m_ZoomScale /= 2 ;
					m_PanOffsetX /= 2 ;
					m_PanOffsetY /= 2 ;
				}
				// The clicked point's distance from the center is then subtracted from the pan.
				// After zoom-in this keeps that point under the cursor: with the center at x 200,
				// pan 0 and a click at 300, pan becomes -100 and the point is redrawn at 300. With
				// no zoom step, the shift brings the clicked point to the center.
				double	w = panelMap.Width / 2.0 ;
				double	h = panelMap.Height / 2.0 ;
				w = m_MouseDownPosition.X - w ;
				h = m_MouseDownPosition.Y - h ;
				m_PanOffsetX -= w ;
				m_PanOffsetY -= h ;
				this.Refresh ( ) ;
				return ;
			}
		}

		private void panelMap_MouseMove(object sender, MouseEventArgs e)
		{
			// Only Pan mode drags; the offset becomes the press-time offset plus the total mouse
			// travel.
			if ( m_MouseMode != EMouseMode.Pan )
				return ;
			if ( !m_bMouseDown )
				return ;
			double	cx = e.X - m_MouseDownPosition.X ;
			double	cy = e.Y - m_MouseDownPosition.Y ;
			m_PanOffsetX = m_MouseDownPanOffset.X + cx ;
			m_PanOffsetY = m_MouseDownPanOffset.Y + cy ;
			this.Refresh ( ) ;
		}

		private void buttonFitToWindow_Click(object sender, EventArgs e)
		{
			// Zoom 1 with no pan shows the whole extent, centered, at Paint's fit scale.
			m_PanOffsetX = 0.0 ;
			m_PanOffsetY = 0.0 ;
			m_ZoomScale = 1.0 ;
			this.Refresh ( ) ;
		}
	}
}
