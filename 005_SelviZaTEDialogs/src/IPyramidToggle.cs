/*
 * Fixed-GUID interface that holds an IPyramidStatus object, readable and writable.
 */
using System.Runtime.InteropServices;


namespace SelviZa.TEDialogs
{
	[Guid("BE7DC475-734B-4d7e-8F9B-02A7B3178D1E")]
	public interface IPyramidToggle
	{
		IPyramidStatus PyramidStatus
		{
			get; set;
		}
	}
}
