namespace SelviZa.TECmds
{
	/// <summary>
	/// A ground position kept as three numbers, such as where the area select tool's button went
	/// down: the breakline digitizing's point under this name.
	/// </summary>
	internal class SimpleXYZ : SelviZa.Utils.ManagedXYZPoint
	{
		public SimpleXYZ(double x, double y, double z) : base(x, y, z)
		{
		}
	}
}
