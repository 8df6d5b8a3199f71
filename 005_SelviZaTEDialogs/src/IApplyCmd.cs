/*
 * Fixed-GUID interface that takes two objects through write-only properties, so they cannot be
 * read back.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;


namespace SelviZa.TEDialogs
{
	[Guid("F26AFA71-001E-4c78-8F43-1EEA448DC429")]
	public interface IApplyCmd
	{
		ITerrainOperatorCmd OpCmd {set;}

		ITerrainOpUICtrl OpUiCtrl { set;}
	}
}
