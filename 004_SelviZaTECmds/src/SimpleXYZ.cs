namespace SelviZa.TECmds
{
	/// <summary>
	/// A ground position kept as three numbers, such as where the area select tool's button went
	/// down.
	/// </summary>
	internal class SimpleXYZ
	{
		double x;
		double y;
		double z;

		public SimpleXYZ(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public double X { get { return x; } }
		public double Y { get { return y; } }
		public double Z { get { return z; } }
	}
}
