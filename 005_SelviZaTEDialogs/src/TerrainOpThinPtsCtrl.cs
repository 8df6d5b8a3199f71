using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Settings panel for the thin points and the smooth and thin points operators: the height
	/// tolerance within which a point is dropped.
	/// </summary>
	public class TerrainOpThinPtsCtrl : TerrainOpValueCtrl
	{
		public TerrainOpThinPtsCtrl()
			: base("Z tolerance:", 0.0, Double.MaxValue)
		{
		}

		protected override bool TakesValue(ITerrainOperator op)
		{
			return op is ITerrainOpThinPts || op is ITerrainOpSmoothAndThinPts;
		}

		protected override double GetValue(ITerrainOperator op)
		{
			ITerrainOpThinPts thin = op as ITerrainOpThinPts;
			if (thin != null)
				return thin.Tolerance;
			return ((ITerrainOpSmoothAndThinPts)op).Tolerance;
		}

		protected override void SetValue(ITerrainOperator op, double value)
		{
			ITerrainOpThinPts thin = op as ITerrainOpThinPts;
			if (thin != null)
				thin.Tolerance = value;
			else
				((ITerrainOpSmoothAndThinPts)op).Tolerance = value;
		}
	}
}
