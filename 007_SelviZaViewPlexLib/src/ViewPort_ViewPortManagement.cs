/*
 * Turns saved preference elements back into values for restoring windows, reading the attribute
 * and element names that GUIPreferenceMgr writes. ViewPortReloadPrefs reads a ViewPort element and
 * lets a missing attribute or bad number throw to its caller. ViewPortManagerReloadPrefs reads a
 * ViewPortManager element, catches every failure, and keeps whatever it had parsed, falling back
 * to its defaults for the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Preferences of a single view port, read back from the saved preferences.
	/// </summary>
	public class ViewPortReloadPrefs
	{
		private int id;
		/// <summary>
		/// Stays at the enum's default value when the Layout text matches none of the five names
		/// checked.
		/// </summary>
		private ViewPort.PortLayout layout;
		private string cursorModeStr;
		private bool epi;
		private bool invertStereo;
		private double zoom;
		/// <summary>
		/// Left null when the Images element has no Left child; the right-side fields behave the
		/// same way.
		/// </summary>
		private string leftName;
		private double leftContrast;
		private double leftBrightness;
		private string rightName;
		private double rightContrast;
		private double rightBrightness;

		public int Id 
		{
			get
			{
				return id;
			}
		}

		public ViewPort.PortLayout Layout
		{
			get
			{
				return layout;
			}
		}

		public string CursorMode
		{
			get
			{
				return cursorModeStr;
			}
		}

		public bool EpiPolarAdj
		{
			get
			{
				return epi;
			}
		}

		public bool InvertStreo
		{
			get
			{
				return invertStereo;
			}
		}

		public double ZoomFactor
		{
			get
			{
				return zoom;
			}
		}

		public string LeftFileName
		{
			get
			{
				return leftName;
			}
		}

		public string RightFileName
		{
			get
			{
				return rightName;
			}
		}

		public double LeftBrightness
		{
			get
			{
				return leftBrightness;
			}
		}

		public double LeftContrast
		{
			get
			{
				return leftContrast;
			}
		}

		public double RightBrightness
		{
			get
			{
				return rightBrightness;
			}
		}

		public double RightContrast
		{
			get
			{
				return rightContrast;
			}
		}

		//Constructor(s)
		public ViewPortReloadPrefs(XmlNode vp)
		{
			// A null node leaves every field at its default. Otherwise each GetNamedItem result is
			// dereferenced at once, so a missing attribute throws a NullReferenceException and a
			// bad number throws a FormatException.
			if (vp != null)
			{
				XmlAttributeCollection attrs = vp.Attributes;

				id = Convert.ToInt32(attrs.GetNamedItem("Id").Value);
				cursorModeStr = attrs.GetNamedItem("CursorMode").Value;
				epi = Convert.ToBoolean(attrs.GetNamedItem("Epipolar").Value);
				invertStereo = Convert.ToBoolean(attrs.GetNamedItem("InvertStereo").Value);
				string layoutStr = attrs.GetNamedItem("Layout").Value;
				zoom = Convert.ToDouble(attrs.GetNamedItem("Zoom").Value);
				
				//convert to port layout
				if (layoutStr == ViewPort.PortLayout.Stereo.ToString())
				{
					layout = ViewPort.PortLayout.Stereo;
				}
				else if (layoutStr == ViewPort.PortLayout.TriView.ToString())
				{
					layout = ViewPort.PortLayout.TriView;
				}
				else if (layoutStr == ViewPort.PortLayout.Split.ToString())
				{
					layout = ViewPort.PortLayout.Split;
				}
				else if (layoutStr == ViewPort.PortLayout.MonoLeft.ToString())
				{
					layout = ViewPort.PortLayout.MonoLeft;
				}
				else if (layoutStr == ViewPort.PortLayout.MonoRight.ToString())
				{
					layout = ViewPort.PortLayout.MonoRight;
				}

				// The left and right images are read independently; a missing side leaves its name
				// null and its values 0.
				XmlNode images = vp.SelectSingleNode("descendant::Images");

				if (images != null)
				{
					XmlNode left = images.SelectSingleNode("descendant::Left");

					if (left != null)
					{
						leftName = left.Attributes.GetNamedItem("Filename").Value;
						leftBrightness = Convert.ToDouble(left.Attributes.GetNamedItem("Brightness").Value);
						leftContrast = Convert.ToDouble(left.Attributes.GetNamedItem("Contrast").Value);
					}

					XmlNode right = images.SelectSingleNode("descendant::Right");

					if (right != null)
					{
						rightName = right.Attributes.GetNamedItem("Filename").Value;
						rightBrightness = Convert.ToDouble(right.Attributes.GetNamedItem("Brightness").Value);
						rightContrast = Convert.ToDouble(right.Attributes.GetNamedItem("Contrast").Value);
					}
				}
			}
		}
	
	}

	public class ViewPortManagerReloadPrefs
	{
		private int _rows;
		private int _cols;
		private FormWindowState _state;
		/// <summary>
		/// This 128x128 default only survives if parsing fails before the bounds are assigned. Once
		/// Rows and Cols parse, a missing Position replaces it with 0,0,0,0.
		/// </summary>
		private Rectangle _bounds = new System.Drawing.Rectangle(0,0,128,128);
		/// <summary>
		/// Stays true unless IsMdiChild is present; "False" sets it to false.
		/// </summary>
		private bool _docked = true;

		public int Rows
		{
			get{ return _rows; }
			set{ _rows = value; }
		}

		public int Cols
		{
			get{ return _cols; }
			set{ _cols = value; }
		}

		public FormWindowState WindowState
		{
			get{ return _state; }
			set{ _state = value; }
		}

		public Rectangle Bounds
		{
			get{ return _bounds; }
			set{ _bounds = value; }
		}

		public bool Docked
		{
			get{ return _docked; }
			set{ _docked = value;}
		}

		//Constructor(s)
		public ViewPortManagerReloadPrefs(XmlNode mgr)
		{
			// A failure stops parsing at that point. A missing Rows attribute, for example, leaves
			// Rows and Cols 0, the state Normal and the bounds 128x128.
			try
			{
				Rows = System.Convert.ToInt32(mgr.Attributes.GetNamedItem("Rows").Value);
				Cols = System.Convert.ToInt32(mgr.Attributes.GetNamedItem("Cols").Value);
				
				XmlNode state = mgr.SelectSingleNode("descendant::WindowState");
				if (state != null)
				{
					string val = state.FirstChild.Value; 
					// Any other text leaves _state at its default, FormWindowState.Normal.
					switch (val)
					{
						case "Normal":
							_state = FormWindowState.Normal;
							break;
						case "Maximized":
							_state = FormWindowState.Maximized;
							break;
						case "Minimized":
							_state = FormWindowState.Minimized;
							break;
						default:
							break;
					}
				}

				XmlNode position = mgr.SelectSingleNode("descendant::Position");
				int x = 0, y = 0, w = 0, h = 0;
				if (position != null)
				{
					x = Convert.ToInt32(position.Attributes.GetNamedItem("X").Value);
					y = Convert.ToInt32(position.Attributes.GetNamedItem("Y").Value);
					w = Convert.ToInt32(position.Attributes.GetNamedItem("Width").Value);
					h = Convert.ToInt32(position.Attributes.GetNamedItem("Height").Value);
				}
				// A Position of X=10, Y=20, Width=300, Height=200 gives Rectangle(10, 20, 300,
				// 200).
				_bounds = new Rectangle(x,y,w,h);

				XmlNode isChild = mgr.SelectSingleNode("descendant::IsMdiChild");
				if (isChild != null)
				{
					Docked = Convert.ToBoolean(isChild.FirstChild.Value);
				}
			}
			catch (Exception ){}
		}
	}
}
