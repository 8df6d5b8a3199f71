/*
 * COM interface exposing a read-write integer edit type and a write-only edit settings property.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	

	[Guid("7D7BAE47-CAD9-4e0a-88D0-A3FD0317CBA8")]
	public interface IGeomorphicTypeCmd
	{	
		int EditType 
		{
			get; set;
		}
		TerrainEditorSettings.Interop.IEditSettings EditSettings 
		{
			set;
		}
	}
}
