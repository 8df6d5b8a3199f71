/*
 * Fixed-GUID interface holding a view and a gridded flag, plus an UnloadDtm call.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	[Guid("18565F0A-78B2-4d8f-ABBD-60B869B0BFA7")]
	public interface IDtmTypeStatus
	{
		IViewPlex ViewPlex {
			get; set;
		}

		bool IsGridded {
			get;set;
		}

		void UnloadDtm();
	}
}
