/*
 * Fixed-GUID interface for one breakline import or export. Model, view and progress callback are
 * write-only, while path, format, the two flags and edit settings can be read back.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("415C3EB2-199F-46ee-A0AC-6AF394C349F9")]
	public interface IBreaklineImpExpCmd
	{
		ITerrainModel Model 
		{
			set;
		}

	    string Format
		{
			get;
			set;
		}

		string Path 
		{
			get;
			set;
		}

		bool OnlySelected
		{
			get;
			set;
		}
		
		bool Importing
		{
			get;
			set;
		}

		IViewPlex VPlex
		{
			set;
		}
		
		NORTEZA.Progress.IProgressCallback Prog
		{
			set;
		}
		
		IEditSettings EditSettings
		{
			get;
			set;
		}

	}
}
