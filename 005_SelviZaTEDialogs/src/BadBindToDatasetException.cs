using System;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// The terrain dataset of a DTM file could not be opened; the message names the file.
	/// </summary>
	public class BadBindToDatasetException : Exception
	{
		public BadBindToDatasetException(string name)
			: base(string.Format(TerrainEditorDialogsResources.BadBindToDatasetException_Message, name))
		{
		}
	}
}
