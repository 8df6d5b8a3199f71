using System;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// The project (block) file could not be chosen or opened.
	/// </summary>
	public class BadBlockFileException : Exception
	{
		public BadBlockFileException()
			: base(TerrainEditorDialogsResources.BadBlockFileException_Message)
		{
		}
	}
}
