using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Settings panel for the delete buffer points operator: how near to a breakline a point is deleted.
	/// </summary>
	public class TerrainOpDeleteBufferPtsCtrl : TerrainOpValueCtrl
	{
		public TerrainOpDeleteBufferPtsCtrl()
			: base("Buffer distance:", 0.0, Double.MaxValue)
		{
		}

		protected override bool TakesValue(ITerrainOperator op)
		{
			return op is ITerrainOpDeleteBufferPts;
		}

		protected override double GetValue(ITerrainOperator op)
		{
			return ((ITerrainOpDeleteBufferPts)op).BufferDistance;
		}

		protected override void SetValue(ITerrainOperator op, double value)
		{
			((ITerrainOpDeleteBufferPts)op).BufferDistance = value;
		}
	}
}
