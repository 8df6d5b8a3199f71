/*
 * COM interface holding rendering, selection and edit settings objects, each exposed as a
 * read-write property.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("40854165-2212-4833-8F9F-A36C47212A03")]
	public interface ILoadSettingsCmd
	{	
		SelviZa.TerrainEditorSettings.Interop.IRenderingSettings RenderingSettings 
		{
			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings SelectionSettings 
		{
  			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.IEditSettings EditSettings 
		{
  			get; set;
		}

	}
}
