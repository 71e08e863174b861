// Small replacement (stand-in) for the ObjectListView library, with only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A details list view whose rows are built from model objects, one OLVListItem per object and one
    /// cell per OLVColumn; with groups, sorting by column and cell editing.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        #region Nested types
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick,
        }

        public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

        public class CellEditEventArgs : BrightIdeasSoftware.CellEditEventArgs
        {
            public CellEditEventArgs(OLVColumn column, Control control, OLVListItem item, object newValue)
                : base(column, control, item, newValue)
            {
            }
        }

        /// <summary>The text an enum value is shown with.</summary>
        [AttributeUsage(AttributeTargets.Field)]
        public sealed class EnumDescriptionAttribute : Attribute
        {
            public EnumDescriptionAttribute(string description)
            {
                Description = description;
            }

            public string Description { get; private set; }

            internal static string GetDescription(object value)
            {
                FieldInfo field = value.GetType().GetField(value.ToString());
                EnumDescriptionAttribute attribute = field == null ? null
                    : (EnumDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute));
                return attribute != null ? attribute.Description : value.ToString();
            }
        }

        /// <summary>Orders rows by the raw values of one column.</summary>
        private class ColumnComparer : IComparer
        {
            private readonly OLVColumn _Column;
            private readonly int _Sign;

            public ColumnComparer(OLVColumn column, SortOrder order)
            {
                _Column = column;
                _Sign = order == SortOrder.Descending ? -1 : 1;
            }

            public int Compare(object x, object y)
            {
                object a = _Column.GetValue(((OLVListItem)x).RowObject);
                object b = _Column.GetValue(((OLVListItem)y).RowObject);
                return _Sign * Comparer.Default.Compare(a, b);
            }
        }
        #endregion Nested types

        private static readonly object _NullKey = new object();
        private OLVColumn _GroupColumn;
        private Control _Editor;
        private OLVListItem _EditItem;
        private OLVColumn _EditColumn;
        private Label _EmptyLabel;
        private string _EmptyListMsg;

        #region Properties and events
        public CellEditActivateMode CellEditActivation { get; set; }
        public Color AlternateRowBackColor { get; set; }
        /// <summary>Odd rows get AlternateRowBackColor.</summary>
        public bool UseAlternatingBackColors { get; set; }
        /// <summary>Group titles end with the number of rows in the group.</summary>
        public bool ShowItemCountOnGroups { get; set; }
        public RowFormatterDelegate RowFormatter { get; set; }

        /// <summary>Shown in the list while it has no rows.</summary>
        public string EmptyListMsg
        {
            get { return _EmptyListMsg; }
            set
            {
                _EmptyListMsg = value;
                UpdateEmptyListMsg();
            }
        }

        /// <summary>Object of the first selected row, or null.</summary>
        public object SelectedObject
        {
            get
            {
                // Before the handle exists, Mono's SelectedItems is empty; the rows still know their state.
                foreach (ListViewItem item in IsHandleCreated ? (IEnumerable)SelectedItems : Items)
                {
                    if (item.Selected && item is OLVListItem)
                        return ((OLVListItem)item).RowObject;
                }
                return null;
            }
        }

        public event CellEditEventHandler CellEditFinishing;
        public event EventHandler SelectionChanged;
        #endregion Properties and events

        #region Rows
        /// <summary>Replaces all rows by one row per object; sorted by the Sort column and grouped when ShowGroups is set.</summary>
        public void SetObjects(IEnumerable objects)
        {
            FinishCellEdit(false);
            BeginUpdate();
            Items.Clear();
            List<ListViewItem> items = new List<ListViewItem>();
            if (objects != null)
            {
                foreach (object row in objects)
                {
                    OLVListItem item = new OLVListItem(row);
                    FillItem(item);
                    items.Add(item);
                }
            }
            Items.AddRange(items.ToArray());
            if (ListViewItemSorter != null)
                Sort();
            if (ShowGroups && Columns.Count > 0)
                BuildGroups(_GroupColumn ?? Columns[0] as OLVColumn);
            foreach (OLVListItem item in Items)
                FormatItem(item);
            EndUpdate();
            UpdateEmptyListMsg();
        }

        /// <summary>Reads the cells of the object's row again.</summary>
        public void RefreshObject(object model)
        {
            int index = IndexOf(model);
            if (index < 0)
                return;
            FillItem(GetItem(index));
            FormatItem(GetItem(index));
        }

        public void RefreshObjects(IList models)
        {
            foreach (object model in models)
                RefreshObject(model);
        }

        /// <summary>Index of the object's row, -1 when it has none.</summary>
        public int IndexOf(object model)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                OLVListItem item = Items[i] as OLVListItem;
                if (item != null && Equals(item.RowObject, model))
                    return i;
            }
            return -1;
        }

        public OLVListItem GetItem(int index)
        {
            return (OLVListItem)Items[index];
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        public object GetModelObject(int index)
        {
            return index >= 0 && index < Items.Count ? GetItem(index).RowObject : null;
        }

        public object GetSelectedObject()
        {
            return SelectedObject;
        }

        /// <summary>Makes the object's row the only selected one.</summary>
        public void SelectObject(object model)
        {
            SelectedItems.Clear();
            int index = IndexOf(model);
            if (index < 0)
                return;
            GetItem(index).Selected = true;
            GetItem(index).Focused = true;
            GetItem(index).EnsureVisible();
        }

        /// <summary>Sorts the rows by the values of the column, in the order of Sorting (ascending when none).</summary>
        public void Sort(OLVColumn column)
        {
            if (Sorting == SortOrder.None)
                Sorting = SortOrder.Ascending;
            ListViewItemSorter = new ColumnComparer(column, Sorting);
            Sort();
            foreach (OLVListItem item in Items)
                FormatItem(item);
        }

        /// <summary>Puts the rows into one group per group key of the column, groups ordered by key.</summary>
        public void BuildGroups(OLVColumn column)
        {
            _GroupColumn = column;
            BeginUpdate();
            Groups.Clear();
            Dictionary<object, List<ListViewItem>> byKey = new Dictionary<object, List<ListViewItem>>();
            List<object> keys = new List<object>();
            foreach (OLVListItem item in Items)
            {
                object key = column.GetGroupKey(item.RowObject) ?? _NullKey;
                if (!byKey.ContainsKey(key))
                {
                    byKey[key] = new List<ListViewItem>();
                    keys.Add(key);
                }
                byKey[key].Add(item);
            }
            keys.Sort(delegate(object a, object b)
            {
                return Comparer.Default.Compare(a == _NullKey ? null : a, b == _NullKey ? null : b);
            });
            foreach (object key in keys)
            {
                string title = column.GetGroupTitle(key == _NullKey ? null : key);
                if (ShowItemCountOnGroups)
                    title += " (" + byKey[key].Count + ")";
                ListViewGroup group = new ListViewGroup(title);
                Groups.Add(group);
                foreach (ListViewItem item in byKey[key])
                    item.Group = group;
            }
            EndUpdate();
        }

        private void FillItem(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? "" : column.ValueToString(column.GetValue(item.RowObject));
                if (i == 0)
                    item.Text = text;
                else if (i < item.SubItems.Count)
                    item.SubItems[i].Text = text;
                else
                    item.SubItems.Add(text);
            }
        }

        private void FormatItem(OLVListItem item)
        {
            if (UseAlternatingBackColors && AlternateRowBackColor != Color.Empty)
                item.BackColor = item.Index % 2 == 1 ? AlternateRowBackColor : BackColor;
            if (RowFormatter != null)
                RowFormatter(item);
        }

        private void UpdateEmptyListMsg()
        {
            bool show = Items.Count == 0 && !string.IsNullOrEmpty(_EmptyListMsg);
            if (show && _EmptyLabel == null)
            {
                _EmptyLabel = new Label();
                _EmptyLabel.AutoSize = true;
                _EmptyLabel.ForeColor = SystemColors.GrayText;
                _EmptyLabel.BackColor = BackColor;
                _EmptyLabel.Location = new Point(8, 30);
                Controls.Add(_EmptyLabel);
                _EmptyLabel.BringToFront();
            }
            if (_EmptyLabel != null)
            {
                _EmptyLabel.Text = _EmptyListMsg;
                _EmptyLabel.Visible = show;
            }
        }
        #endregion Rows

        #region Cell editing
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CellEditActivation == CellEditActivateMode.SingleClick)
                StartCellEdit(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (CellEditActivation == CellEditActivateMode.DoubleClick)
                StartCellEdit(e.X, e.Y);
        }

        /// <summary>
        /// Puts an editor over the cell at the point: a drop-down list for enum and bool values, else a
        /// text box. Enter or leaving it keeps the value, Escape drops it.
        /// </summary>
        private void StartCellEdit(int x, int y)
        {
            FinishCellEdit(true);
            OLVListItem item = GetItemAt(x, y) as OLVListItem;
            if (item == null)
                return;

            Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
            int left = row.Left;
            OLVColumn column = null;
            foreach (ColumnHeader header in Columns)
            {
                if (x >= left && x < left + header.Width)
                {
                    column = header as OLVColumn;
                    break;
                }
                left += header.Width;
            }
            if (column == null || !column.CanEdit)
                return;

            object value = column.GetValue(item.RowObject);
            Control editor;
            if (value is Enum || value is bool)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                Array values = value is bool ? (Array)new object[] { false, true } : Enum.GetValues(value.GetType());
                foreach (object v in values)
                    combo.Items.Add(column.ValueToString(v));
                combo.Tag = values;
                combo.SelectedIndex = Array.IndexOf(values, value);
                combo.SelectionChangeCommitted += delegate { FinishCellEdit(true); };
                editor = combo;
            }
            else
            {
                editor = new TextBox();
                editor.Text = value == null ? "" : value.ToString();
            }
            editor.Bounds = new Rectangle(left, row.Top, column.Width, row.Height);
            editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    FinishCellEdit(e.KeyCode == Keys.Enter);
                }
            };
            editor.Leave += delegate { FinishCellEdit(true); };

            _Editor = editor;
            _EditItem = item;
            _EditColumn = column;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
        }

        /// <summary>
        /// Closes the editor. When keeping, CellEditFinishing may change or cancel the new value; it is
        /// then written into the row object (a value that does not convert to the member's type is dropped).
        /// </summary>
        private void FinishCellEdit(bool keep)
        {
            Control editor = _Editor;
            if (editor == null)
                return;
            _Editor = null;

            if (keep)
            {
                ComboBox combo = editor as ComboBox;
                object newValue = combo == null ? editor.Text
                    : combo.SelectedIndex >= 0 ? ((Array)combo.Tag).GetValue(combo.SelectedIndex) : null;
                CellEditEventArgs args = new CellEditEventArgs(_EditColumn, editor, _EditItem, newValue);
                if (CellEditFinishing != null)
                    CellEditFinishing(this, args);
                if (!args.Cancel && args.NewValue != null)
                {
                    try
                    {
                        _EditColumn.PutValue(_EditItem.RowObject, args.NewValue);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                    {
                    }
                    RefreshObject(_EditItem.RowObject);
                }
            }

            // Focus goes back to the list only when it is still in the editor, not when another control took it.
            bool hadFocus = editor.ContainsFocus;
            Controls.Remove(editor);
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)editor.Dispose);
            if (hadFocus)
                Focus();
        }
        #endregion Cell editing

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>Keeps columns within their MinimumWidth and MaximumWidth.</summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ClampWidth(Columns[e.ColumnIndex] as OLVColumn);
        }

        private static void ClampWidth(OLVColumn column)
        {
            if (column == null)
                return;
            if (column.MinimumWidth >= 0 && column.Width < column.MinimumWidth)
                column.Width = column.MinimumWidth;
            if (column.MaximumWidth >= 0 && column.Width > column.MaximumWidth)
                column.Width = column.MaximumWidth;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            foreach (ColumnHeader column in Columns)
                ClampWidth(column as OLVColumn);
        }
    }
}
