/*
 * Fixed-GUID interface that sets up one import from a path into a terrain model. Model, view and
 * progress callback are write-only; path and edit settings are read-write.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("337A31DD-1C11-4e02-952E-AE12D797ADED")]
	public interface IGeomorphicImpCmd
	{
		ITerrainModel Model 
		{
			set;
		}

		string Path 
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
