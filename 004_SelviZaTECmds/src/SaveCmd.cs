/*
 * Saves the loaded DTM's edits when the command runs: OnClick asks the model to save through IEdit
 * and does nothing when the model lacks that interface.
 */
namespace SelviZa.TECmds
{
	using System.Runtime.InteropServices;
	using SelviZa.TALMETRA.Interop;

	/// <summary>
	/// Writes the edits of the loaded DTM to its file.
	/// </summary>
	[Guid("0E6A2F4C-93B1-4D7E-8C25-6A1F0B3D9E21")]
	public class SaveCmd : TECmdBase, ILGGMCommand, ISaveCmd
	{
		private ITerrainDataset dataset = null;

		public override void OnClick(string token)
		{
			IEdit edit = Model as IEdit;
			if (edit != null)
				edit.SaveEdits();
		}

		public override string Caption { get { return "Save"; } }

		public override string Name { get { return "SaveCmd"; } }

		public ITerrainDataset Dataset
		{
			get { return dataset; }
			set { dataset = value; }
		}
	}
}
