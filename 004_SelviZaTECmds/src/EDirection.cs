/*
 * Eight directions numbered 0 to 7, stepping from Right through Down, Left and Up.
 */
namespace SelviZa.TECmds
{
	public enum EDirection
	{
		Right = 0,
		RightDown = 1,
		Down = 2,
		LeftDown = 3,
		Left = 4,
		LeftUp = 5,
		Up = 6,
		RightUp = 7,
	}
}
