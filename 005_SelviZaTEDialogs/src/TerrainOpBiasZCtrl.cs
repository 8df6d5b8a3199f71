using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Settings panel for the bias Z operator: the height added to each point.
	/// </summary>
	public class TerrainOpBiasZCtrl : TerrainOpValueCtrl
	{
		public TerrainOpBiasZCtrl()
			: base("Elevation bias:", -Double.MaxValue, Double.MaxValue)
		{
		}

		protected override bool TakesValue(ITerrainOperator op)
		{
			return op is ITerrainOpBiasZ;
		}

		protected override double GetValue(ITerrainOperator op)
		{
			return ((ITerrainOpBiasZ)op).Bias;
		}

		protected override void SetValue(ITerrainOperator op, double value)
		{
			((ITerrainOpBiasZ)op).Bias = value;
		}
	}
}
