// Small replacement (stand-in) for the ObjectListView library, with only the members this project calls.
using System;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Passed to CellEditFinishing. Handlers may change NewValue, or set Cancel to keep the old value.
    /// The project names it both as CellEditEventArgs and as ObjectListView.CellEditEventArgs (the
    /// nested class derives from this one).
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, OLVListItem item, object newValue)
        {
            Column = column;
            Control = control;
            ListViewItem = item;
            NewValue = newValue;
        }

        public bool Cancel { get; set; }
        public OLVColumn Column { get; private set; }
        /// <summary>The editor over the cell.</summary>
        public Control Control { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public object NewValue { get; set; }
    }
}
