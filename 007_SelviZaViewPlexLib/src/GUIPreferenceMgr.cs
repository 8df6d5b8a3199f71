/*
 * Keeps one XmlDocument of window-layout preferences for a ViewPlex, its ViewPortManagers and
 * their ViewPorts, under a Project/ViewPlex root. The tree comes either from Initialize, which
 * builds it from the live windows, or from Load, which swaps in a parsed file. Save then edits
 * matching nodes in place, appends nodes for windows not yet recorded, rewrites the RestoreList
 * and writes the file. Live objects are matched to nodes through the Id attribute, which holds
 * their instance number; the Get and Find methods read values back for restoring. Most failures
 * are swallowed, so a bad load or save leaves the tree or the disk as it was.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Reads and writes the GUI preferences of a ViewPlex as Xml.
	/// </summary>
	public class GUIPreferenceMgr
	{
		/// <summary>
		/// The one DOM that every method reads and edits; Load replaces it only after a file
		/// parses.
		/// </summary>
		private XmlDocument _doc;
		private string _version;
		/// <summary>
		/// Set only by Load, and read by LayoutPanels to place the docking-panel file beside the
		/// preference file.
		/// </summary>
		private string _preferenceFile;

		public GUIPreferenceMgr()
		{
			//The XmlDocument object holds the Xml DOM, from which Xml elements can be accessed and edited.
			_doc = new XmlDocument();
			//the version of the Xml file.  Not really needed in our case.
			_version = "1.0";
		}

		/// <summary>
		/// Meant for an empty document. DocumentElement is still null here, so the declaration
		/// simply becomes the first node, and the Project root with one ViewPlex child follows it.
		/// </summary>
		public void Initialize(ViewPlex vp)
		{
			//This sets the Xml version information to the Xml document.
			_doc.InsertBefore(_doc.CreateXmlDeclaration(_version, null, null), _doc.DocumentElement);
			
			//This creates the top most Xml element, not to be confused with the Xml version element
			XmlElement rootElem = _doc.CreateElement("Project");
			rootElem.AppendChild(CreateViewPlexNode(vp));
		
			//This appends the Root Xml element to the document.
			_doc.AppendChild(rootElem);
		}

	
		/// <summary>
		/// Finds the RestoreList under ViewPlex or makes a new one, then clears it. It then writes
		/// one VPMgr element per entry in list order, so a list of {3, 1} gives VPMgr Id="3" and
		/// then VPMgr Id="1".
		/// </summary>
		private void AddRestoreListNode(ArrayList list)
		{
			//This node contains a list ViewPortManager id's that are
			//used to reload the preferences.  The ids are added sequencially
			//as the collection is iterated through.  When they are reloaded
			//the order is determined by their ocurrence in this node.
			XmlNode root = _doc.SelectSingleNode("/Project/ViewPlex");

			if (root != null)
			{
				XmlNode rl = root.SelectSingleNode("descendant::RestoreList");
				if (rl == null)
				{
					rl = _doc.CreateElement("RestoreList");
				}
				
				if (rl != null)
				{
					//remove all children before adding the new ones
					rl.RemoveAll();

					// Each entry is unboxed as an int; Save fills the list with manager instance
					// numbers.
					foreach (int id in list)
					{
						XmlElement newVPM = _doc.CreateElement("VPMgr");

						XmlAttribute attr = _doc.CreateAttribute("Id");
						attr.Value = id.ToString();
					
						newVPM.Attributes.Append(attr);

						rl.AppendChild(newVPM);
					}
				}
				// Appending a node that is already a child moves it to the end, so the RestoreList
				// always follows the manager nodes.
				root.AppendChild(rl);
			}
		}

		/// <summary>
		/// The panel file shares the preference file's folder and base name, so C:\p\site.xml gives
		/// C:\p\site.panels.xml. The path comes from Load, and nothing happens when that file does
		/// not exist.
		/// </summary>
		public void LayoutPanels(ViewPlex vp)
		{
			string folder = System.IO.Path.GetDirectoryName(_preferenceFile);
			string panelFile = folder 
				+ System.IO.Path.DirectorySeparatorChar 
				+ System.IO.Path.GetFileNameWithoutExtension(_preferenceFile)
				+ ".panels.xml";
				
			if (File.Exists(panelFile))
				vp.m_DockingManager.LoadConfigFromFile(panelFile);	
		}

		public void Load(string path)
		{
			// Stored before parsing, so LayoutPanels and later calls use this path even when the
			// file is missing or malformed.
			_preferenceFile = path;
			XmlDocument d = new XmlDocument();

			try
			{
				d.Load(path);
			}
			catch (XmlException)
			{
				return;
			}
			catch (Exception)
			{
				return;
			}

			// Reached only on a successful parse, so a failed load keeps the previous tree,
			// whether empty or built by Initialize.
			_doc = d;
		}

		/// <summary>
		/// Order matters here: the ViewPlex node is updated first, then each manager is updated or
		/// appended, and the RestoreList is written last. This way the list records the managers in
		/// their current collection order.
		/// </summary>
		public void Save(string path, ViewPlex vp)
		{
			// update the ViewPlex Node
			UpdateViewPlexNode(vp);

			ArrayList vpmgrs = new ArrayList();

			foreach (ViewPortManager mgr in vp.m_ViewPortManagers)
			{
				SetViewPortManagerNode(mgr);
				vpmgrs.Add(mgr.InstanceNumber);
			}
			
			AddRestoreListNode(vpmgrs);

			// Creates a missing folder first; any I/O or XML error is swallowed without a report.
			try
			{
				string folder = System.IO.Path.GetDirectoryName(path);
				
				if (Directory.Exists(folder))
				{
					_doc.Save(path);
				}
				else
				{
					Directory.CreateDirectory(folder);
					_doc.Save(path);
				}
			}
			catch (Exception) {}
		}

		/// <summary>
		/// TALMETRA_PREFERENCES_PATH is a semicolon list, and only an entry beginning with
		/// $USERPROFILE is used. For example, the entry "$USERPROFILE\Prefs", AppName "App" and a
		/// GUIString of D:\jobs\site.prj give "&lt;profile&gt;\Prefs\App Project
		/// Preferences\site.xml".
		/// </summary>
		public string FindDefaultPathForProject(ViewPlex vp)
		{
			//Look for an environment variable that determines the
			//default directory to store preferences.  It will
			//be a semicolon seperated list of possible paths

			//set up a resolution list
			string envList = Environment.GetEnvironmentVariable("TALMETRA_PREFERENCES_PATH");

			// An empty string means no default: the variable is unset, no entry matches, or the
			// project has no IAssetInfo.
			if (envList == null)
				return "";

			//Split the environment list to search for the right entry
			string[] lines = envList.Split(';');
			foreach (string env in lines)
			{
				if (env.StartsWith("$USERPROFILE"))
				{
					string username = Environment.GetEnvironmentVariable("USERPROFILE");
					//get the project path
					IProject2 proj = vp.CurrentProject;

					if (proj != null)
					{
						IAssetInfo info = proj as IAssetInfo;

						if (info != null)
						{
							string path = env + System.IO.Path.DirectorySeparatorChar
								+ vp.AppName
								+ " Project Preferences"
								+ System.IO.Path.DirectorySeparatorChar
								+ System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(info.GUIString, ".xml"));

							// Every occurrence of the token is replaced; if USERPROFILE is unset,
							// the null replacement removes the token instead.
							path = path.Replace("$USERPROFILE", username);
							return path;
						}
					}
				}
			}

			return "";
		}

		/// <summary>
		/// Children go in this order: Position, WindowState, Ground, then one node per manager.
		/// Update code relies on it, because its descendant searches take the first match.
		/// </summary>
		private XmlNode CreateViewPlexNode(ViewPlex vp)
		{
			XmlElement ViewPlexNode = _doc.CreateElement("ViewPlex");

			ViewPlexNode.AppendChild(CreatePositionNode(vp.DesktopBounds));

			XmlElement winState = _doc.CreateElement("WindowState");
			winState.AppendChild(_doc.CreateTextNode(vp.WindowState.ToString()));
			ViewPlexNode.AppendChild(winState);
			
			ViewPlexNode.AppendChild(CreateGroundPoint(vp.GetActivePoint()));

			foreach (ViewPortManager mgr in vp.m_ViewPortManagers)
			{
				ViewPlexNode.AppendChild(CreateViewPortManagerNode(mgr));
			}

			return ViewPlexNode;
		}
		
		/// <summary>
		/// Edits the ViewPlex node in place. A missing ViewPlex node throws, and the catch below
		/// swallows it.
		/// </summary>
		private void UpdateViewPlexNode(ViewPlex vp)
		{
			try
			{
				XmlNode vpNode = _doc.SelectSingleNode("/Project/ViewPlex");
			
				//Set window state
				XmlNode winState = vpNode.SelectSingleNode("descendant::WindowState");
				if (winState != null)
					winState.FirstChild.Value = vp.WindowState.ToString();

				//Only save position if its not minimized
				if (vp.WindowState != FormWindowState.Minimized)
				{
					// The first Position in document order is the ViewPlex's own, because
					// CreateViewPlexNode puts it before the manager nodes. Skipping this while
					// minimized keeps the last normal or maximized bounds.
					XmlNode pos = vpNode.SelectSingleNode("descendant::Position");
					if (pos != null)
						UpdatePositionAttributes(pos, vp.DesktopBounds);
				}

				XmlNode ground = vpNode.SelectSingleNode("descendant::Ground");
				if (ground != null)
				{
					double x = 0, y = 0, z = 0;

					vp.GetActivePoint().GetPoint(
						out x, 
						out y, 
						out z);

					UpdateGroundPointAttributes(ground, x, y, z);
				}
				else
				{
					// A file without a Ground node gets one, so the next update can edit it in
					// place.
					vpNode.AppendChild(CreateGroundPoint(vp.GetActivePoint()));
				}
			}
			catch(Exception) {}
		}

		/// <summary>
		/// Looks up the manager node by Id through an absolute path and updates it; otherwise it
		/// appends a new node. Nothing is added when there is no ViewPlex node or no document root.
		/// </summary>
		public void SetViewPortManagerNode(ViewPortManager mgr)
		{
			try
			{
				XmlNode vpNode = _doc.DocumentElement.SelectSingleNode("descendant::ViewPlex");
				XmlNode vpmNode = Find("/Project/ViewPlex/ViewPortManager", mgr.InstanceNumber);

				if(vpmNode != null)
				{
					UpdateViewPortManagerNode(vpmNode, mgr);
				}
				else if (vpNode != null)
				{
					vpNode.AppendChild(CreateViewPortManagerNode(mgr));
				}
			}
			catch(Exception) {}
		}

		/// <summary>
		/// SetNamedItem replaces an attribute of the same name, so repeated saves never duplicate
		/// Name, Rows, Cols or Id.
		/// </summary>
		private void UpdateViewPortManagerAttributes(XmlNode mgrNode, ViewPortManager mgr)
		{
			XmlAttribute attr = _doc.CreateAttribute("Name");
			attr.Value = mgr.Text;
			mgrNode.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Rows");
			attr.Value = mgr.NumRows.ToString();
			mgrNode.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Cols");
			attr.Value = mgr.NumCols.ToString();
			mgrNode.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Id");
			attr.Value = mgr.InstanceNumber.ToString();
			mgrNode.Attributes.SetNamedItem(attr);
		}

		/// <summary>
		/// WindowState, Position and IsMdiChild are only rewritten when present, never created.
		/// Ports are matched by Id within this manager, and nodes for ports that no longer exist
		/// stay in the file.
		/// </summary>
		private void UpdateViewPortManagerNode(XmlNode mgrNode, ViewPortManager mgr)
		{
			UpdateViewPortManagerAttributes(mgrNode, mgr);

			XmlNode winState = mgrNode.SelectSingleNode("descendant::WindowState");
			if (winState != null)
				winState.FirstChild.Value = mgr.WindowState.ToString();

			//Only save position if its not minimized
			if (mgr.WindowState != FormWindowState.Minimized)
			{
				XmlNode pos = mgrNode.SelectSingleNode("descendant::Position");
				if (pos != null)
					UpdatePositionAttributes(pos, mgr.DesktopBounds);
			}

			XmlNode mdi = mgrNode.SelectSingleNode("descendant::IsMdiChild");
			if (mdi != null)
			{
				// Written as "True" or "False"; on reload ViewPortManagerReloadPrefs reads it into
				// Docked.
				mdi.FirstChild.Value = (mgr.MdiParent != null).ToString();
			}
		
			foreach (ViewPort vp in mgr.m_ViewPorts)
			{
				XmlNode vpNode = FindFrom(mgrNode, "descendant::ViewPort", vp.InstanceNumber);

				if (vpNode != null)
				{
					UpdateViewPortNode(vpNode, vp);
				}
				else
				{
					mgrNode.AppendChild(CreateViewPortNode(vp));
				}
			}
		}

		/// <summary>
		/// Children go in this order: Position, WindowState, IsMdiChild, then one ViewPort node per
		/// port.
		/// </summary>
		private XmlNode CreateViewPortManagerNode(ViewPortManager mgr)
		{
			XmlElement mgrNode = _doc.CreateElement("ViewPortManager");

			UpdateViewPortManagerAttributes(mgrNode, mgr);
			mgrNode.AppendChild( CreatePositionNode( mgr.DesktopBounds ) );
			
			XmlElement winState = _doc.CreateElement("WindowState");
			winState.AppendChild(_doc.CreateTextNode(mgr.WindowState.ToString()));
			mgrNode.AppendChild(winState);

			XmlElement mdi = _doc.CreateElement("IsMdiChild");
			mdi.AppendChild(_doc.CreateTextNode((mgr.MdiParent != null).ToString()));
			mgrNode.AppendChild(mdi);

			foreach (ViewPort vp in mgr.m_ViewPorts)
			{
				mgrNode.AppendChild(CreateViewPortNode(vp));
			}

			return mgrNode;
		}

		/// <summary>
		/// Layout holds the ViewMode name, which the reload code compares against the PortLayout
		/// names. Zoom uses the current culture both when written and when read back.
		/// </summary>
		private void UpdateViewPortAttributes(XmlNode vn, ViewPort vp)
		{
			XmlAttribute attr = _doc.CreateAttribute("Id");
			attr.Value = vp.InstanceNumber.ToString();
			vn.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Layout");
			attr.Value = vp.ViewMode.ToString();
			vn.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("CursorMode");
			attr.Value = vp.CusorModeString;
			vn.Attributes.SetNamedItem(attr);
			
			attr = _doc.CreateAttribute("Epipolar");
			attr.Value = vp.Epipolar.ToString();
			vn.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("InvertStereo");
			attr.Value = vp.InvertStereo.ToString();
			vn.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Zoom");
			attr.Value = vp.Zoom.ToString();
			vn.Attributes.SetNamedItem(attr);
		}

		private XmlNode CreateViewPortNode(ViewPort vp)
		{
			XmlElement vpNode = _doc.CreateElement("ViewPort");

			UpdateViewPortAttributes(vpNode, vp);

			vpNode.AppendChild(CreateImagesNode(vp));

			return vpNode;
		}

		private void UpdateViewPortNode(XmlNode node, ViewPort vp)
		{
			UpdateViewPortAttributes(node, vp);
		
			// A port node without Images gets a fresh Left/Right pair; one that has Images keeps
			// it and edits it.
			XmlNode imgNode = node.SelectSingleNode("descendant::Images");

			if (imgNode != null)
			{
				UpdateImagesNode(imgNode, vp);
			}
			else
			{
				node.AppendChild(CreateImagesNode(vp));
			}
		}

		/// <summary>
		/// A missing oriented image is written as an empty Filename, so the attribute always exists
		/// for the reload code.
		/// </summary>
		private void UpdateImageAttributes(XmlNode img, IOrientedImage oi, double brightness, double contrast)
		{
			XmlAttribute attr = _doc.CreateAttribute("Filename");
	
			if (oi != null)
			{
				attr.Value = oi.Imagename;
			}
			else
			{
				attr.Value = "";
			}
			img.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Brightness");
			attr.Value = brightness.ToString();
			img.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Contrast");
			attr.Value = contrast.ToString();
			img.Attributes.SetNamedItem(attr);
		}

		/// <summary>
		/// Only existing Left and Right nodes are updated; a missing one is not recreated here.
		/// </summary>
		private void UpdateImagesNode(XmlNode node, ViewPort vp)
		{
			XmlNode left = node.SelectSingleNode("descendant::Left");

			if (left != null)
				UpdateImageAttributes(left, vp.LeftOrientedImage, vp.LeftBrightness, vp.LeftContrast);

			XmlNode right = node.SelectSingleNode("descendant::Right");

			if (right != null)
				UpdateImageAttributes(right, vp.RightOrientedImage, vp.RightBrightness, vp.RightContrast);
		}

		private XmlNode CreateImagesNode(ViewPort vp)
		{
			XmlElement imagesNode = _doc.CreateElement("Images");
			XmlElement left = _doc.CreateElement("Left");
			XmlElement right = _doc.CreateElement("Right");

			UpdateImageAttributes(left, vp.LeftOrientedImage, vp.LeftBrightness, vp.LeftContrast);
			UpdateImageAttributes(right, vp.RightOrientedImage, vp.RightBrightness, vp.RightContrast);

			imagesNode.AppendChild(left);
			imagesNode.AppendChild(right);

			return imagesNode;
		}
		
		private void UpdateGroundPointAttributes(XmlNode n, double x, double y, double z)
		{
			XmlAttribute attr = _doc.CreateAttribute("X");
			attr.Value = x.ToString();
			n.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Y");
			attr.Value = y.ToString();
			n.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Z");
			attr.Value = z.ToString();
			n.Attributes.SetNamedItem(attr); 
		}

		/// <summary>
		/// The active point's coordinates are taken through out parameters and stored as the X, Y
		/// and Z attributes.
		/// </summary>
		private XmlNode CreateGroundPoint(PointMgr pMgr)
		{
			XmlElement groundNode = _doc.CreateElement("Ground");

			double x = 0, y = 0, z = 0;
			
			pMgr.GetPoint(
				out x, 
				out y, 
				out z);

			UpdateGroundPointAttributes(groundNode, x, y, z);

			return groundNode;
		}

		/// <summary>
		/// Attribute order does not matter, because GetPositionFromNode reads each one by name.
		/// </summary>
		private void UpdatePositionAttributes(XmlNode pos, Rectangle r)
		{
			XmlAttribute attr = _doc.CreateAttribute("X");
			attr.Value = r.X.ToString();
			pos.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Y");
			attr.Value = r.Y.ToString();
			pos.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Height");
			attr.Value = r.Height.ToString();
			pos.Attributes.SetNamedItem(attr);

			attr = _doc.CreateAttribute("Width");
			attr.Value = r.Width.ToString();
			pos.Attributes.SetNamedItem(attr);
		}

		private XmlNode CreatePositionNode(Rectangle r)
		{
			XmlElement positionNode = _doc.CreateElement("Position");
			UpdatePositionAttributes(positionNode, r);
			return positionNode;
		}

		/// <summary>
		/// Takes the first element with this name anywhere under the root, then its first Position
		/// descendant; "ViewPlex" gives the main window's own bounds.
		/// </summary>
		public Rectangle GetPosition(string nodeName)
		{
			return GetPositionFromNode(_doc.DocumentElement.SelectSingleNode("descendant::" + nodeName));
		}

		/// <summary>
		/// Uses the node itself if it is a Position node, otherwise its first Position descendant.
		/// A null node or a missing Position throws a NullReferenceException.
		/// </summary>
		public Rectangle GetPositionFromNode(XmlNode node)
		{
			XmlNode posNode = node;

			if (node.Name != "Position")
				posNode = node.SelectSingleNode("descendant::Position");

			XmlAttributeCollection attrs = posNode.Attributes;

			if (attrs == null)
				throw new Exception("Null attribute list on Positon node.");
			// This counts all attributes, not the four names; any of X, Y, Width or Height that is
			// absent stays 0.
			if (attrs.Count < 4)
				throw new Exception("Not enough attributes on Position node.");

			Rectangle rtnRect = new Rectangle(0,0,0,0);

			XmlNode cur = attrs.GetNamedItem("X");
			
			if (cur != null)
				rtnRect.X = System.Convert.ToInt32(cur.Value);

			cur = attrs.GetNamedItem("Y");
			
			if (cur != null)
				rtnRect.Y = System.Convert.ToInt32(cur.Value);

			cur = attrs.GetNamedItem("Width");
			
			if (cur != null)
				rtnRect.Width = System.Convert.ToInt32(cur.Value);

			cur = attrs.GetNamedItem("Height");
			
			if (cur != null)
				rtnRect.Height = System.Convert.ToInt32(cur.Value);

			return rtnRect;
		}

		/// <summary>
		/// Returns a detached element, which the caller must append.
		/// </summary>
		public XmlNode CreateWindowState(FormWindowState ws)
		{
			XmlElement winStateNode = _doc.CreateElement("WindowState");
			winStateNode.AppendChild(_doc.CreateTextNode(ws.ToString()));

			return winStateNode;
		}

		public FormWindowState GetWindowState(string nodeName)
		{
			return this.GetWindowStateFromNode(_doc.DocumentElement.SelectSingleNode("descendant::" + nodeName));
		}

		/// <summary>
		/// Any text other than Minimized or Maximized, and a missing WindowState node, both map to
		/// Normal. A null node throws at node.Name.
		/// </summary>
		public FormWindowState GetWindowStateFromNode(XmlNode node)
		{
			XmlNode ws = node;

			if (node.Name != "WindowState")
				ws = node.SelectSingleNode("descendant::WindowState");

			if (ws == null)
				return FormWindowState.Normal;

			string val = ws.FirstChild.Value; 

			if (val == "Minimized")
				return FormWindowState.Minimized;

			if (val == "Maximized")
				return FormWindowState.Maximized;
			
			return FormWindowState.Normal;
		}

		/// <summary>
		/// The XPath is evaluated from the root element; FindFirst instead evaluates it from the
		/// document, for absolute paths.
		/// </summary>
		public XmlNodeList FindAll(string xpath)
		{
			return _doc.DocumentElement.SelectNodes(xpath);
		}

		public XmlNode FindFirst(string xpath)
		{
			return _doc.SelectSingleNode(xpath);
		}

		public XmlNode Find(string xpath, int id)
		{
			return FindFrom(_doc.DocumentElement, xpath, id);
		}

		/// <summary>
		/// Returns the first node whose Id attribute parses to id, skipping nodes without an Id.
		/// Any exception gives null for the whole search: with Ids "2", "x", "5", searching for 5
		/// fails at "x" and returns null.
		/// </summary>
		public XmlNode FindFrom(XmlNode startFrom, string xpath, int id)
		{
			XmlNode rtnNode = null;

			try
			{
				XmlNodeList list = startFrom.SelectNodes(xpath);
			
				if (list.Count != 0)
				{
					for(int i = 0; i < list.Count; i++)
					{
						XmlNode current = list[i];

						// get the id value 
						XmlNode id_nd = current.Attributes.GetNamedItem("Id");

						if (id_nd != null)
						{
							int _id = System.Convert.ToInt32(id_nd.Value);
							if (id == _id)
							{
								rtnNode = current;
								break;
							}
						}
					}
				}
			}
			catch
			{
				rtnNode = null;
			}

			return rtnNode;
		}
	}
}
