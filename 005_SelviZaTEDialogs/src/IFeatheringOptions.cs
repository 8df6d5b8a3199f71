/*
 * Fixed-GUID interface holding feathering settings: an on/off flag, a feathering type and a
 * distance, all readable and writable.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("E8A905CD-A51D-4791-BE09-64DB3F0D25CE")]
	public interface IFeatheringOptions
	{
		bool Feather {
			get; set;
		}

		tdoFeatheringType FeatheringType {
			get; set;
		}

		double FeatherDistance {
			get; set;
		}
	}
}
