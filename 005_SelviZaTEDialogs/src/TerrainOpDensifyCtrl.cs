using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Settings panel for the densify operator: the spacing of the points added.
	/// </summary>
	public class TerrainOpDensifyCtrl : TerrainOpValueCtrl
	{
		public TerrainOpDensifyCtrl()
			: base("Point spacing:", 0.0, Double.MaxValue)
		{
		}

		protected override bool TakesValue(ITerrainOperator op)
		{
			return op is ITerrainOpDensifyPts;
		}

		protected override double GetValue(ITerrainOperator op)
		{
			return ((ITerrainOpDensifyPts)op).Spacing;
		}

		protected override void SetValue(ITerrainOperator op, double value)
		{
			((ITerrainOpDensifyPts)op).Spacing = value;
		}
	}
}
