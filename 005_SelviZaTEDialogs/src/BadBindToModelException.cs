using System;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// The terrain model of a DTM could not be opened.
	/// </summary>
	public class BadBindToModelException : Exception
	{
		public BadBindToModelException()
			: base(TerrainEditorDialogsResources.BadBindToModelException_Message)
		{
		}
	}
}
