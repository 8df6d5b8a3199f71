namespace SelviZa.TECmds
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The edit panel's geomorphic tool: the breakline tool under its own name, digitizing the
	/// open path that a geomorphic edit of a gridded DTM follows.
	/// </summary>
	[Guid("5B1E8C2A-7D43-4F0B-9A61-3C2E8D4F7A10")]
	public class GeomorphicTool : BreaklineTool
	{
		/// <summary>
		/// A path is always open, whatever the breakline settings say.
		/// </summary>
		public override bool AddAsClosedBreaklines()
		{
			return false;
		}

		public override string Caption { get { return "Geomorphic Tool"; } }

		public override string Name { get { return "GeomorphicTool"; } }
	}
}
