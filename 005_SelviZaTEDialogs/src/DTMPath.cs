/*
 * Wraps an asset info whose display string is used as a file path. Whether that file exists is
 * checked once, in the constructor, and is not refreshed later.
 */
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	public class DTMPath
	{
		public string ShortName
		{
			get
			{
				return System.IO.Path.GetFileName(Path);
			}
		}

		internal IAssetInfo info;
		public string Path
		{
			get
			{
				return info.DisplayString;
			}
		}

		public IAssetInfo Asset
		{
			get
			{
				return info;
			}
		}

		private bool m_pathExists;
		public bool Exists
		{
			get
			{
				return m_pathExists;
			}
		}

		public DTMPath(IAssetInfo assetInfo, bool readOnly) : this(assetInfo)
		{
			m_readOnly = readOnly;
		}

		public DTMPath(IAssetInfo assetInfo)
		{
			info = assetInfo;
			// Path reads info, so info must be assigned before this check.
			m_pathExists = System.IO.File.Exists(Path);
		}

		private bool m_readOnly;
		public bool ReadOnly
		{
			get
			{
				return m_readOnly;
			}
		}
	}
}
