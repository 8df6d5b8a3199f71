/*
 * Shows the loaded project as a tree, with one root project node, category nodes under it and
 * asset nodes beneath those. It also lets the user push an asset into viewports, either by
 * dragging it or through a context menu. UpdateTree rebuilds the tree from the project's
 * categories and members, and SyncToAsset adds an asset and its children recursively.
 * AssetListViewPanel_AssetAdded and AssetListViewPanel_AssetRemoved patch the tree in place. Icons
 * live in one image list: four fixed entries, then an eight-image block for each category whose
 * icon is found, and an asset's image is its block start plus state offsets. ReInitializeImageList
 * must run before the tree is built, as ReUpdateTree does, and nothing is built while m_Project is
 * null.
 */
namespace SelviZa.ViewPlexLib
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using SelviZa.TALMETRA.Interop;


	[ClassInterface(ClassInterfaceType.None)]
	public partial class AssetListViewPanel : System.Windows.Forms.UserControl
	{
		#region Private Data
		/// <summary>
		/// Signature of the two events raised for nodes this panel does not handle itself; the
		/// argument is the node under the menu or the mouse.
		/// </summary>
		public delegate void TreeNodeActionHandler(TreeNode node);

		/// <summary>
		/// Container disposed in Dispose; the designer registers the image lists and the tooltip
		/// with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Owning ViewPlex, which supplies viewports, project tools, preferences and the drop
		/// cursor, plus the sticky, pervasive and one-shot asset lists that SyncToAsset fills.
		/// </summary>
		ViewPlex m_Parent;
		/// <summary>
		/// Project shown in the tree; while it is null, InitializeTree, InitializeImageList and
		/// ReInitializeImageList return at once.
		/// </summary>
		SelviZa.TALMETRA.Interop.IProject2 m_Project;
		/// <summary>
		/// Categories left out of the tree, both in InitializeTree and in
		/// AssetListViewPanel_AssetAdded. The constructor fills it, ResetIgnoreList resets it and
		/// IgnoreCat extends it.
		/// </summary>
		GuidCollection m_IgnoreCats;
		/// <summary>
		/// Categories that already have a node in the current build; UpdateTree clears it first, so
		/// a category the enumerator yields twice still gets one node.
		/// </summary>
		GuidCollection m_AlreadyAddedCats;

		/// <summary>
		/// Tree images: 0 is the project, 1 and 2 are a collapsed and an expanded category, 3 is
		/// the fallback asset icon, and one eight-image block per category icon follows, added by
		/// AddIconsToList.
		/// </summary>
		System.Windows.Forms.ImageList m_IconList;
		/// <summary>
		/// Maps a category Guid to the index of the first image of its block in m_IconList; a
		/// category that is absent falls back to index 3 in ImageIndexForGuid.
		/// </summary>
		Hashtable m_GuidToImageIndex;
		#endregion Private Data
		private System.Windows.Forms.Panel panel4;
		protected System.Windows.Forms.TreeView AssetTreeView;
		private SelviZa.Forms.Controls.HelpButton helpButton1;
		private System.Windows.Forms.ContextMenu TreeViewContextMenu;
		private System.Windows.Forms.ToolTip m_TreeViewToolTip;
		/// <summary>
		/// Seven overlay masks, in the key order set by the designer, each blended over a greyed
		/// category icon to make one state variant.
		/// </summary>
		private System.Windows.Forms.ImageList m_IconMaskList;
		/// <summary>
		/// Maps a category Guid to the text shown on its category node; a category that is absent
		/// shows an empty string.
		/// </summary>
		Hashtable m_CatToGUIName;
		/// <summary>
		/// When true, creating a new category node in AssetListViewPanel_AssetAdded expands the
		/// whole tree under the root.
		/// </summary>
		private bool m_bExpandNodesOnAssetAdded = true;
		public bool ExpandNodesOnAssetAdded
		{
			get
			{
				return m_bExpandNodesOnAssetAdded;
			}
			set
			{
				m_bExpandNodesOnAssetAdded = value;
			}
		}

		/// <summary>
		/// When true, new category nodes made by AssetListViewPanel_AssetAdded go to the top of the
		/// root's children instead of the end.
		/// </summary>
		bool m_bAssetInsertFront;
		public bool AssetInsertFront
		{
			get
			{
				return m_bAssetInsertFront;
			}
			set
			{
				m_bAssetInsertFront = value;
			}
		}
		/// <summary>
		/// InitializeComponent runs first because m_IconList and the context menu must exist before
		/// the rest of the constructor touches them.
		/// </summary>
		public AssetListViewPanel(ViewPlex parent)
		{
			InitializeComponent();
			m_Parent = parent;
			// register our event handler for the various project events

			parent.ProjectUnloaded   += new ViewPlex.ProjectLoadedEventHandler(this.AssetListViewPanel_UnloadProject);
			parent.ProjectLoaded     += new ViewPlex.ProjectLoadedEventHandler(this.AssetListViewPanel_LoadProject);
			// initialize the ignore list
			m_IgnoreCats= new GuidCollection();
			m_AlreadyAddedCats= new GuidCollection();

			// Nodes for these seven categories are never created; ResetIgnoreList later restores
			// only five of them.
			m_IgnoreCats.Add(new Guid("{020C980D-9D83-46a5-BCD7-58BB62437C61}"));  //  AOP_CLASS 
			m_IgnoreCats.Add( new Guid("{56CAF99B-80C2-4def-80D1-ACB1F22D0753}") );  //  Orismos_CLASS 
			m_IgnoreCats.Add( new Guid("{CAE63C46-9C6C-4e81-B39C-F2063F5226F4}") );  //  ApClass_CLASS 
			m_IgnoreCats.Add( new Guid("{F94F7400-2B9B-4f52-B136-6510993860F5}") );  //  .DSM Editor_CLASS 
			m_IgnoreCats.Add( new Guid("{725766FC-512D-4390-938E-2C8C1538A961}") );  //  ACPlanning_CLASS 
			m_IgnoreCats.Add( new Guid("{C40FBEEF-0F82-4335-9DDA-BE312BC24A4D}") );  //  Bundle Results and Bundle Results Report_CLASS 
			m_IgnoreCats.Add( new Guid("{0F729EE2-7C5B-4de6-A09E-918329F5705A}") );  //  TiePntEdit_CLASS 

			// 53 is only the starting capacity; both tables grow as entries are added.
			m_GuidToImageIndex=new Hashtable(53);
			m_CatToGUIName=new Hashtable(53);

			// Hooks Popup so the menu is rebuilt for the selected node each time it opens.
			InitializeContextMenus();

			// Replaces image 0, the project icon, with an icon file under the path from
			// GetLPSHomePath, sized to the list's image size. Any failure, such as a missing file,
			// is swallowed and the designer's image stays.
			try
			{
				SelviZa.LansaVel.RegistryUtils reg = new SelviZa.LansaVel.RegistryUtils();
				string szPath = reg.GetLPSHomePath()+@"Icons\";

				System.Drawing.Icon icon = new System.Drawing.Icon(szPath+"LPS.ico",this.m_IconList.ImageSize);
				this.m_IconList.Images[0]=icon.ToBitmap();
			}
			catch(Exception)
			{}
		}
		/// <summary>
		/// Restores the default ignore list and discards categories added by IgnoreCat. It leaves
		/// out two of the constructor's entries, so those categories, including the one with the
		/// image-load menu in TreeViewContextMenu_Popup, can appear in the tree afterwards.
		/// Existing nodes change at the next UpdateTree.
		/// </summary>
		public void ResetIgnoreList()
		{
			m_IgnoreCats.Clear();
			m_IgnoreCats.Add(new Guid("{020C980D-9D83-46a5-BCD7-58BB62437C61}"));  //  AOP_CLASS 
			m_IgnoreCats.Add(new Guid("{56CAF99B-80C2-4def-80D1-ACB1F22D0753}"));  //  Orismos_CLASS 
			m_IgnoreCats.Add(new Guid("{CAE63C46-9C6C-4e81-B39C-F2063F5226F4}"));  //  ApClass_CLASS 
			m_IgnoreCats.Add(new Guid("{725766FC-512D-4390-938E-2C8C1538A961}"));  //  ACPlanning_CLASS 
			m_IgnoreCats.Add(new Guid("{0F729EE2-7C5B-4de6-A09E-918329F5705A}"));  //  TiePntEdit_CLASS 
		}
		/// <summary>
		/// Existing nodes change only at the next UpdateTree, while AssetListViewPanel_AssetAdded
		/// checks the list immediately.
		/// </summary>
		public void IgnoreCat(Guid g)
		{
			m_IgnoreCats.Add(g);
		}
		/// <summary>
		/// Rebuilds the icons before the tree, so categories new to the project have their blocks
		/// before nodes take indices from m_GuidToImageIndex.
		/// </summary>
		public void ReUpdateTree()
		{
			ReInitializeImageList();
			UpdateTree();
		}
		/// <summary>
		/// Rebuilds the tree with the current icons; clearing the added set lets every category get
		/// a node again.
		/// </summary>
		public void UpdateTree()
		{
			m_AlreadyAddedCats.Clear();
			InitializeTree();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// When true, SyncToAsset shifts each asset's image by its offline, inactive and unsolved
		/// state and blocks dragging of offline assets; a change affects only nodes built
		/// afterwards.
		/// </summary>
		private bool m_bShowAdvancedIcons = true;
		public bool ShowAdvancedIcons
		{
			get
			{
				return m_bShowAdvancedIcons;
			}
			set
			{
				m_bShowAdvancedIcons = value;
			}
		}
		public string HelpFile
		{
			get
			{
				return helpButton1.HelpFile;
			}
			set
			{
				helpButton1.HelpFile = value;
			}
		}
		public string HelpFolder
		{
			get
			{
				return helpButton1.HelpFolder;
			}
			set
			{
				helpButton1.HelpFolder = value;
			}
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetListViewPanel));
			this.m_IconList = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.helpButton1 = new SelviZa.Forms.Controls.HelpButton();
			this.AssetTreeView = new System.Windows.Forms.TreeView();
			this.TreeViewContextMenu = new System.Windows.Forms.ContextMenu();
			this.m_TreeViewToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_IconMaskList = new System.Windows.Forms.ImageList(this.components);
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_IconList
			// 
			this.m_IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_IconList.ImageStream")));
			this.m_IconList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_IconList.Images.SetKeyName(0, "");
			this.m_IconList.Images.SetKeyName(1, "");
			this.m_IconList.Images.SetKeyName(2, "");
			this.m_IconList.Images.SetKeyName(3, "");
			// 
			// panel4
			// 
			this.panel4.AccessibleDescription = null;
			this.panel4.AccessibleName = null;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackgroundImage = null;
			this.panel4.Controls.Add(this.helpButton1);
			this.panel4.Font = null;
			this.panel4.Name = "panel4";
			this.m_TreeViewToolTip.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
			// 
			// helpButton1
			// 
			this.helpButton1.AccessibleDescription = null;
			this.helpButton1.AccessibleName = null;
			resources.ApplyResources(this.helpButton1, "helpButton1");
			this.helpButton1.BackgroundImage = null;
			this.helpButton1.Font = null;
			this.helpButton1.HelpFile = "projectexplorer.htm";
			this.helpButton1.HelpFolder = "viewplex";
			this.helpButton1.Name = "helpButton1";
			this.m_TreeViewToolTip.SetToolTip(this.helpButton1, resources.GetString("helpButton1.ToolTip"));
			// 
			// AssetTreeView
			// 
			this.AssetTreeView.AccessibleDescription = null;
			this.AssetTreeView.AccessibleName = null;
			this.AssetTreeView.AllowDrop = true;
			resources.ApplyResources(this.AssetTreeView, "AssetTreeView");
			this.AssetTreeView.BackgroundImage = null;
			this.AssetTreeView.ContextMenu = this.TreeViewContextMenu;
			this.AssetTreeView.FullRowSelect = true;
			this.AssetTreeView.ImageList = this.m_IconList;
			this.AssetTreeView.Name = "AssetTreeView";
			this.AssetTreeView.ShowRootLines = false;
			this.m_TreeViewToolTip.SetToolTip(this.AssetTreeView, resources.GetString("AssetTreeView.ToolTip"));
			this.AssetTreeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.AssetTreeView_ExpandChanged);
			this.AssetTreeView.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.AssetTreeView_GiveFeedback);
			this.AssetTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AssetTreeView_MouseMove);
			this.AssetTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AssetTreeView_MouseDown);
			this.AssetTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.AssetTreeView_ExpandChanged);
			this.AssetTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.AssetTreeView_ItemDrag);
			// 
			// TreeViewContextMenu
			// 
			resources.ApplyResources(this.TreeViewContextMenu, "TreeViewContextMenu");
			// 
			// m_IconMaskList
			// 
			this.m_IconMaskList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_IconMaskList.ImageStream")));
			this.m_IconMaskList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_IconMaskList.Images.SetKeyName(0, "Offline.ico");
			this.m_IconMaskList.Images.SetKeyName(1, "Inactive.ico");
			this.m_IconMaskList.Images.SetKeyName(2, "Inactive-offline.ico");
			this.m_IconMaskList.Images.SetKeyName(3, "Unsolved.ico");
			this.m_IconMaskList.Images.SetKeyName(4, "Offline-unsolved.ico");
			this.m_IconMaskList.Images.SetKeyName(5, "Inactive-unsolved.ico");
			this.m_IconMaskList.Images.SetKeyName(6, "Inactive-offline-unsolved.ico");
			// 
			// AssetListViewPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.AssetTreeView);
			this.Controls.Add(this.panel4);
			this.Name = "AssetListViewPanel";
			this.m_TreeViewToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		#region Context Menus
		private void InitializeContextMenus()
		{
			TreeViewContextMenu.Popup += new EventHandler(this.TreeViewContextMenu_Popup);
		}
		#endregion Context Menus
		
		
		
		#region Private Methods
		/// <summary>
		/// Clears the tree and rebuilds it inside a context activator scope. It adds a root node
		/// for the project, then one node per supported, non-ignored category, each filled with
		/// that category's members through SyncToAsset. Callers clear m_AlreadyAddedCats first, as
		/// UpdateTree does.
		/// </summary>
		private void InitializeTree()
		{
			if(m_Project==null)
				return;
			using(new OBRALIA.Win32.TALMETRAContextActivator())
			{
				AssetTreeView.Nodes.Clear();
				ProjectTreeNode ptn;
				ptn = new ProjectTreeNode(m_Project);
				ptn.ImageIndex=0;
				ptn.SelectedImageIndex=0;
				AssetTreeView.Nodes.Add(ptn);

				SelviZa.TALMETRA.Interop.IEnumGUID iecat= m_Project.SupportedCategories;

				Guid g;
				uint ug;

				// Fetches one category per call; ug is the number fetched, so any value other than
				// 1 ends the list.
				while(true)
				{
					iecat.Next(1,out g, out ug);
					if(ug!=1) break;

					if(!m_IgnoreCats.Contains(g))
					{
						if(!m_AlreadyAddedCats.Contains(g))
						{
							m_AlreadyAddedCats.Add(g);
							CategoryTreeNode ctn;
							ctn = new CategoryTreeNode(g);
							ctn.ImageIndex=1;
							ctn.SelectedImageIndex=1;
							ctn.Text=GUINameForCategory(g);
							ptn.Nodes.Add(ctn);
							
							// Members come as a moniker enumerator; if the result is not one, the
							// category node stays empty.
							UCOMIEnumMoniker uenum = m_Project.get_MembersByCategory(g) as UCOMIEnumMoniker;
							if (uenum != null)
							{
								UCOMIMoniker[] cookie = new UCOMIMoniker[1];
								int ncnt = 0;
								SelviZa.TALMETRA.Interop.IAssetInfo ai;
								// Next returns 0 (S_OK) while it fetched an item, and each moniker
								// object is cast straight to IAssetInfo.
								while(uenum.Next(1, cookie, out ncnt)==0)
								{
									ai = (SelviZa.TALMETRA.Interop.IAssetInfo)(object)(cookie[0]);
									SyncToAsset(ai,ctn,g);
								}
								// Expanding after all members are in opens nested asset nodes too.
								ctn.ExpandAll();
							}
						}
					}
				} 
				ptn.Expand();
			}
		} 
		/// <summary>
		/// Uses string.CompareTo, a culture-sensitive comparison of node texts.
		/// </summary>
		private bool less_than(TreeNode left, TreeNode right) 
		{
			return left.Text.CompareTo(right.Text) < 0;
		}
		/// <summary>
		/// Scans linearly and inserts child before the first sibling whose text is not less than
		/// its own, so sorted siblings stay sorted and a child equal to an existing text goes
		/// before it. Example: with siblings "A" and "C", child "B" stops the scan at index 1.
		/// </summary>
		private void OrderedAdd(TreeNode parent, TreeNode child)
		{
			// find the appropriate index
			int index=0;
			while(index < parent.Nodes.Count && less_than(parent.Nodes[index],child))
				index++;
			// insert the element in the correct position
			parent.Nodes.Insert(index,child);
		}
		/// <summary>
		/// Reports an asset's state through three flags that start true, and returns whether the
		/// asset is usable for its type. Orthos only check that the source file exists, and an
		/// empty DisplayString counts as online. Oriented images read their own flags, pairs
		/// combine both sides, and any other asset type reports all three as true.
		/// </summary>
		private bool CheckAsset(SelviZa.TALMETRA.Interop.IAssetInfo ai, Guid cat, out bool online, out bool active, out bool solved)
		{
			online = true;
			active = true;
			solved = true;
			if(ai is IOrthoRef)
			{
				string szSource = ai.DisplayString;
				
				if(szSource.Length>0)
					online = System.IO.File.Exists(System.IO.Path.GetFullPath(szSource));
                // tolerate missing inactive and solved icon for orthos.
				return online;
			}
			else
			if(ai is IOrientedImageRef2)
			{
				IOrientedImageRef2 ioi = ai as IOrientedImageRef2;
				if(!ioi.Online)
					online = false;
				if(!ioi.ActiveState)
					active = false;
				if(!ioi.Solved)
					solved = false;
				// True only when online, active and solved all hold.
				if(online && active)
					return solved;
				return false;
			}
			else
			if(ai is IImagePairRef2)
			{
				IImagePairRef2 iip = ai as IImagePairRef2;
				// A missing side marks the pair offline at once; active and solved stay true.
				if(iip.LeftOIRef==null || iip.RightOIRef==null)
				{
					online = false;
					return false;
				}

				// A failed check on either side is enough to clear that flag for the pair.
				if(!iip.LeftOIRef.Online || !iip.RightOIRef.Online)
					online = false;
				if(!iip.LeftOIRef.ActiveState || !iip.RightOIRef.ActiveState)
					active = false;
				if(!iip.LeftOIRef.Solved || !iip.RightOIRef.Solved)
					solved = false;
				if(online && active)
					return solved;
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Adds a node for ai under tn, then recurses into ai's children with the new node as their
		/// parent. When ai is hidden or tn is null, no node is made, so none of ai's descendants
		/// get nodes either. Every asset reached is still sorted into the parent's sticky,
		/// pervasive or one-shot list by its display mode.
		/// </summary>
		private void SyncToAsset(SelviZa.TALMETRA.Interop.IAssetInfo ai, TreeNode tn, Guid cat)
		{
			SelviZa.TALMETRA.Interop.IAssetInfo child;

			SelviZa.TALMETRA.Interop.IAssetDisplayProperties iadp = ai as SelviZa.TALMETRA.Interop.IAssetDisplayProperties;
			AssetTreeNode atn=null;
			// Assets without display properties are treated as visible.
			if(iadp == null || (iadp!=null && iadp.VisibleInProject))
			{
				if(tn!=null)
				{
					atn = new AssetTreeNode(ai,cat);
					atn.Text = ai.GUIString;
					// Offsets follow AddIconsToList's block order: +1 offline, +2 inactive, +4
					// unsolved. Example: with a block at 12, an offline, unsolved asset gets
					// 12+1+4=17, the sixth image, built from the offline-unsolved mask.
					atn.ImageIndex = ImageIndexForGuid(cat);
					if(ShowAdvancedIcons)
					{
						bool b_online=false,b_active=false,b_solved=false;
						CheckAsset(ai,cat,out b_online, out b_active, out b_solved);
						if(!b_online)
							atn.ImageIndex+=1;
						if(!b_active)
							atn.ImageIndex+=2;
						if(!b_solved)
							atn.ImageIndex+=4;
						// Offline assets cannot be dragged, and an asset already barred from
						// dragging stays barred.
						if(atn.AllowDragDrop)
							atn.AllowDragDrop=b_online;
					}
					atn.SelectedImageIndex = atn.ImageIndex;
					atn.LayerType = ProjectToolsEx.LayerType_For_Category(cat);
					// Tag holds the DisplayString that AssetTreeView_MouseMove shows as the
					// tooltip.
					atn.Tag = ai.DisplayString;
					OrderedAdd(tn,atn);
				}
			}
			// This runs even when no node was made; an asset whose display mode is none of the
			// three stays out of the lists.
			if(iadp !=null)
			{
				if(iadp.DisplayMode == AssetDisplayMode.AssetDisplayMode_PersistentSticky)
					m_Parent.m_StickyAssetList.Add(ai);
				else if(iadp.DisplayMode == AssetDisplayMode.AssetDisplayMode_Pervasive)
					m_Parent.m_PervasiveAssetList.Add(ai);
				else if(iadp.DisplayMode == AssetDisplayMode.AssetDisplayMode_OneShot)
					m_Parent.m_OneShotAssetList.Add(ai);
			}

			for(int i = 0;i<ai.Count;i++)
			{
				child = ai[i];
				SyncToAsset(child,atn,cat);
			}
		}

		/// <summary>
		/// Starts a fresh Guid-to-index map and drops every category block, then rebuilds the
		/// blocks from the project's categories; m_CatToGUIName is kept.
		/// </summary>
		private void ReInitializeImageList()
		{
			if(m_Project==null)
				return;
			m_GuidToImageIndex=new Hashtable(53);
			// keep only the four standard icons
			while(m_IconList.Images.Count > 4)
				m_IconList.Images.RemoveAt(4);
			InitializeImageList();
		}
		/// <summary>
		/// For each supported category, adds an icon block if the category has an icon and no block
		/// yet, and records its name. ug starts at 1 so the loop body runs before the first fetch.
		/// </summary>
		private void InitializeImageList()
		{
			if(m_Project==null)
				return;
			SelviZa.TALMETRA.Interop.IEnumGUID iecat = m_Project.SupportedCategories;
			uint ug = 1;
			while(ug==1)
			{
				Guid g;
				iecat.Next(1,out g,out ug);
				System.Drawing.Bitmap bm;
				if (CategoryIconFromProject(g, out bm) && !m_GuidToImageIndex.Contains(g))
				{
					try
					{
						// The block's first index is the list count before its eight images are
						// appended.
						m_GuidToImageIndex.Add(g, m_IconList.Images.Count);
						AddIconsToList(bm);
					}
					catch {}
				}
				string sz;
				if (CategoryNameFromProject(g, out sz))
				{
					// Hashtable.Add throws on a key already present, as happens for names kept
					// from an earlier pass; the empty catch keeps the first name.
					try
					{
						m_CatToGUIName.Add(g, sz);
					}
					catch {}
				}
			}
		}

		/// <summary>
		/// Places a newly added asset in the tree under the node for its first category; if no
		/// category is reported, nothing happens. Children of the project, or of a parent whose
		/// DisplayString contains "OIL", go under a category node, which is created if needed when
		/// the asset is visible. Other children go under their parent's asset node. The tree must
		/// already have its root node.
		/// </summary>
		protected void AssetListViewPanel_AssetAdded(SelviZa.TALMETRA.Interop.IAssetInfo parent, SelviZa.TALMETRA.Interop.IAssetInfo new_chld, SelviZa.TALMETRA.Interop.IEnumGUID cats)
		{
			// When the caller passes no category list, the project is asked for the child's
			// categories.
			if(cats == null)
				cats= m_Project.CategoriesOfMember(new_chld);
			
			Guid g = Guid.Empty;
			uint ug = 0;
			cats.Next(1,out g,out ug);
			if(ug==0)return;

			if(parent == m_Project || parent.DisplayString.IndexOf("OIL")>=0)
			{
				CategoryTreeNode ctn = null;
				bool b_visible = true;
				IAssetDisplayProperties iadp = new_chld as IAssetDisplayProperties;
				if(iadp!=null && !iadp.VisibleInProject)
					b_visible = false;
				if(m_IgnoreCats.Contains(g))
					return;
				ctn = FindCategoryTreeNode(g);
				if(ctn==null)// we have to add it
				{
					if(b_visible)
					{
						System.Drawing.Bitmap bm;
						if (CategoryIconFromProject(g, out bm))
						{
							if (!m_GuidToImageIndex.Contains(g))
							{
								try
								{
									m_GuidToImageIndex.Add(g, m_IconList.Images.Count);
									AddIconsToList(bm);
								}
								catch {}
							}
						}
						string sz;
						if (CategoryNameFromProject(g, out sz))
						{
							try
							{
								m_CatToGUIName.Add(g, sz);
							}
							catch {}
						}						
					
					
						ctn = new CategoryTreeNode(g);
						ctn.ImageIndex = 1;
						ctn.SelectedImageIndex = 1;
						ctn.Text = GUINameForCategory(g);

						if(!m_bAssetInsertFront || AssetTreeView.Nodes[0].Nodes.Count==0)
							AssetTreeView.Nodes[0].Nodes.Add(ctn);
						else
							AssetTreeView.Nodes[0].Nodes.Insert(0,ctn);
						if (ExpandNodesOnAssetAdded)
						{
							AssetTreeView.Nodes[0].ExpandAll();
						}
					}

				}
				// Runs even when ctn is null, so a hidden asset gets no node but is still entered
				// in the parent's display-mode lists.
				SyncToAsset(new_chld,ctn,g);
				if(ctn!=null)
					ctn.ExpandAll();
			}
			else
			{
				// Searches depth first from the root; if the parent has no node, atn is null and
				// SyncToAsset makes no nodes.
				AssetTreeNode atn = FindAssetTreeNode(AssetTreeView.Nodes[0],parent);
				SyncToAsset(new_chld,atn,g);
				if(atn!=null) atn.ExpandAll();
			}
		}
		
		/// <summary>
		/// Takes the asset out of each viewport that is rendering it, then removes the first tree
		/// node found for it, together with that node's children.
		/// </summary>
		protected void AssetListViewPanel_AssetRemoved(SelviZa.TALMETRA.Interop.IAssetInfo parent, SelviZa.TALMETRA.Interop.IAssetInfo disgraced_chld, bool marked_for_death)
		{
			// remove this asset from all of our viewports
			ArrayList ViewPortList = new ArrayList();
			m_Parent.GetViewPortList(ref ViewPortList);
			foreach(IViewPort vp in ViewPortList)
			{
				if(vp.IsRenderingAsset(disgraced_chld))
				{
					vp.RemoveAsset(disgraced_chld);
				}
			}
			ViewPortList.Clear();

			// remove this asset from the tree
			TreeNode tn = FindAssetTreeNode(AssetTreeView.Nodes[0], disgraced_chld);
			if (tn != null)
				tn.Remove();

		}
		
		/// <summary>
		/// Switches category icons between 1 (collapsed) and 2 (expanded); the exact type test
		/// skips nodes whose type derives from CategoryTreeNode.
		/// </summary>
		private void AssetTreeView_ExpandChanged(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.GetType()==typeof(CategoryTreeNode))
			{
				if(e.Node.IsExpanded)
				{
					e.Node.ImageIndex = 2;
					e.Node.SelectedImageIndex = 2;
				}
				else
				{
					e.Node.ImageIndex = 1;
					e.Node.SelectedImageIndex = 1;
				}
			}
		}
		
		/// <summary>
		/// Selects the dragged node first so later handlers see it. The drag offers Move only when
		/// both the node and the user's preferences allow it, and no effect otherwise. Items that
		/// are not IAssetTreeViewNode start no drag.
		/// </summary>
		private void AssetTreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			IAssetTreeViewNode atn = e.Item as IAssetTreeViewNode;
			if(atn!=null)
			{
				if(atn!=AssetTreeView.SelectedNode)
					AssetTreeView.SelectedNode = atn as TreeNode;
				if(atn.AllowDragDrop && m_Parent.m_preferences.InternalPrefs.AllowDragAndDrop)
				{
					// Raised before the drag starts because DoDragDrop blocks until the drop ends.
					m_Parent.BringNonMDIVPMgrsToFront();
					AssetTreeView.DoDragDrop(e.Item,DragDropEffects.Move);
				}
				else
					AssetTreeView.DoDragDrop(e.Item,DragDropEffects.None);
			}
		}

		public System.Windows.Forms.TreeView TreeView
		{
			get{return AssetTreeView;}
		}
		/// <summary>
		/// The setter calls SetToolTip only when the text actually changes.
		/// </summary>
		public string TreeViewToolTip
		{
			get
			{
				return m_TreeViewToolTip.GetToolTip(AssetTreeView);
			}
			set
			{
				if(value != m_TreeViewToolTip.GetToolTip(AssetTreeView))
					m_TreeViewToolTip.SetToolTip(AssetTreeView, value);
			}
		}
		#endregion Private Methods

		#region OBRALIA Image Icons
		/// <summary>
		/// Appends one eight-image block: the plain icon, then seven state variants made by greying
		/// the icon and blending one mask over it. Slot k (1 to 7) uses mask k-1, so slot =
		/// offline*1 + inactive*2 + unsolved*4, matching SyncToAsset. The plain icon is added
		/// before CreateInactiveIcon greys bm in place.
		/// </summary>
		private void AddIconsToList(System.Drawing.Bitmap bm)
		{
			// add the original bitmap				
			m_IconList.Images.Add(bm);
			bm = CreateInactiveIcon(bm);
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[0]));//OFFLINE
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[1]));//INACTIVE
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[2]));//OFF-INA
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[3]));//UNSLV
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[4]));//OFF-UNS
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[5]));//INA-UNS
			m_IconList.Images.Add(BlendBitmaps(bm,(System.Drawing.Bitmap)m_IconMaskList.Images[6]));//INO-OFF-UNS
		}
		/// <summary>
		/// Returns a new bitmap the size of bm with the mask sampled at half resolution (x/2, y/2),
		/// so the mask must be at least half bm's width and height. A grey mask pixel acts as a
		/// weight f0 = grey/255 that keeps f0 of the icon colour, fills the rest from the tree
		/// background and keeps the icon's alpha. A coloured mask pixel replaces the icon pixel,
		/// alpha included.
		/// </summary>
		private Bitmap BlendBitmaps(System.Drawing.Bitmap bm, System.Drawing.Bitmap with)
		{
			if(with==null) return bm;

			System.Drawing.Bitmap new_bitmap = new System.Drawing.Bitmap(bm);
			Color c,sample;
			double R=0,G=0,B=0,A=0;
			for(int x=0;x<bm.Width;x++)
			{
				for(int y=0;y<bm.Height;y++)
				{
					c = bm.GetPixel(x,y);
					R=c.R;
					G=c.G;
					B=c.B;
					A=c.A;
					sample = with.GetPixel(x/2,y/2);
					if(sample.R == sample.G && sample.G == sample.B)
					{
						// Example: grey 128, icon red 200 and a white background give 0.502*200 +
						// 0.498*255 ≈ 227.
						double f0 = (double)sample.R/255.0;
						R = f0*R + (1.0-f0)*AssetTreeView.BackColor.R;
						G = f0*G + (1.0-f0)*AssetTreeView.BackColor.G;
						B = f0*B + (1.0-f0)*AssetTreeView.BackColor.B;
						A=c.A;
					}
					else
					{
						R=sample.R;
						G=sample.G;
						B=sample.B;
						A=sample.A;
					}
					// The double-to-byte casts truncate; blended values stay within 0 to 255.
					c = Color.FromArgb((int)((byte)A),(int)((byte)R),(int)((byte)G),(int)((byte)B));
					new_bitmap.SetPixel(x,y,c);
				}
			}
			return new_bitmap;
		}
		/// <summary>
		/// Greys bm in place and returns it. Each channel moves two thirds of the way to the
		/// pixel's mean, then two thirds of the way to the tree background, with alpha untouched.
		/// Example: red (255,0,0) on white has mean 85, giving (141.7,56.7,56.7) and then
		/// (217,188,188).
		/// </summary>
		private System.Drawing.Bitmap CreateInactiveIcon(System.Drawing.Bitmap bm)
		{
			for(int x=0;x<bm.Width;x++)
			{
				for(int y=0;y<bm.Height;y++)
				{
					Color pix = bm.GetPixel(x,y);
					double R=pix.R, G=pix.G, B=pix.B, A=pix.A;
					double I = (R+G+B)/3;
					R=(R+2.0*I)/3.0;
					G=(G+2.0*I)/3.0;
					B=(B+2.0*I)/3.0;
					R=(R+2.0*((double)AssetTreeView.BackColor.R))/3.0;
					G=(G+2.0*((double)AssetTreeView.BackColor.G))/3.0;
					B=(B+2.0*((double)AssetTreeView.BackColor.B))/3.0;
					pix = Color.FromArgb((int)((byte)A),(int)((byte)R),(int)((byte)G),(int)((byte)B));
					bm.SetPixel(x,y,pix);
				}
			}
			return bm;
		}
		/// <summary>
		/// Returns true with a bitmap when the project tools give a non-zero icon handle for the
		/// category; a zero handle or any exception gives false and a null icon.
		/// </summary>
		private bool CategoryIconFromProject(Guid cat, out System.Drawing.Bitmap icon)
		{
			bool b_exists = false;
			icon = null;

			try
			{
				IntPtr hbmp;
				string szName;
				hbmp = m_Parent.ProjectTools.GetAssetClassIcon(cat, out szName);
				IntPtr err = System.IntPtr.Zero;
				if(!err.Equals(hbmp))
				{
					icon = System.Drawing.Bitmap.FromHicon(hbmp);
					b_exists = true;
				}
			}
			catch{}
			return b_exists;
		}
		/// <summary>
		/// Takes only the class name from the same GetAssetClassIcon call and ignores the handle; a
		/// null or empty name gives false.
		/// </summary>
		private bool CategoryNameFromProject(Guid cat, out string name)
		{
			bool res = false;
			try
			{
				m_Parent.ProjectTools.GetAssetClassIcon(cat,out name);
				if (name != null && name.Length>0)
					res = true;
			}
			catch
			{
				// An out parameter must be set on every path, including after an exception.
				name="";
			}
			return res;
		}

		/// <summary>
		/// Index 3 is the fixed fallback icon for categories without a block.
		/// </summary>
		private int ImageIndexForGuid(Guid g)
		{
			object o = m_GuidToImageIndex[g];
			if (o != null)
				return (int) o;
			return 3;
		}
		private string GUINameForCategory(Guid cat)
		{
			object o=m_CatToGUIName[cat];
			if(o!=null)
				return (string)o;
			return "";
		}
		/// <summary>
		/// Looks only at the root's direct children and returns the first match; the root node must
		/// exist.
		/// </summary>
		private CategoryTreeNode FindCategoryTreeNode(Guid cat)
		{
			CategoryTreeNode tn;
			foreach (TreeNode node in AssetTreeView.Nodes[0].Nodes)
			{
				tn = node as CategoryTreeNode;
				if(tn==null)
					continue;
				if(tn.Category == cat)
					return tn;
			}
			return null;
		}
		/// <summary>
		/// Searches depth first from node, testing node itself first. It returns the first
		/// AssetTreeNode whose Asset is the same reference as ai, or null.
		/// </summary>
		private AssetTreeNode FindAssetTreeNode(TreeNode node, IAssetInfo ai)
		{
			AssetTreeNode atn = node as AssetTreeNode;
			if(atn!=null)
			{
				if(atn.Asset==ai) return atn;
			}
			// search this node's children
			foreach(TreeNode t_node in node.Nodes)
			{
				atn = FindAssetTreeNode(t_node, ai);
				if(atn!=null) 
					return atn;
			}
			return null;
		}
		#endregion OBRALIA Image Icons
		
		#region Windows Events
		/// <summary>
		/// This event is fired when the context menu opens over a node that is not handled by this panel.
		/// </summary>
		public event TreeNodeActionHandler AssetListViewContextMenu;
		/// <summary>
		/// This event is fired when the mouse is hovering over a node in the Asset Tree.
		/// </summary>
		public event TreeNodeActionHandler AssetListViewMouseOver;

		
		/// <summary>
		/// A right-click selects the node under the cursor, or clears the selection over empty
		/// space, before the menu's Popup handler reads SelectedNode.
		/// </summary>
		private void AssetTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				AssetTreeView.SelectedNode = AssetTreeView.GetNodeAt(e.X,e.Y);
			}
		}
		/// <summary>
		/// Puts Left and Right submenus at the top of the menu. Each starts with an all-viewports
		/// entry (ViewPort null) and a separator, then has one entry per viewport labelled with
		/// one-based viewport and manager numbers. ContextMenu_Selected maps Left entries to the
		/// Left drop target and Right entries to the Right one.
		/// </summary>
		protected void BuildOrientedImageContextMenu(TreeNode atn)
		{
			MenuItem mItemLeft = new MenuItem(ViewPlexResources.TreeViewContextMenu_LeftMenu);
			MenuItem mItemRight = new MenuItem(ViewPlexResources.TreeViewContextMenu_RightMenu);
			TreeViewContextMenu.MenuItems.Add(0,mItemLeft);
			TreeViewContextMenu.MenuItems.Add(1,mItemRight);

			// Add [All Viewports]
			ViewPortMenuItem mItem = new ViewPortMenuItem();
			mItem.Text = ViewPlexResources.MenuItem_AllView;
			mItem.ViewPort = null;
			mItem.SelectAction = ViewPortMenuItem.Action.AddLeft;
			mItem.Click += new EventHandler(this.ContextMenu_Selected);
			mItemLeft.MenuItems.Add(mItem);

			mItem = new ViewPortMenuItem();
			mItem.Text = ViewPlexResources.MenuItem_AllView;
			mItem.ViewPort = null;
			mItem.SelectAction = ViewPortMenuItem.Action.AddRight;
			mItem.Click += new EventHandler(this.ContextMenu_Selected);
			mItemRight.MenuItems.Add(mItem);

			MenuItem item = new ViewPortMenuItem();
			item.Text = "-";
			mItemLeft.MenuItems.Add(item);
			// A MenuItem belongs to one menu at a time, so the second submenu gets a clone of the
			// separator.
			mItemRight.MenuItems.Add(item.CloneMenu());

			ArrayList ViewPortList = new ArrayList();
			m_Parent.GetViewPortList(ref ViewPortList);
			foreach(IViewPort vp in ViewPortList)
			{
				mItem = new ViewPortMenuItem();
				mItem.Text = string.Format(ViewPlexResources.MenuItem_Window_View,vp.InstanceNumber + 1,vp.ViewPortManager.InstanceNumber + 1);
				mItem.ViewPort = vp;
				mItem.Click += new EventHandler(this.ContextMenu_Selected);
				mItem.SelectAction = ViewPortMenuItem.Action.AddLeft;
				mItemLeft.MenuItems.Add(mItem);

				mItem = new ViewPortMenuItem();
				mItem.Text = string.Format(ViewPlexResources.MenuItem_Window_View,vp.InstanceNumber + 1,vp.ViewPortManager.InstanceNumber + 1);
				mItem.ViewPort = vp;
				mItem.Click += new EventHandler(this.ContextMenu_Selected);
				mItem.SelectAction = ViewPortMenuItem.Action.AddRight;
				mItemRight.MenuItems.Add(mItem);
			}
			ViewPortList.Clear();
		}
		/// <summary>
		/// Builds Add and Remove submenus for an AssetTreeNode, which tn must be, as the Popup
		/// handler ensures. Add lists every viewport, disabled where the asset is already rendered,
		/// while Remove lists only the viewports rendering it.
		/// </summary>
		protected void BuildContextMenu(TreeNode tn)
		{
			// get a reference to our pointer
			AssetTreeNode atn = tn as AssetTreeNode;

			MenuItem mItemAdd = new MenuItem(ViewPlexResources.MenuItem_AddTo);
			TreeViewContextMenu.MenuItems.Add(0,mItemAdd);
			MenuItem mItemRemove = new MenuItem(ViewPlexResources.MenuItem_RemoveFrom);
			TreeViewContextMenu.MenuItems.Add(1,mItemRemove);

			// Add [All Viewports]
			ViewPortMenuItem mItem = new ViewPortMenuItem();
			mItem.Text = ViewPlexResources.MenuItem_AllView;
			mItem.ViewPort = null;
			mItem.SelectAction = ViewPortMenuItem.Action.Add;
			mItem.Click += new EventHandler(this.ContextMenu_Selected);
			mItemAdd.MenuItems.Add(mItem);

			mItem = new ViewPortMenuItem();
			mItem.Text = ViewPlexResources.MenuItem_AllView;
			mItem.ViewPort = null;
			mItem.SelectAction = ViewPortMenuItem.Action.Remove;
			mItem.Click += new EventHandler(this.ContextMenu_Selected);
			mItemRemove.MenuItems.Add(mItem);

			MenuItem item = new ViewPortMenuItem();
			item.Text = "-";
			mItemAdd.MenuItems.Add(item);
			mItemRemove.MenuItems.Add(item.CloneMenu());

			ArrayList ViewPortList = new ArrayList();
			m_Parent.GetViewPortList(ref ViewPortList);
			foreach(IViewPort vp in ViewPortList)
			{
				mItem = new ViewPortMenuItem();
				mItem.Text = string.Format(ViewPlexResources.MenuItem_Window_View,vp.InstanceNumber + 1,vp.ViewPortManager.InstanceNumber + 1);
				mItem.ViewPort = vp;
				mItem.Click += new EventHandler(this.ContextMenu_Selected);
				mItem.SelectAction = ViewPortMenuItem.Action.Add;
				mItemAdd.MenuItems.Add(mItem);

				if(vp.IsRenderingAsset(atn.Asset))
				{
					mItem.Enabled = false;

					mItem = new ViewPortMenuItem();
					mItem.Text = string.Format(ViewPlexResources.MenuItem_Window_View,vp.InstanceNumber + 1,vp.ViewPortManager.InstanceNumber + 1);
					mItem.ViewPort = vp;
					mItem.Click += new EventHandler(this.ContextMenu_Selected);
					mItem.SelectAction = ViewPortMenuItem.Action.Remove;
					mItemRemove.MenuItems.Add(mItem);
				}
			}
			// if we didn't find anything then we want to disable the remove button
			if(mItemRemove.MenuItems.Count < 3)
			{
				// With no viewport rendering the asset, Remove holds just the all-viewports entry
				// and the separator, so both are disabled.
				mItemRemove.MenuItems[0].Enabled = false;
				mItemRemove.MenuItems[1].Enabled = false;
			}
			ViewPortList.Clear();

			// enabling removals of floating images
			mItemRemove.Enabled = atn.LayerType == ViewPort.LayerType.FloatingLayer;
		}
		/// <summary>
		/// Rebuilds the menu from scratch on every opening, based on the selected node. Two
		/// categories get settings entries, assets that allow dragging get viewport menus, and any
		/// other node goes to AssetListViewContextMenu subscribers. With no selection the menu
		/// stays empty.
		/// </summary>
		protected void TreeViewContextMenu_Popup(object sender, System.EventArgs e)
		{
			TreeViewContextMenu.MenuItems.Clear();

			TreeNode tn = AssetTreeView.SelectedNode;
			if (tn == null) return;

			CategoryTreeNode ctn = tn as CategoryTreeNode;

			if (ctn != null)
			{
				// Entries added here are recognised in ContextMenu_Selected by their text.
				if (ctn.Category == new Guid("{65190c93-02F8-41F6-BC7C-2D29E996576D}"))
				{
					TreeViewContextMenu.MenuItems.Add(ViewPlexResources.ContextMenu_PairingCriteria,new EventHandler(this.ContextMenu_Selected));
					return;
				}

				// This category is also on the constructor's ignore list, so its node and this
				// menu appear only after ResetIgnoreList has run.
				if (ctn.Category == new Guid("{F94F7400-2B9B-4f52-B136-6510993860F5}"))
				{
					TreeViewContextMenu.MenuItems.Add(ViewPlexResources.ContextMenu_ImageLoad,new EventHandler(this.ContextMenu_Selected));
					TreeViewContextMenu.MenuItems.Add(ViewPlexResources.ContextMenu_DisplayCriteria,new EventHandler(this.ContextMenu_Selected));
					return;
				}
			}

			AssetTreeNode atn = tn as AssetTreeNode;
			if(atn!=null && atn.AllowDragDrop)
			{
				// Oriented images and orthos get the left/right menu; other assets get the
				// add/remove menu.
				if(atn.Asset is IOrientedImageRef || atn.Asset is IOrthoRef)
					this.BuildOrientedImageContextMenu(atn);
				else
					this.BuildContextMenu(atn);
				return;
			}

			// what follows is a bit of a hack.
			// Since we have nodes that are not our own (from say the
			//	ImageIndexPlugIn), we want to forward the request into
			//	the correct object.

			if(AssetListViewContextMenu!=null)
				AssetListViewContextMenu(tn);
		}
		/// <summary>
		/// Handles the settings entries by matching the clicked item's text, so those texts must
		/// differ from every viewport label. Any other item is handled by its ViewPortMenuItem
		/// action and viewport. Add actions skip a viewport already rendering the asset, while
		/// Remove is passed on regardless.
		/// </summary>
		private void ContextMenu_Selected(object sender, System.EventArgs e)
		{
			if(((System.Windows.Forms.MenuItem)sender).Text == ViewPlexResources.ContextMenu_PairingCriteria)
			{
				if(m_Parent != null)
					m_Parent.ShowSettingsDialog(typeof(SettingsDlg.ImagePairCriteriaTabPage));
				return;
			}
			if(((System.Windows.Forms.MenuItem)sender).Text == ViewPlexResources.ContextMenu_ImageLoad)
			{
				if(m_Parent != null)
					m_Parent.ShowSettingsDialog(typeof(SettingsDlg.ImageLoadTabPage));
				return;
			}

			if(((System.Windows.Forms.MenuItem)sender).Text == ViewPlexResources.ContextMenu_DisplayCriteria)
			{
				if(m_Parent != null)
					m_Parent.ShowSettingsDialog(typeof(SettingsDlg.ImagePairCriteriaTabPage));
				return;
			}

			// if it is not one of the categoryNode contexxt menus, continue below
			ViewPortMenuItem mItem = sender as ViewPortMenuItem;
			if(mItem == null) return;

			// get the current selected tree node
			AssetTreeNode atn = AssetTreeView.SelectedNode as AssetTreeNode;
			if(atn==null) return;	// something wrong
			
			// find the viewport item
			if(mItem.ViewPort == null)
			{
				// must be for all viewports
				ArrayList ViewPortList = new ArrayList();
				m_Parent.GetViewPortList(ref ViewPortList);
				// A null ViewPort means every viewport; the foreach casts each one to ViewPort.
				foreach(ViewPort vp in ViewPortList)
				{
					switch(mItem.SelectAction)
					{
						case ViewPortMenuItem.Action.Add:
							// Add uses the Pair drop target; AddLeft and AddRight use Left and
							// Right.
							if(!vp.IsRenderingAsset(atn.Asset))	vp.RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Pair);
							break;
						case ViewPortMenuItem.Action.AddLeft:
							if(!vp.IsRenderingAsset(atn.Asset))	vp.RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Left);
							break;
						case ViewPortMenuItem.Action.AddRight:
							if(!vp.IsRenderingAsset(atn.Asset))	vp.RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Right);
							break;
						case ViewPortMenuItem.Action.Remove:
							vp.RemoveAsset(atn.Asset);
							break;
					}
				}
				ViewPortList.Clear();
				return;
			}

			// must be one specifically
			switch(mItem.SelectAction)
			{
				case ViewPortMenuItem.Action.Add:
					if(!((ViewPort)mItem.ViewPort).IsRenderingAsset(atn.Asset))
						((ViewPort)mItem.ViewPort).RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Pair);
					break;
				case ViewPortMenuItem.Action.AddLeft:
					if(!((ViewPort)mItem.ViewPort).IsRenderingAsset(atn.Asset))
						((ViewPort)mItem.ViewPort).RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Left);
					break;
				case ViewPortMenuItem.Action.AddRight:
					if(!((ViewPort)mItem.ViewPort).IsRenderingAsset(atn.Asset))
						((ViewPort)mItem.ViewPort).RenderAssetEx(atn.Asset, ViewPortManagerDropTargets.Right);
					break;
				case ViewPortMenuItem.Action.Remove:
					((ViewPort)mItem.ViewPort).RemoveAsset(atn.Asset);
					break;
			}
		}
		/// <summary>
		/// During a Move drag the parent's drop cursor replaces the default; for any other effect
		/// the default cursors come back.
		/// </summary>
		private void AssetTreeView_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
			if(e.Effect == DragDropEffects.Move)
			{
				Cursor.Current = m_Parent.CurrentDropCursor;
				return;
			}
			e.UseDefaultCursors = true;
		}
		#endregion Private Methods

		/// <summary>
		/// Sets the tooltip to the Tag text of the project or asset node under the mouse, calling
		/// SetToolTip only when that text changes. An asset node with AllowTooltip false keeps the
		/// current tooltip. Other nodes, and project nodes without a string Tag, go to
		/// AssetListViewMouseOver subscribers. With no subscriber, or over empty space, the tooltip
		/// is cleared.
		/// </summary>
		private void AssetTreeView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode tn = AssetTreeView.GetNodeAt(e.X,e.Y);
			if(tn == null)
			{
				m_TreeViewToolTip.SetToolTip(AssetTreeView, "");
				return;
			}
			if(tn is ProjectTreeNode)
			{
				if(tn.Tag!=null && tn.Tag is string)	// we want to set the toolTip for this one
				{
					if((string)tn.Tag != m_TreeViewToolTip.GetToolTip(AssetTreeView))
						m_TreeViewToolTip.SetToolTip(AssetTreeView, (string)tn.Tag);
					return;
				}
			}
			else if(tn is AssetTreeNode)
			{
				if(!((AssetTreeNode)tn).AllowTooltip)
					return;
				if(tn.Tag!=null && tn.Tag is string)	// we want to set the toolTip for this one
				{
					if((string)tn.Tag != m_TreeViewToolTip.GetToolTip(AssetTreeView))
						m_TreeViewToolTip.SetToolTip(AssetTreeView, (string)tn.Tag);
					return;
				}
			}
			// not one of mine, forward it to editor
			if(tn != null && AssetListViewMouseOver!=null)
			{
				AssetListViewMouseOver(tn);
				return;
			}
			m_TreeViewToolTip.SetToolTip(AssetTreeView, "");
		}
		/// <summary>
		/// This function performs a search for an asset by its displayname.
		/// </summary>
		/// <param name="assetName">The DisplayString of the asset to find.</param>
		/// <returns>A reference to the IAssetInfo object matching the displayString, or null on failure.</returns>
		public SelviZa.TALMETRA.Interop.IAssetInfo FindAsset(string assetName)
		{
			// Searches only three levels: roots, their children, and those children's direct
			// children, which in a tree built here are the categories' top-level assets. Nested
			// assets are not reached, and the first DisplayString match in tree order wins.
			AssetTreeNode atn;
			foreach (TreeNode superParent in AssetTreeView.Nodes)
			{
				foreach (TreeNode parent in superParent.Nodes)
				{
					foreach (TreeNode node in parent.Nodes)
					{
						if(node is AssetTreeNode)
						{
							atn = (AssetTreeNode)node;
							if(atn.Asset.DisplayString == assetName)
							{
								return atn.Asset;
							}
						}
					}
				}
			}
			return null;
		}
	}
}
