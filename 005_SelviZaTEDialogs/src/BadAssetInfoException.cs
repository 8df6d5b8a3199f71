using System;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// A DTM member of the project does not describe itself as an asset.
	/// </summary>
	public class BadAssetInfoException : Exception
	{
		public BadAssetInfoException()
			: base(TerrainEditorDialogsResources.BadAssetInfoException_Message)
		{
		}
	}
}
