/*
 * Extends the Windows Forms menu item with two settable values, a view port and one of four
 * actions, which the item only stores and never acts on.
 */
namespace SelviZa.ViewPlexLib {

    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    /// <summary>
    /// No class interface is generated, so COM clients can reach this type only through interfaces
    /// it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal class ViewPortMenuItem : System.Windows.Forms.MenuItem  {
        #region enums

        public enum Action {
            Add,Remove,AddLeft,AddRight
        }

        #endregion

        #region privates
    
        private IViewPort _v;
        /// <summary>
        /// Defaults to Add, the first enum value, until SelectAction is set.
        /// </summary>
        private ViewPortMenuItem.Action _action;

        #endregion

        #region public properties

        public IViewPort ViewPort { get { return _v; } set { _v = value; } }
        public ViewPortMenuItem.Action SelectAction  { get { return _action; } set { _action = value; } }

        #endregion

        #region constructors...

        public ViewPortMenuItem() : base() {}
        #endregion

    }
}
