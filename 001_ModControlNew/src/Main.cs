/*
 * Main window that lists stored devices in a tree and shows the selected device's overview control
 * in the right-hand group box. Selecting a tree node goes through BeforeSelect, which asks
 * CloseAndSaveActiveDevice to store the current device, and then AfterSelect, which loads the new
 * device and hands an OverviewUC to SendControlToPanel. SendControlToPanel swaps the panel's
 * control and resizes the window to fit it, based on margins measured once at load. Menu and
 * context-menu handlers act on _ActiveDevice and then refresh the tree. Core.Db must be open
 * before any of these run, and it is closed only when the database is switched or the window
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ModControlNew.Tools;
using ModControlNew.Devices;
using ModControlNew.DbQueries;
using ModControlNew.UI;

using Dorsario;
using Properties = SoltaRo.Properties;

namespace ModControlNew {
    public partial class Main: Form {

        /// <summary>
        /// Control currently shown in gCurrentDevice; CloseAndSaveActiveDevice checks whether it is
        /// an OverviewUC that is still connected.
        /// </summary>
        private UserControl _ActiveUC = null;
        /// <summary>
        /// Set by SetActiveDevice, written back to the database and reset to null by
        /// CloseAndSaveActiveDevice. The device menu and context menu commands act on this rather
        /// than on the node's tag.
        /// </summary>
        private Device _ActiveDevice = null;

        /// <summary>
        /// Window size that SendControlToPanel computes to fit the newly placed control.
        /// </summary>
        private Size _optimalSize;
        private bool _oversize;
        private bool _overWidth;
        private bool _overHeight;

        /// <summary>
        /// Fixed space around gCurrentDevice, measured in Main_Load as the window size minus the
        /// group box size, and added to the control size when the window is fitted.
        /// </summary>
        private int _marginHeight;
        private int _marginWidth;

        public Main() {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e) {

            // The database has to be open before RedrawDeviceList queries it below.
            Core.Db.OpenOrCreate();

            // Measured before SendControlToPanel first resizes the group box, so the margins
            // reflect the designer layout.
            this._marginHeight = this.Size.Height - gCurrentDevice.Height;
            this._marginWidth = this.Size.Width - gCurrentDevice.Width;

            this.Text = Application.ProductName;
            this.button1.Visible = false;

            // Puts the empty placeholder control into the panel; no device is active yet, so
            // nothing is stored.
            this.CloseAndSaveActiveDevice(true);
            RedrawDeviceList(null);
        }

        /// <summary>
        /// Rebuilds the whole tree from the database in the mode chosen in the view menu. Only the
        /// grouped-by-type branch compares nodes with preselect, so the flat list leaves nothing
        /// selected.
        /// </summary>
        private void RedrawDeviceList(DbObjectLocation preselect) {
            TreeNode selected = null;
            tvDevices.Nodes.Clear();
            tvDevices.BeginUpdate();

            // The three view items behave like radio buttons through
            // tmiViewDevices_CheckedChanged, and by-designation is checked in the designer.
            if (tmiViewDevicesByType.Checked) {
                // Grouped by Device Class
                tvDevices.Sorted = true;

                foreach (Type deviceType in Core.DeviceTypes) {
                    // A throwaway instance of each type supplies the group label; the group node's
                    // Tag holds the Type instead of a DbObjectLocation, so selecting it clears the
                    // panel in tvDevices_AfterSelect.
                    Device dev = Activator.CreateInstance(deviceType) as Device;
                    TreeNode groupNode = new TreeNode();
                    groupNode.Text = dev.Name;
                    groupNode.Tag = dev.GetType();

                    IEnumerable devices = Core.Db.Select(dev.GetType(), new FindDevice(false));
                    foreach (Device singledev in devices) {
                        TreeNode singleDevNode = new TreeNode(singledev.Designation);
                        DbObjectLocation loc = new DbObjectLocation(singledev.GetType(), singledev.Id);
                        singleDevNode.Tag = loc;
                        // A node matches the requested preselection only when both the type and
                        // the id are equal.
                        if (preselect != null && loc.Type == preselect.Type && loc.Id == preselect.Id) {
                            selected = singleDevNode;
                        }
                        singleDevNode.ContextMenuStrip = this.cmDevice;

                        groupNode.Nodes.Add(singleDevNode);
                    }

                    // Types without stored devices get no group node.
                    if (groupNode.Nodes.Count > 0) {
                        tvDevices.Nodes.Add(groupNode);
                    }
                }

            } else if (tmiViewDevicesByDesignation.Checked || tmiViewDevicesByCreation.Checked) {
                // Simple List
                tvDevices.Sorted = false;

                List<Device> allDevices = new List<Device>();
                // Collect all known devices
                foreach (Type deviceType in Core.DeviceTypes) {
                    // A null result for a type is skipped rather than enumerated.
                    IList devices = Core.Db.Select(deviceType);
                    if (devices != null) {
                        foreach (Device dev in devices) {
                            allDevices.Add(dev);
                        }
                    }
                }

                // Sort
                if (tmiViewDevicesByDesignation.Checked) {
                    // By-creation does no sorting, so the order is Core.DeviceTypes order, then
                    // the order Select returns within each type.
                    allDevices.Sort(new Devices.DeviceDesignationComparer());
                }

                // All devices hang under one root node, whose Tag stays null.
                TreeNode allDevicesNode = new TreeNode(Properties.Resources.Str_Alle_Geräte);
                // Create tree nodes
                foreach (Device singleDev in allDevices) {
                    TreeNode singleDevNode = new TreeNode(singleDev.Designation);
                    singleDevNode.Tag = new DbObjectLocation(singleDev.GetType(), singleDev.Id);
                    singleDevNode.ContextMenuStrip = this.cmDevice;

                    allDevicesNode.Nodes.Add(singleDevNode);
                }

                tvDevices.Nodes.Add(allDevicesNode);
            }

            tvDevices.EndUpdate();
            // Stores and clears the active device after the rebuild; the result is ignored, so a
            // connected overview stays in the panel.
            this.CloseAndSaveActiveDevice(true);

            // Selecting here raises BeforeSelect and AfterSelect, which loads the preselected
            // device into the now-empty panel.
            if (selected != null) {
                tvDevices.SelectedNode = selected;
                tvDevices.Focus();
            }
        }

        /// <summary>
        /// Selects the given device and shows its overview
        /// </summary>
        private void SetActiveDevice(Device dev) {
            // While the overview is connected, the switch is refused and the current device stays
            // shown.
            if (!this.CloseAndSaveActiveDevice(false)) {
                return;
            }

            // The overview is built for dev before _ActiveDevice is set, so the info text below
            // reads the new device.
            this.SendControlToPanel(new OverviewUC(dev));
            this._ActiveDevice = dev;

            tDeviceInfo.Text = this._ActiveDevice.UserDescription;
        }

        /// <summary>
        /// Deactivates connection controls etc. Call before changing device or db-object
        /// </summary>
        private bool CloseAndSaveActiveDevice(bool clearPanel) {

            // While the overview is connected, this returns false without clearing the panel,
            // storing the device or resetting _ActiveDevice.
            if (this._ActiveUC is OverviewUC && (this._ActiveUC as OverviewUC).IsConnected == true) {
                MessageBox.Show(Properties.Resources.Str_Die_Verbindung_wurde_nicht_ordnungsgemäss_beendet_, Properties.Resources.Str_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Callers pass false when a new control is about to replace the panel contents anyway.
            if (clearPanel) {
                this.SendControlToPanel(new DeviceOverviewEmpty());
            }

            // The device is written back before the reference is dropped, so edits made through
            // the overview reach the database.
            if (this._ActiveDevice != null) {
                Core.Db.StoreObject(this._ActiveDevice);
            }

            this._ActiveDevice = null;
            tDeviceInfo.Text = "";
            return true;
        }

        /// <summary>
        /// Put the given UC into the main panel and clear old usercontrol
        /// </summary>
        private void SendControlToPanel(UserControl control) {
            this._ActiveUC = control;
            // The empty placeholder is always fitted, whatever the auto-shrink and auto-grow
            // settings say.
            bool isEmpty = (this._ActiveUC is DeviceOverviewEmpty);

            // A zero size removes any maximum-size limit, so the window can be set larger below.
            this.MaximumSize = new System.Drawing.Size(0, 0);

            gCurrentDevice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The replaced controls are disposed once they are out of the panel.
            Control[] removed = new Control[gCurrentDevice.Controls.Count];
            // The controls are copied out first because Clear empties the collection that is then
            // disposed from.
            gCurrentDevice.Controls.CopyTo(removed, 0);
            gCurrentDevice.Controls.Clear();
            foreach (Control old in removed) {
                old.Dispose();
            }
            // Undocked while the window is being sized, so _ActiveUC.Width and Height are the
            // control's own size, not the panel's.
            _ActiveUC.Dock = DockStyle.None;
            _ActiveUC.Location = new Point(gCurrentDevice.Padding.Left, 16);
            // Grow-and-shrink lets the group box take the size of the added control before
            // AutoSize is switched off again.
            gCurrentDevice.AutoSize = true;
            gCurrentDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            gCurrentDevice.Controls.Add(_ActiveUC);
            gCurrentDevice.AutoSize = false;
            // Mono puts the box back to its designer size when AutoSize goes off; it fills the panel
            // within its margins before the window is sized, so the anchors carry it from there.
            gCurrentDevice.Size = gCurrentDevice.Parent.ClientSize - new Size(6, 3);

            // The resize handler is detached while Size is set by the code and attached again at
            // the end.
            this.Resize -= new System.EventHandler(this.Main_Resize);
            // Target window size is the fixed margins plus the control plus the group box padding
            // and the same 16 used as the top offset. For example, with _marginWidth=300, _marginHeight=200, a
            // 400x300 control and padding 3 on each side: (300+400+3+3, 200+300+3+16) = (706,
            // 522).
            _optimalSize = new Size(_marginWidth + _ActiveUC.Width + gCurrentDevice.Padding.Left + gCurrentDevice.Padding.Right, _marginHeight + _ActiveUC.Height + gCurrentDevice.Padding.Bottom + 16);
            if (Properties.Settings.Default.ViewAutoShrink || isEmpty)
                {
                // Shrinks when either dimension is smaller than the current window, which can also
                // enlarge the other one: a target of (706,522) against a window of (800,500) sets
                // (706,522), so the height grows by 22.
                if (_optimalSize.Width < Size.Width || _optimalSize.Height < Size.Height) {
                    Size = _optimalSize;
                }
            }

            if (Properties.Settings.Default.ViewAutoGrow || isEmpty)
                {
                // Grows when either dimension is larger, so with both settings on the window
                // always ends up at exactly the target size unless it already matches.
                if (_optimalSize.Width > Size.Width || _optimalSize.Height > Size.Height) {
                    Size = _optimalSize;
                }
            }
            // Filling only after the window is sized lets the control follow later manual
            // resizing.
            _ActiveUC.Dock = DockStyle.Fill;
            this.Resize += new System.EventHandler(this.Main_Resize);
        }

        private void Main_Resize(object sender, EventArgs e) {

        }

        /// <summary>
        /// A refused switch keeps the active device's node selected.
        /// </summary>
        private void tvDevices_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // Cancelling keeps the connected device's node selected, so AfterSelect does not run.
            e.Cancel = !this.CloseAndSaveActiveDevice(false);
        }

        private void tvDevices_AfterSelect(object sender, TreeViewEventArgs e) {

            // Group nodes (Tag is a Type) and the all-devices root (Tag is null) fall into the
            // else branch and clear the panel.
            if (e.Node.Tag != null && e.Node.Tag is DbObjectLocation) {
                Device dev = Common.GetDbObject(e.Node.Tag as DbObjectLocation) as Device;
                this.SetActiveDevice(dev);
            }
            else {
                this.CloseAndSaveActiveDevice(true);
            }
        }

        /// <summary>
        /// Shared handler for the four context-menu items; the right-click in tvDevices_MouseUp has
        /// already selected the node, which made its device active.
        /// </summary>
        private void cmDeviceItem_Click(object sender, EventArgs e) {
            if (!(sender is ToolStripItem)) {
                // Only ToolStripItem senders are expected here; any other sender raises an
                // ArgumentException.
                throw new System.ArgumentException("Expected ToolStripItem");
            }
            ToolStripItem item = sender as ToolStripItem;
            // Nothing happens unless a device node, not a group or root node, is selected.
            if (tvDevices.SelectedNode != null && tvDevices.SelectedNode.Tag is DbObjectLocation) {

                if (item == tmiDevSettings) {
                    EditDeviceSettings(_ActiveDevice);
                    return;
                }
                if (item == tmiDeviceConfig) {
                    ConfigDevice(_ActiveDevice);
                    return;
                }
                if (item == tmiDevDelete) {
                    DeleteDevice(_ActiveDevice);
                    return;
                }
                if (item == tmiDevClone) {
                    CloneDevice(_ActiveDevice);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the configuration dialog whatever its result and continues with the device the
        /// dialog returns.
        /// </summary>
        private void ConfigDevice(Device dev) {
            using (ConfigDeviceDialog dlg = new ConfigDeviceDialog(dev)) {
                dlg.ShowDialog();

                dev = dlg.Dev;
            }
            // The node label follows a designation changed in the dialog.
            if (tvDevices.SelectedNode != null && tvDevices.SelectedNode.Text != dev.Designation) {
                tvDevices.SelectedNode.Text = dev.Designation;
            }
            // SetActiveDevice first stores the current _ActiveDevice and then shows a fresh
            // overview of the returned device.
            SetActiveDevice(dev);
        }

        private void CloneDevice(Device dev) {

            Device newDev = dev.Duplicate();
            // The copy gets the localized copy suffix appended to its designation.
            newDev.Designation = newDev.Designation + " " + Properties.Resources.Str__Kopie_;

            Core.Db.StoreAsNewObject(newDev);

            TreeNode newNode = new TreeNode(newDev.Designation);
            newNode.Tag = new DbObjectLocation(newDev.GetType(), newDev.Id);
            newNode.ContextMenuStrip = cmDevice;

            if (tvDevices.SelectedNode != null) {
                // The clone is inserted right after the source node under the same parent;
                // selecting it goes through BeforeSelect and AfterSelect, which load it from the
                // database by its location.
                tvDevices.SelectedNode.Parent.Nodes.Insert(tvDevices.SelectedNode.Index + 1, newNode);
                tvDevices.SelectedNode = newNode;
            }
            else {
                RedrawDeviceList(null);
            }
        }

        private void DeleteDevice(Device dev) {
            DialogResult result = MessageBox.Show(String.Format(Properties.Resources.Str_Soll_das_Gerät_mit_der_Bezeichnung___0___wirklich_gelöscht_werden_, dev.Designation), Properties.Resources.Str_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result != System.Windows.Forms.DialogResult.Yes) {
                return;
            }

            // Clears the panel and stores the device before it is deleted; the refusal result is
            // ignored here.
            CloseAndSaveActiveDevice(true);
            // The device's CDevice, CInterface, CProtocol and CWrapper objects are deleted before
            // the device itself.
            Core.Db.DeleteObject(Common.GetDbObject(dev.CDevice));
            Core.Db.DeleteObject(Common.GetDbObject(dev.CInterface));
            Core.Db.DeleteObject(Common.GetDbObject(dev.CProtocol));
            Core.Db.DeleteObject(Common.GetDbObject(dev.CWrapper));
            Core.Db.DeleteObject(dev);

            if (tvDevices.SelectedNode != null) {
                // When the deleted node is the last one under its parent, the parent node goes
                // too, just as RedrawDeviceList leaves out empty groups.
                if (tvDevices.SelectedNode.Parent.Nodes.Count == 1) {
                    tvDevices.SelectedNode.Parent.Remove();
                }
                else {
                    tvDevices.SelectedNode.Remove();
                }
            }
            else {
                RedrawDeviceList(null);
            }
        }

        /// <summary>
        /// The dialog's result is not checked; the returned device becomes active and its
        /// designation is written to the selected node.
        /// </summary>
        private void EditDeviceSettings(Device dev) {
            using (NewEditDevice dlg = new NewEditDevice(dev)) {
                dlg.ShowDialog();
                dev = dlg.Dev;
            }
            SetActiveDevice(dev);
            if (tvDevices.SelectedNode != null) {
                tvDevices.SelectedNode.Text = dev.Designation;
            }
        }

        /// <summary>
        /// One handler for every main-menu item; it compares the sender with each item in turn and
        /// returns after the first match.
        /// </summary>
        private void cmMainMenuItem_Click(object sender, EventArgs e) {
            if (!(sender is ToolStripItem)) {
                throw new System.ArgumentException("Expected ToolStripItem");
            }
            ToolStripItem item = sender as ToolStripItem;
            if (item == tmiInfoAbout) {
                using (About dlg = new About()) {
                    dlg.ShowDialog();
                }
                return;
            }

            // When the dialog ends with OK, the tree is rebuilt with the new device preselected,
            // which takes effect only in the grouped view.
            if (item == tmiMainDevNew) {
                CloseAndSaveActiveDevice(true);
                using (NewEditDevice dlg = new NewEditDevice()) {
                    dlg.ShowDialog();
                    if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK) {
                        RedrawDeviceList(new DbObjectLocation(dlg.Dev.GetType(), dlg.Dev.Id));
                    }
                    else {
                        RedrawDeviceList(null);
                    }
                }
                return;
            }

            if (item == tmiMainDevSettings) {
                this.EditDeviceSettings(_ActiveDevice);
                return;
            }

            if (item == tmiMainDevConfig) {
                this.ConfigDevice(_ActiveDevice);
                return;
            }

            if (item == tmiMainDevDuplicate) {
                this.CloneDevice(_ActiveDevice);
                return;
            }

            if (item == tmiMainDevDelete) {
                DeleteDevice(_ActiveDevice);
                return;
            }

            if (item == tmiMainFileQuit) {
                Application.Exit();
                return;
            }

            if (item == tmiMainFileDbSetup || item == tmiMainFileDbOpen) {
                // The active device is stored into the database it came from, and the database is
                // closed before the dialog so its settings can point to another file.
                if (!CloseAndSaveActiveDevice(true)) {
                    return;
                }
                Core.Db.Close();
                using (DbSettings dbSettings = new DbSettings()) {
                    dbSettings.ShowDialog();
                }
                // If the database cannot be set up with the new settings, an error message is
                // shown and the application exits.
                if (!Core.InitDatabase()) {
                    MessageBox.Show(Properties.Resources.Str_Fehler_beim_öffnen_der_SQLite_Datenbank, Properties.Resources.Str_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }
                Core.Db.OpenOrCreate();

                RedrawDeviceList(null);
                return;
            }

            if (item == tmiMainOtherAppTrace) {
                // Opened non-modally and not disposed here, so it stays open beside the main
                // window.
                AppTrace dlg = new AppTrace();
                dlg.Show();
                
                return;
            }

            if (item == tmiMainOtherCost) {
                using (UnitCostSelector dlg = new UnitCostSelector()) {
                    dlg.ShowDialog();
                }
                return;
            }

            if (item == tmiMainOptionsSettings) {
                using (AppSettings dlg = new AppSettings()) {
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Keeps exactly one view mode checked: CheckOnClick toggles the item, so an unchecked item
        /// is checked again, and a newly checked one unchecks its siblings.
        /// </summary>
        private void tmiViewDevices_CheckedChanged(object sender, EventArgs e) {
            if (sender == null || !(sender is ToolStripMenuItem)) {
                return;
            }
            ToolStripMenuItem self = sender as ToolStripMenuItem;
            if (!self.Checked) { //Try to check again
                // The handler is detached while Checked is set from code, so the change does not
                // call this method again.
                self.CheckedChanged -= new EventHandler(tmiViewDevices_CheckedChanged);
                self.Checked = true;
                self.CheckedChanged += new EventHandler(tmiViewDevices_CheckedChanged);
            }
            else {
                // Walks every item in the parent drop-down; all three items there are
                // ToolStripMenuItems, so the loop cast holds.
                foreach (ToolStripMenuItem item in (self.OwnerItem as ToolStripDropDownItem).DropDownItems) {
                    if (item != sender) {
                        item.CheckedChanged -= new EventHandler(tmiViewDevices_CheckedChanged);
                        item.Checked = false;
                        item.CheckedChanged += new EventHandler(tmiViewDevices_CheckedChanged);
                    }
                }
                // Only the branch that changes the mode rebuilds the tree.
                RedrawDeviceList(null);
            }
        }

        private void button1_Click(object sender, EventArgs e) {

        }

        private void tvDevices_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // A right-click selects the node under the pointer before its context menu acts;
                // the selection still goes through BeforeSelect and can be refused.
                TreeNode node = tvDevices.GetNodeAt(e.X, e.Y);
                if (node != null) {
                    tvDevices.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Store the active device, then save settings, then close the database. While the
        /// overview is connected the window stays open.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e) {
            // A connected overview keeps the window open; otherwise the device is stored before
            // settings are saved and the database is closed.
            if (!this.CloseAndSaveActiveDevice(true)) {
                e.Cancel = true;
                return;
            }
            // Also saves the auto-grow and auto-shrink flags that the view menu changes.
            Properties.Settings.Default.Save();
            Core.Db.Close();
        }

        /// <summary>
        /// The four device commands are enabled only while a device is active, because they act on
        /// _ActiveDevice.
        /// </summary>
        private void tmiDevice_DropDownOpening(object sender, EventArgs e) {
            if (_ActiveDevice == null) {
                tmiMainDevConfig.Enabled = false;
                tmiMainDevDelete.Enabled = false;
                tmiMainDevDuplicate.Enabled = false;
                tmiMainDevSettings.Enabled = false;
            }
            else {
                tmiMainDevConfig.Enabled = true;
                tmiMainDevDelete.Enabled = true;
                tmiMainDevDuplicate.Enabled = true;
                tmiMainDevSettings.Enabled = true;
            }
        }

        /// <summary>
        /// SendControlToPanel reads this setting the next time it places a control;
        /// Main_FormClosing saves it.
        /// </summary>
        private void tmiMainViewAutosizeGrow_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.ViewAutoGrow = tmiMainViewAutosizeGrow.Checked;
        }

        private void tmiMainViewAutosizeShrink_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.ViewAutoShrink = tmiMainViewAutosizeShrink.Checked;
        }
    }
}
