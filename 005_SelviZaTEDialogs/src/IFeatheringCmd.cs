using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Parameters for a feathering operation applied through an operator command.
	/// </summary>
	[Guid("D785071C-B3A9-411f-812B-13C5B892A32B")]
	public interface IFeatheringCmd 
	{
		/// <summary>
		/// The buffer distance for the feathering operation.
		/// </summary>
		double BufferDistance {
			get;set;
		}

		/// <summary>
		/// Constant tdoFeathering type
		/// </summary>
		tdoFeatheringType FeatheringType {
			get;set;
		}

		/// <summary>
		/// The operator command for the feathering operation.
		/// </summary>
		ITerrainOperatorCmd OpCommand {
			get; set;
		}
	}
}
