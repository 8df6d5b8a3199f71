/*
 * COM interface carrying a terrain model, dataset and viewplex, plus two ILGGMCommand objects
 * named SaveCmd and BLImportCmd, all read-write.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	using SelviZa.LansaVel; // MathLib

	[Guid("95CE8737-49D1-4110-9C63-6E9EB34F9F1D")]
		public interface IDTMBackupCmd
	{	
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainDataset Dataset 
		{
			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex ViewPlex 
		{
			get; set;
		}

		SelviZa.TALMETRA.Interop.ILGGMCommand SaveCmd 
		{
			get; set;
		}
		SelviZa.TALMETRA.Interop.ILGGMCommand BLImportCmd 
		{
			get; set;
		}
	}
}
