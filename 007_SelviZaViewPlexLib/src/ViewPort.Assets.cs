using System;
using System.Collections.Generic;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib.SettingsDlg;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// The ViewPort's assets: the images and image pair it shows, the layers it holds by asset, and how
	/// its images are adjusted.
	/// </summary>
	public partial class ViewPort
	{
		private IOrientedImage m_leftImage;
		private IOrientedImage m_rightImage;
		private IAssetInfo m_leftAsset;
		private IAssetInfo m_rightAsset;
		private IAssetInfo m_pairAsset;
		private IImagePair m_imagePair;
		/// <summary>The layers added to the display, each with the asset it renders (null for none).</summary>
		private readonly List<KeyValuePair<IDvoLayer, IAssetInfo>> m_layers = new List<KeyValuePair<IDvoLayer, IAssetInfo>>();
		/// <summary>Assets rendered by their host through CustomAssetLoaded.</summary>
		private readonly List<IAssetInfo> m_customAssets = new List<IAssetInfo>();

		private double m_leftBrightness = 0.5, m_leftContrast = 0.5;
		private double m_rightBrightness = 0.5, m_rightContrast = 0.5;
		private bool m_hasStretch;
		private dvoRasterStretchType m_stretchType = dvoRasterStretchType.RS_MINMAX;
		private bool m_localDRA;
		private bool m_backupDRA;
		private bool m_lockDRA;

		#region Loaded images

		public bool IsLeftImageLoaded
		{
			get { return m_leftImage != null; }
		}

		public bool IsRightImageLoaded
		{
			get { return m_rightImage != null; }
		}

		/// <summary>True when both eyes have an image, so that the view is stereo.</summary>
		public bool IsImagePairLoaded
		{
			get { return m_leftImage != null && m_rightImage != null; }
		}

		public IOrientedImage LeftOrientedImage
		{
			get { return m_leftImage; }
		}

		public IOrientedImage RightOrientedImage
		{
			get { return m_rightImage; }
		}

		/// <summary>The image pair shown, when the images came as a pair.</summary>
		public IImagePair ImagePair
		{
			get { return m_imagePair; }
		}

		public bool LeftImageVisible
		{
			get { return ImageLayer(true) != null && ImageLayer(true).Enabled; }
			set
			{
				if (ImageLayer(true) != null)
					SetLayerVisible(ImageLayer(true), value);
			}
		}

		public bool RightImageVisible
		{
			get { return ImageLayer(false) != null && ImageLayer(false).Enabled; }
			set
			{
				if (ImageLayer(false) != null)
					SetLayerVisible(ImageLayer(false), value);
			}
		}

		private IDvoLayer ImageLayer(bool left)
		{
			IDvoLayer leftLayer, rightLayer;
			m_display.GetStereoLayers(out leftLayer, out rightLayer);
			return left ? leftLayer : rightLayer;
		}

		#endregion

		#region Rendering assets

		public bool RenderAsset(IAssetInfo ai)
		{
			return RenderAssetEx(ai, ViewPortManagerDropTargets.Pair);
		}

		/// <summary>
		/// An image pair is shown in both eyes; an oriented image in the eye the target names (the left one
		/// for a pair target); a layer is added; any other asset is handed to its host through CustomAssetLoaded.
		/// </summary>
		public bool RenderAssetEx(IAssetInfo ai, ViewPortManagerDropTargets target)
		{
			if (ai == null)
				return false;
			IImagePair pair = ai as IImagePair;
			IOrientedImage image = ai as IOrientedImage;
			IDvoLayer layer = ai as IDvoLayer;
			if (pair != null)
			{
				if (pair.LeftImage == null || pair.RightImage == null)
					return false;
				if (!LoadImage(true, pair.LeftImage, ai) || !LoadImage(false, pair.RightImage, ai))
					return false;
				m_imagePair = pair;
				m_pairAsset = ai;
				PlaceAfterLoad();
				if (ImagePairLoaded != null)
					ImagePairLoaded(this, pair);
			}
			else if (image != null)
			{
				bool left = target != ViewPortManagerDropTargets.Right;
				if (!LoadImage(left, image, ai))
					return false;
				PlaceAfterLoad();
				if (ImageLoaded != null)
					ImageLoaded(this, image);
			}
			else if (layer != null)
			{
				AddLayer(layer, ai);
				return true;
			}
			else
			{
				if (!m_customAssets.Contains(ai))
					m_customAssets.Add(ai);
				if (CustomAssetLoaded != null)
					CustomAssetLoaded(this, ai, ai);
				return true;
			}
			RaiseUpdateGUI();
			return true;
		}

		/// <summary>
		/// Puts an image into one eye in place of the one there, with its raster from the main window's cache,
		/// and lists its image layer under the asset.
		/// </summary>
		private bool LoadImage(bool left, IOrientedImage image, IAssetInfo ai)
		{
			IRaster raster = null;
			ViewPlex plex = Plex;
			if (plex != null)
			{
				try
				{
					raster = plex.AcquireRasterForImage(image.Imagename) as IRaster;
				}
				catch (Exception)
				{
					return false;
				}
			}
			UnloadImage(left, true);
			m_display.SetImage(left, image, raster);
			if (left)
			{
				m_leftImage = image;
				m_leftAsset = ai;
			}
			else
			{
				m_rightImage = image;
				m_rightAsset = ai;
			}
			ApplyImageAdjustment();
			if (LayerAdded != null)
				LayerAdded(this, ImageLayer(left), ai);
			return true;
		}

		/// <summary>Takes the image out of one eye, giving its raster back to the cache; the pair goes with it.</summary>
		private void UnloadImage(bool left, bool release)
		{
			IOrientedImage image = left ? m_leftImage : m_rightImage;
			if (image == null)
				return;
			IDvoLayer layer = ImageLayer(left);
			IAssetInfo ai = left ? m_leftAsset : m_rightAsset;
			ViewPlex plex = Plex;
			if (release && plex != null)
				plex.ReleaseRasterForImage(image.Imagename);
			m_display.SetImage(left, null, null);
			if (left)
			{
				m_leftImage = null;
				m_leftAsset = null;
			}
			else
			{
				m_rightImage = null;
				m_rightAsset = null;
			}
			if (m_pairAsset != null)
			{
				m_pairAsset = null;
				m_imagePair = null;
			}
			if (LayerRemoved != null)
				LayerRemoved(this, layer, ai);
		}

		/// <summary>
		/// Where the view goes after images are loaded, by the image load preference: the cursor stays where it
		/// is when the preference allows it, else it moves to the middle of the images; the zoom stays. A
		/// caller that has placed the cursor itself (the ground control point panel) loads with
		/// NoImportDocumentTracking, and the cursor stays.
		/// </summary>
		private void PlaceAfterLoad()
		{
			VPPreferences prefs = Preferences;
			ImageLoadPref pref = prefs == null ? ImageLoadPref.LoadDefaultAlways : prefs.imageLoad;
			double x, y, z;
			m_display.GetGroundPoint(out x, out y, out z);
			bool keep;
			switch (pref)
			{
				case ImageLoadPref.LoadDefaultAlways:
					keep = false;
					break;
				case ImageLoadPref.LoadCurrentAlways:
				case ImageLoadPref.NoImportDocumentTracking:
					keep = true;
					break;
				case ImageLoadPref.LoadCurrentIfInOverlap:
					keep = (!IsLeftImageLoaded || InImage(true, x, y, z)) && (!IsRightImageLoaded || InImage(false, x, y, z));
					break;
				case ImageLoadPref.LoadCurrentIfInLR:
					keep = InImage(true, x, y, z) || InImage(false, x, y, z);
					break;
				default:
					return;
			}
			if (keep)
				RecenterImage();
			else
				MoveToDefaultLoadPoint();
		}

		private bool InImage(bool left, double x, double y, double z)
		{
			double l = 0, s = 0;
			return (left ? IsLeftImageLoaded : IsRightImageLoaded)
				&& GroundToImage(left ? ImageSelection.Left : ImageSelection.Right, x, y, z, ref l, ref s);
		}

		public bool IsRenderingAsset(IAssetInfo ai)
		{
			if (ai == null)
				return false;
			if (ai == m_leftAsset || ai == m_rightAsset || ai == m_pairAsset || m_customAssets.Contains(ai))
				return true;
			foreach (KeyValuePair<IDvoLayer, IAssetInfo> entry in m_layers)
			{
				if (entry.Value == ai)
					return true;
			}
			return false;
		}

		/// <summary>Takes the asset out of the view: its images, its layers, or its host's rendering.</summary>
		public void RemoveAsset(IAssetInfo ai)
		{
			if (ai == null)
				return;
			if (ai == m_leftAsset)
				UnloadImage(true, true);
			if (ai == m_rightAsset)
				UnloadImage(false, true);
			m_customAssets.Remove(ai);
			foreach (KeyValuePair<IDvoLayer, IAssetInfo> entry in m_layers.ToArray())
			{
				if (entry.Value == ai)
					RemoveLayer(entry.Key);
			}
			RaiseUpdateGUI();
		}

		/// <summary>Empties the display. The rasters stay acquired: whoever clears releases them.</summary>
		public void ClearDisplay()
		{
			m_display.ClearDisplay();
			m_leftImage = m_rightImage = null;
			m_leftAsset = m_rightAsset = m_pairAsset = null;
			m_imagePair = null;
		}

		#endregion

		#region Layers and feedback

		public void AddLayer(IDvoLayer layer, IAssetInfo ai)
		{
			if (layer == null || AssetEntry(layer) >= 0)
				return;
			m_layers.Add(new KeyValuePair<IDvoLayer, IAssetInfo>(layer, ai));
			m_display.AddLayer(layer);
			if (LayerAdded != null)
				LayerAdded(this, layer, ai);
		}

		public void RemoveLayer(IDvoLayer layer)
		{
			int index = AssetEntry(layer);
			if (index < 0)
				return;
			IAssetInfo ai = m_layers[index].Value;
			m_layers.RemoveAt(index);
			m_display.RemoveLayer(layer);
			if (LayerRemoved != null)
				LayerRemoved(this, layer, ai);
		}

		private int AssetEntry(IDvoLayer layer)
		{
			for (int i = 0; i < m_layers.Count; i++)
			{
				if (m_layers[i].Key == layer)
					return i;
			}
			return -1;
		}

		private IAssetInfo AssetOf(IDvoLayer layer)
		{
			if (layer != null && layer == ImageLayer(true))
				return m_leftAsset;
			if (layer != null && layer == ImageLayer(false))
				return m_rightAsset;
			int index = AssetEntry(layer);
			return index < 0 ? null : m_layers[index].Value;
		}

		/// <summary>The image layers first, then the added layers in the order they came.</summary>
		public IDvoEnumLayers EnumerateLayers()
		{
			IDvoEnumLayers layers;
			m_display.GetStereoLayerList(out layers);
			return layers;
		}

		/// <summary>Shows or hides a layer; LayerShown or LayerHidden is raised only when that changes it.</summary>
		public void SetLayerVisible(IDvoLayer layer, bool visible)
		{
			if (layer == null || layer.Enabled == visible)
				return;
			layer.Enabled = visible;
			m_display.UpdateDisplay();
			if (visible && LayerShown != null)
				LayerShown(this, layer, AssetOf(layer));
			else if (!visible && LayerHidden != null)
				LayerHidden(this, layer, AssetOf(layer));
		}

		public bool IsLayerVisible(IDvoLayer layer)
		{
			return layer != null && layer.Enabled;
		}

		public void AddFeedback(IDvoFeedbackObject feedback)
		{
			m_display.AddFeedback(feedback);
		}

		public void RemoveFeedback(IDvoFeedbackObject feedback)
		{
			m_display.RemoveFeedback(feedback);
		}

		private bool m_showGroundFeedback = true, m_showLeftFeedback = true, m_showRightFeedback = true;

		/// <summary>Shows the ground point's cursor in the stereo pane.</summary>
		public void ShowGroundFeedback(bool showgpf)
		{
			m_showGroundFeedback = showgpf;
			m_display.SetCursorVisibility(m_showGroundFeedback, m_showLeftFeedback, m_showRightFeedback);
		}

		/// <summary>Shows the cursor in the left image's pane.</summary>
		public void ShowLeftFeedback(bool showlf)
		{
			m_showLeftFeedback = showlf;
			m_display.SetCursorVisibility(m_showGroundFeedback, m_showLeftFeedback, m_showRightFeedback);
		}

		/// <summary>Shows the cursor in the right image's pane.</summary>
		public void ShowRightFeedback(bool showrf)
		{
			m_showRightFeedback = showrf;
			m_display.SetCursorVisibility(m_showGroundFeedback, m_showLeftFeedback, m_showRightFeedback);
		}

		#endregion

		#region Brightness and contrast

		/// <summary>The step of one increment; brightness and contrast go from 0 to 1, 0.5 being neutral.</summary>
		public double BrightnessContrastIncrement
		{
			get { return 0.01; }
		}

		public double LeftBrightness
		{
			get { return m_leftBrightness; }
			set { SetBrightness(ImageSelection.Left, value); }
		}

		public double LeftContrast
		{
			get { return m_leftContrast; }
			set { SetContrast(ImageSelection.Left, value); }
		}

		public double RightBrightness
		{
			get { return m_rightBrightness; }
			set { SetBrightness(ImageSelection.Right, value); }
		}

		public double RightContrast
		{
			get { return m_rightContrast; }
			set { SetContrast(ImageSelection.Right, value); }
		}

		private static double Limit(double value)
		{
			return Math.Max(0, Math.Min(1, value));
		}

		public void SetBrightness(ImageSelection whichImage, double brightness)
		{
			if (whichImage != ImageSelection.Right)
				m_leftBrightness = Limit(brightness);
			if (whichImage != ImageSelection.Left)
				m_rightBrightness = Limit(brightness);
			ApplyImageAdjustment();
		}

		public void SetContrast(ImageSelection whichImage, double contrast)
		{
			if (whichImage != ImageSelection.Right)
				m_leftContrast = Limit(contrast);
			if (whichImage != ImageSelection.Left)
				m_rightContrast = Limit(contrast);
			ApplyImageAdjustment();
		}

		/// <summary>Each chosen image moves by the same amount from its own brightness.</summary>
		public void AdjustBrightness(ImageSelection whichImage, double deltaBrightness)
		{
			if (whichImage != ImageSelection.Right)
				m_leftBrightness = Limit(m_leftBrightness + deltaBrightness);
			if (whichImage != ImageSelection.Left)
				m_rightBrightness = Limit(m_rightBrightness + deltaBrightness);
			ApplyImageAdjustment();
		}

		public void AdjustContrast(ImageSelection whichImage, double deltaContrast)
		{
			if (whichImage != ImageSelection.Right)
				m_leftContrast = Limit(m_leftContrast + deltaContrast);
			if (whichImage != ImageSelection.Left)
				m_rightContrast = Limit(m_rightContrast + deltaContrast);
			ApplyImageAdjustment();
		}

		public void AdjustBrightnessByIncrement(ImageSelection whichImage, int incBrightness)
		{
			AdjustBrightness(whichImage, incBrightness * BrightnessContrastIncrement);
		}

		public void AdjustContrastByIncrement(ImageSelection whichImage, int incContrast)
		{
			AdjustContrast(whichImage, incContrast * BrightnessContrastIncrement);
		}

		private void ApplyImageAdjustment()
		{
			m_display.SetImageAdjustment(true, m_leftBrightness, m_leftContrast);
			m_display.SetImageAdjustment(false, m_rightBrightness, m_rightContrast);
		}

		#endregion

		#region Stretch (dynamic range adjustment)

		private void ApplyStretchPreferences(VPPreferences prefs)
		{
			m_hasStretch = prefs.stretch8BitImages;
			m_localDRA = prefs.localizedDRA;
			m_stretchType = prefs.draStretch;
			m_lockDRA = false;
			ApplyStretch();
		}

		/// <summary>Neutral brightness and contrast, and the stretch the preferences give.</summary>
		public void ResetImageStretch()
		{
			m_leftBrightness = m_leftContrast = m_rightBrightness = m_rightContrast = 0.5;
			ApplyImageAdjustment();
			if (Preferences != null)
				ApplyStretchPreferences(Preferences);
		}

		public bool hasStretch()
		{
			return m_hasStretch;
		}

		/// <summary>Turns the stretch on or off; with apply false it is only noted for the next display update.</summary>
		public void SetImageStretch(bool apply, bool stretch)
		{
			m_hasStretch = stretch;
			if (apply)
				ApplyStretch();
		}

		/// <summary>Local: the stretch is taken from what is visible rather than from the whole image.</summary>
		public void GetDRAProperties(out bool local, out bool backup)
		{
			local = m_localDRA;
			backup = m_backupDRA;
		}

		public void SetDRAProperties(bool local, bool backup)
		{
			m_localDRA = local;
			m_backupDRA = backup;
			if (!local)
				m_lockDRA = false;
			ApplyStretch();
		}

		/// <summary>Keeps a local stretch as it is while the view moves.</summary>
		public void LockDRA(bool locked)
		{
			m_lockDRA = locked;
			ApplyStretch();
		}

		public bool IsLockDRA()
		{
			return m_lockDRA;
		}

		public dvoRasterStretchType RasterStretchType
		{
			get { return m_stretchType; }
			set
			{
				m_stretchType = value;
				ApplyStretch();
			}
		}

		private void ApplyStretch()
		{
			m_display.RasterStretchType = m_hasStretch ? (int)m_stretchType : (int)dvoRasterStretchType.RS_NONE;
			m_display.SetStretchArea(m_localDRA, m_lockDRA);
		}

		#endregion
	}
}
