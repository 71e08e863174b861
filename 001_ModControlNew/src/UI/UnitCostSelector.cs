using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ModControlNew.DbData;
using ModControlNew.DbQueries;
using SoltaRo.Properties;

namespace ModControlNew.UI
{
    /// <summary>
    /// Lists, finds, adds, edits and deletes the stored unit-cost templates; OK returns the one picked.
    /// </summary>
    public partial class UnitCostSelector : Form
    {
        #region ================= FIELDS =================
        private UnitCostTemplate _Selected = null;
        private readonly ulong _CurrentId = 0;
        #endregion FIELDS

        #region ================= PROPERTIES ==================
        /// <summary>
        /// The template picked with OK; null when the dialog was cancelled or nothing was picked.
        /// </summary>
        internal UnitCostTemplate SelectedUnitCostTemplate
        {
            get { return _Selected; }
        }
        #endregion

        #region ================= METHODS =================
        public UnitCostSelector()
        {
            InitializeComponent();
        }

        internal UnitCostSelector(UnitCostTemplate current)
            : this()
        {
            if (current != null)
            {
                _CurrentId = current.Id;
            }
        }

        private void UnitCostSelector_Load(object sender, EventArgs e)
        {
            UpdateList(_CurrentId);
        }

        /// <summary>
        /// Fills the list with the templates whose name contains the search text and selects the one with the given id.
        /// </summary>
        private void UpdateList(ulong selectId)
        {
            List<UnitCostTemplate> templates = Core.Db.Select<UnitCostTemplate>(new FindUnitCostTemplate(tFind.Text));
            lvTemplates.BeginUpdate();
            lvTemplates.Items.Clear();
            foreach (UnitCostTemplate t in templates)
            {
                ListViewItem item = new ListViewItem(new string[] { t.Name, t.UnitName, t.UnitCost.ToString() });
                item.Tag = t;
                lvTemplates.Items.Add(item);
                if (t.Id == selectId)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
            lvTemplates.EndUpdate();
            lvTemplates_SelectedIndexChanged(lvTemplates, EventArgs.Empty);
        }

        private UnitCostTemplate SelectedTemplate
        {
            get { return lvTemplates.SelectedItems.Count == 0 ? null : (UnitCostTemplate)lvTemplates.SelectedItems[0].Tag; }
        }

        private void lvTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitCostTemplate t = SelectedTemplate;
            gbEdit.Enabled = bDelete.Enabled = t != null;
            tName.Text = t == null ? "" : t.Name;
            tUnit.Text = t == null ? "" : t.UnitName;
            numCost.Value = t == null ? 0 : (decimal)t.UnitCost;
        }

        private void tFind_TextChanged(object sender, EventArgs e)
        {
            UpdateList(SelectedTemplate == null ? 0 : SelectedTemplate.Id);
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            UnitCostTemplate t = new UnitCostTemplate();
            t.Name = Resources.Str_Neue_Kostenvorlage;
            tFind.Text = "";
            UpdateList(Core.Db.StoreObject(t));
            tName.Focus();
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            UnitCostTemplate t = SelectedTemplate;
            if (t == null)
            {
                return;
            }
            string name = tName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(Resources.Str_Bitte_überprüfen_sie_die_Eingabe_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (UnitCostTemplate other in Core.Db.Select<UnitCostTemplate>(new FindUnitCostTemplate(name)))
            {
                if (other.Id != t.Id && other.Name == name)
                {
                    MessageBox.Show(string.Format(Resources.Str_Es_existiert_bereits_ein_Eintrag_mit_der_Bezeichnung___0___, name), Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            t.Name = name;
            t.UnitName = tUnit.Text;
            t.UnitCost = (double)numCost.Value;
            UpdateList(Core.Db.StoreObject(t));
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            UnitCostTemplate t = SelectedTemplate;
            if (t != null)
            {
                Core.Db.DeleteObject(t);
                UpdateList(0);
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (SelectedTemplate == null)
            {
                MessageBox.Show(Resources.Str_Nichts_ausgewählt_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _Selected = SelectedTemplate;
            DialogResult = DialogResult.OK;
        }
        #endregion METHODS
    }
}
