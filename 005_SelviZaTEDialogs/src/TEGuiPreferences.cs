/*
 * Keeps the terrain editor's preferences as an XML document: a Project root holds a TEData
 * element, whose FileName and RefFileName children store two paths of a TEDisplayCtrl. Initialize
 * builds that skeleton in memory. Save copies the control's current paths into it and writes it
 * out, and Load reads a file and pushes its paths back into the control. Load parses into a
 * separate document, so a loaded file does not become the one Save writes. Save needs Initialize
 * to have run first; otherwise the TEData lookup fails and the error is swallowed.
 */
using System;
using System.Xml;
using System.IO;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for TEGuiPreferences.
	/// </summary>
	class TEGuiPreferences
	{
		private XmlDocument _doc;
		private String      _version;
		private String      _preferenceFile;

		public TEGuiPreferences()
		{
			_doc     = new XmlDocument();
			_version = "1.0";
		}

		// ------------------------------- Initialize -------------------------------
		public void Initialize()
		{
			// With no root yet, InsertBefore with a null reference node appends the declaration,
			// which uses "1.0" from the constructor as its version.
			XmlDeclaration dec = _doc.CreateXmlDeclaration(_version, null, null);
			_doc.InsertBefore(dec, _doc.DocumentElement);

			XmlNode project = _doc.CreateElement("Project");   // project element    

			project.AppendChild(CreateTENode());

			_doc.AppendChild(project);
		}

		// ----------------------------------- Load preference file --------------------------------------
		public void  Load(String path, TEDisplayCtrl te)
		{
			_preferenceFile = path;
			
			XmlDocument preferenceDoc = new XmlDocument();			
			try
			{
				preferenceDoc.Load(path);
			}
			catch(XmlException)
			{				
				// An unreadable or malformed file leaves the control's paths unchanged.
				return;
			}
			catch(Exception)
			{
				return;
			}

			// Load in the file list
			te.FileNamePath       =  GetFileNamePath(preferenceDoc);
			te.RefFileNamePath    =  GetRefFileNamePath(preferenceDoc);
		}

		// ---------------------------------------------------- Save to file -----------------------------------------------------
		public void Save(String path, TEDisplayCtrl te)
		{
			// The in-memory document is refreshed from the control first, and any exception from
			// creating the directory or writing the file is swallowed, so callers get no sign that
			// nothing was written.
			UpdateTENode(te);
						
			// try to save the file
			try
			{
				// Extract DIR name
				string dir = System.IO.Path.GetDirectoryName(path);

				// Check directory
				if(Directory.Exists(dir))
				{
					_doc.Save(path);
				}
				else
				{
					// Make directories then save file..
					Directory.CreateDirectory(dir);
					_doc.Save(path);
				}
			}
			catch(Exception)
			{				
			}
		}

		private XmlNode  CreateTENode()
		{
			// create terrain editor node
			XmlNode te_node = _doc.CreateElement("TEData");			

			// ------ store dtm filename ------
			XmlNode filenameNode  = _doc.CreateElement("FileName");
			// The placeholder is the literal text "null", so until a real path is saved
			// GetFileNamePath returns that string rather than a null reference.
			filenameNode.AppendChild(_doc.CreateTextNode("null"));			
			te_node.AppendChild(filenameNode);

			// ------ store ref filename ------
			XmlNode reffileNode  = _doc.CreateElement("RefFileName");
			reffileNode.AppendChild(_doc.CreateTextNode("null"));			
			te_node.AppendChild(reffileNode);

			return te_node;
		}

		private void      UpdateTENode(TEDisplayCtrl te)
		{			
			try
			{
				XmlNode teData = _doc.SelectSingleNode("/Project/TEData");
								
				// ------------------ FILE NAME --------------------
				XmlNode dtmFile    = teData.SelectSingleNode("descendant::FileName");

				String fileNamePath = te.FileNamePath;

				// A null path removes the element outright; after that the lookup above finds
				// nothing, so later non-null paths are not written back into this document.
				if(fileNamePath == null)
				{
					teData.RemoveChild(dtmFile);
				}
				else if(dtmFile != null)
				{
					dtmFile.FirstChild.Value = fileNamePath;
				}
						
				XmlNode refFile    = teData.SelectSingleNode("descendant::RefFileName");

				fileNamePath = te.RefFileNamePath;

				if(fileNamePath == null)
				{
					teData.RemoveChild(refFile);
				}
				else if(refFile != null)
				{
					refFile.FirstChild.Value = fileNamePath;
				}
			}
			catch(Exception)
			{				
			}
		}

		// --------------------------------------------------------------------------------------------------
		// --------------------------------------------------------------------------------------------------
		// --------------------------------------------------------------------------------------------------
		public String GetFileNamePath(XmlDocument doc)
		{
			String fileNamePath     = null;

			try
			{
				XmlNode teData   = doc.SelectSingleNode("/Project/TEData");
				XmlNode dtmFile  = teData.SelectSingleNode("descendant::FileName");

				if(dtmFile != null)
				{			
					// An element with no text child makes FirstChild null; the exception is caught
					// and null is returned, as it is when TEData is absent.
					fileNamePath     = dtmFile.FirstChild.Value;
				}
			}
			catch(Exception)
			{				
			}
			return fileNamePath;
		}

		public String GetRefFileNamePath(XmlDocument doc)
		{
			String refFileNamePath     = null;

			try
			{
				XmlNode teData   = doc.SelectSingleNode("/Project/TEData");
				XmlNode refFile  = teData.SelectSingleNode("descendant::RefFileName");

				if(refFile != null)
				{			
					refFileNamePath     = refFile.FirstChild.Value;
				}
			}
			catch(Exception)
			{				
			}
			return refFileNamePath;
		}

		// ------------------------------- FindDefaultPathForProject -------------------------------
		public String FindDefaultPathForProject()
		{
			String preferenceFile = null;

			// Only the first ;-separated entry starting with $USERPROFILE is used.
			// "$USERPROFILE\TALMETRA" with USERPROFILE C:\Users\me gives C:\Users\me\TALMETRA\ Project
			// Preferences\TE.xml, with a leading space in the folder name. If the variable is
			// unset or no entry matches, the result is "".
			String path  =  System.Environment.GetEnvironmentVariable("TALMETRA_PREFERENCES_PATH");

			if(path == null)
			{
				return "";
			}

			// split the path based on semicolon
			String [] paths = path.Split(';');
			foreach(String p in paths)
			{
				// expand the path
				if(p.StartsWith("$USERPROFILE"))
				{
					// If USERPROFILE is unset, userDir is null, and Replace with null just deletes
					// "$USERPROFILE", leaving the rest of the entry.
					String userDir = System.Environment.GetEnvironmentVariable("USERPROFILE");

					// append
					char   sep = System.IO.Path.DirectorySeparatorChar;
                    path = @p + sep + " Project Preferences" + sep + System.IO.Path.GetFileName(System.IO.Path.ChangeExtension("TE.abc", ".xml"));

					// replace USERPROFILE with correct dir
					path = path.Replace("$USERPROFILE", userDir);
					preferenceFile = path;
					
					return preferenceFile;
				}
			}
						
			// Not found
			return "";
		}

		// --------------------------------------------------------------------------------------------------
		// --------------------------------------------------------------------------------------------------
		// --------------------------------------------------------------------------------------------------
		public XmlNodeList FindAll(string xpath)
		{
			// Relative XPath is evaluated from the Project root; this throws if Initialize has not
			// created a root.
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
		
		public XmlNode FindFrom(XmlNode startFrom, string xpath, int id)
		{
			XmlNode node = null;

			try
			{
				// grab list of nodes
				XmlNodeList nodes = startFrom.SelectNodes(xpath);

				// check number of nodes
				if (nodes.Count != 0)
				{
					// The first node whose Id attribute equals id wins; nodes without an Id
					// attribute are skipped.
					for(int i = 0; i < nodes.Count; i++)
					{
						XmlNode temp = nodes[i];
						// look for ID in the attribute
						XmlNode attribute  = temp.Attributes.GetNamedItem("Id");
						if(attribute != null)
						{
							// A non-numeric Id makes Convert.ToInt32 throw, which ends the whole
							// search with null even if a later node would match; Ids "x" then "5"
							// searched for 5 give null.
							if(id == Convert.ToInt32(attribute.Value))
							{
								node = temp;
								break;
							}
						}
					}
				}
			}
			catch
			{
				node = null;
			}

			return node;
		}
	}
}
