/*
 * Provides the shared ILGGMCommand base for terrain editor commands. Subclasses supply OnClick,
 * Caption and Name, while this class stores the checked state, the reference flag, the enabled
 * flag, the terrain model and the viewplex. It also gives fixed defaults for category, help,
 * message and frequency.
 */
using System.Drawing;
using System.Windows.Forms;

using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TECmds;

namespace SelviZa.TECmds
{
	/// <summary>
	/// Summary description for TECmdBase.
	/// </summary>
	public abstract class TECmdBase : SelviZa.TALMETRA.Interop.ILGGMCommand
	{
		bool checkedState;
		bool is_ref;

		/// <summary>
		/// Protected so derived commands can change what the read-only Enabled property reports; it
		/// starts true.
		/// </summary>
		protected bool m_Enabled = true;

		protected SelviZa.TALMETRA.Interop.ITerrainModel model;
		SelviZa.ViewPlexLib.IViewPlex vplex;

		protected TECmdBase () {}

		//-------------------------------------
		public abstract void OnClick ( string token );

		public abstract string Caption { get; }

		public abstract string Name { get; }

		//-------------------------------------
		#region Command

		public virtual int    Bitmap      { get { return 0; } }
		public virtual string Category    { get { return "Terrain Editor"; } }
		/// <summary>
		/// The default just stores the flag; derived tools read it when drawing their buttons.
		/// </summary>
		public virtual bool   Checked     { get { return checkedState; } set { checkedState = value; } }
		public virtual bool isRef { get { return is_ref; } set { is_ref = value; } }
		public virtual bool   Enabled     { get { return m_Enabled; } }
		public virtual int    HelpContextID { get { return 0; } }
		public virtual string HelpFile    { get { return "nofile"; } }
		public virtual string Message     { get { return "The generic command"; } }
		/// <summary>
		/// Falls back to the subclass Caption, so a command without its own tooltip shows its
		/// caption.
		/// </summary>
		public virtual string Tooltip     { get { return Caption; } }
		public virtual int    Frequency   { get { return -1; } } //default

		public virtual void   Clear()     
		{
		}

		//-------------------------------------
		public virtual SelviZa.TALMETRA.Interop.ITerrainModel Model
		{
			get {return model;}
			set {model=value;}
		}

		//-------------------------------------
		public virtual SelviZa.ViewPlexLib.IViewPlex VPlex
		{
			get {return vplex;}
			set {vplex=value;}
		}

		#endregion
	}
}
