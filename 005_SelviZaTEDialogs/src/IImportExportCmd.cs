/*
 * Fixed-GUID interface for a file operation with a path, a direction flag and a write-only
 * progress callback.
 */
using System;
using System.Runtime.InteropServices;
using NORTEZA;
using NORTEZA.Progress;

namespace SelviZa.TEDialogs
{
	[Guid("33E99949-919C-448a-B4A1-59560539FD61")]
	public interface IImportExportCmd
	{
		string Path 
		{
			get;set;
		}

		bool Importing
		{
			get;set;
		}

		IProgressCallback Prog
		{
			set;
		}
	}
}
