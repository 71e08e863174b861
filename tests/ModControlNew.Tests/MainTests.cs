/*
 * Runs the main window and the device editor against a database opened through
 * StandInLink.OpenDatabase, and checks what reaches Core.Db. Field reads a form's private controls
 * by name through reflection, Find and Click reach controls by name, and Answer runs an action and
 * hands the form it opens to a handler. Together these helpers let the tests drive message boxes
 * and dialogs. The tests cover the three sort views of the device tree, storing and editing a
 * device with its four parts, cloning, deleting, switching databases, and the locks kept while a
 * device is connected.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices;
using ModControlNew.Devices.GM2;
using ModControlNew.Devices.SCount;
using ModControlNew.Tools;
using ModControlNew.UI;
using SoltaRo.Devices.GM2;
using Xunit;
using static ModControlNew.Tests.StandInLink;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The main window's device list, filled from the database Core opened, and the device jobs it starts.
    /// </summary>
    [Collection("Core")]
    public class MainTests
    {
        static T Field<T>(object owner, string name)
        {
            // GetField on the runtime type finds only fields that type itself declares, not
            // private fields of base classes; a wrong name gives null and so a
            // NullReferenceException, and a wrong T fails the cast.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        static DbObjectLocation[] Parts(Device dev)
        {
            // The fixed order device, interface, protocol, wrapper lets the parts of two devices
            // be paired by position with Zip.
            return new[] { dev.CDevice, dev.CInterface, dev.CProtocol, dev.CWrapper };
        }

        /// <summary>
        /// Shows the main window with the device of the designation selected, then runs the device menu item.
        /// </summary>
        static void DeviceMenu(string designation, string item, Action<Form> answer = null)
        {
            using (Main main = new Main())
            {
                main.Show();
                TreeView tree = Find<TreeView>(main, "tvDevices");
                // Single requires the designation to be unique under the first root node.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == designation);
                // Without a handler the form that the menu item opens is simply closed.
                Answer(() => tree.SelectedNode.ContextMenuStrip.Items[item].PerformClick(), answer ?? (f => f.Close()));
            }
        }

        [Fact]
        public void DeviceListByDesignationByTypeAndByCreation()
        {
            OpenDatabase();
            Core.Db.StoreObject(new SCountStandard { Designation = "Zeta" });
            Core.Db.StoreObject(new GM2 { Designation = "Alpha" });
            Core.Db.StoreObject(new SCountStandard { Designation = "Mitte" });

            using (Main main = new Main())
            {
                main.Show();
                TreeView tree = Field<TreeView>(main, "tvDevices");
                ToolStripMenuItem byType = Field<ToolStripMenuItem>(main, "tmiViewDevicesByType");
                ToolStripMenuItem byDesignation = Field<ToolStripMenuItem>(main, "tmiViewDevicesByDesignation");
                ToolStripMenuItem byCreation = Field<ToolStripMenuItem>(main, "tmiViewDevicesByCreation");

                // The default view has one root whose children are sorted by designation, not by
                // storing order.
                Assert.Equal(new[] { "Alpha", "Mitte", "Zeta" }, Texts(Assert.Single(tree.Nodes.Cast<TreeNode>()).Nodes));

                byType.Checked = true;
                Assert.False(byDesignation.Checked);
                TreeNode[] groups = tree.Nodes.Cast<TreeNode>().ToArray();
                Assert.Equal(2, groups.Length);
                // The type view makes one group per class, and within a group the devices keep
                // storing order, Zeta before Mitte.
                Assert.Equal(new[] { "Zeta", "Mitte" }, Texts(groups.Single(g => (Type)g.Tag == typeof(SCountStandard)).Nodes));

                // Radio behaviour: the checked view can't be unchecked.
                byType.Checked = false;
                Assert.True(byType.Checked);

                // Checking another view unchecks the previous one; the creation view has a single
                // root holding all three devices.
                byCreation.Checked = true;
                Assert.False(byType.Checked);
                Assert.Equal(3, Assert.Single(tree.Nodes.Cast<TreeNode>()).Nodes.Count);
            }
            Core.Db.Close();
        }

        [Fact]
        public void NewDeviceIsStoredWithItsPartsAndChangedPartSettingsComeBack()
        {
            OpenDatabase();
            using (NewEditDevice dlg = new NewEditDevice())
            {
                dlg.Show();
                ComboBox devices = Find<ComboBox>(dlg, "cDevices");
                // The class list holds one GM3 instance; choosing it, naming it and pressing bAdd
                // stores it.
                devices.SelectedItem = devices.Items.OfType<GM3>().Single();
                Find<TextBox>(dlg, "tDesignation").Text = "Keller";
                Click(dlg, "bAdd");
            }
            GM3 saved = Assert.Single(Core.Db.Select<GM3>());
            using (NewEditDevice dlg = new NewEditDevice(saved))
            {
                dlg.Show();
                // The edited device keeps its type: choosing another class would put a new device in its place.
                Assert.False(Find<ComboBox>(dlg, "cClass").Enabled);
                Find<TabControl>(dlg, "tabControl1").SelectedTab = Find<TabPage>(dlg, "tabPage1");
                ComboBox commDevices = Find<ComboBox>(dlg, "cCommDevices");
                commDevices.SelectedItem = commDevices.Items.OfType<DefaultModem>().Single();
                // Each part dialog is answered by setting one value and pressing OK; both values
                // must survive bAdd and a fresh load.
                Answer(() => Click(dlg, "bConfigInterface"), d => { Find<ComboBox>(d, "cBaud").Text = "19200"; Click(d, "bOK"); });
                Answer(() => Click(dlg, "bConfigCommDevice"), d => { Find<TextBox>(d, "tNumber").Text = "0301234"; Click(d, "bOK"); });
                Click(dlg, "bAdd");
            }
            // A fresh copy from the database makes the dialog show stored values only.
            using (NewEditDevice dlg = new NewEditDevice(Core.Db.GetObject<GM3>(saved.Id)))
            {
                dlg.Show();
                Assert.Equal("Keller", Find<TextBox>(dlg, "tDesignation").Text);
                Assert.Equal(19200, Assert.IsType<RS232>(Find<ComboBox>(dlg, "cCommInterfaces").SelectedItem).Baud);
                Assert.Equal("0301234", Assert.IsType<DefaultModem>(Find<ComboBox>(dlg, "cCommDevices").SelectedItem).Number);
                Assert.IsType<ModControl>(Find<ComboBox>(dlg, "cCommProtocols").SelectedItem);
                Assert.IsType<TransparentWrapper>(Find<ComboBox>(dlg, "cCommWrappers").SelectedItem);
            }
            // The comm device the modem replaced is deleted; the changed interface is stored over the old one.
            Assert.Empty(Core.Db.Select<TransparentCommDevice>());
            Assert.Single(Core.Db.Select<RS232>());
        }

        [Fact]
        public void CloneGetsItsOwnPartsWithTheSameSettings()
        {
            OpenDatabase();
            GM2 source = new GM2 { Designation = "Quelle" };
            // StoreDevice stores the device with the given modem and interface as its parts.
            StoreDevice(source, new DefaultModem { Number = "0301234" }, new RS232 { Baud = 19200 });
            DeviceMenu("Quelle", "tmiDevClone");

            GM2 copy = Core.Db.Select<GM2>().Single(d => d.Id != source.Id);
            Assert.Equal("Quelle " + SoltaRo.Properties.Resources.Str__Kopie_, copy.Designation);
            // Every copied part must have a new Id and exist in the database; Zip pairs the parts
            // by position and each resulting bool is checked with Assert.True.
            Assert.All(Parts(copy).Zip(Parts(source), (c, s) => c.Id != s.Id && Core.Db.GetObject(c.Type, c.Id) != null), Assert.True);
            // The settings are read from the copy's own parts, not from the source's.
            Assert.Equal("0301234", Core.Db.GetObject<DefaultModem>(copy.CDevice.Id).Number);
            Assert.Equal(19200, Core.Db.GetObject<RS232>(copy.CInterface.Id).Baud);

            // A device whose parts were never set is cloned without parts.
            Core.Db.StoreObject(new GM2 { Designation = "Ohne" });
            DeviceMenu("Ohne", "tmiDevClone");
            // The copy's protocol location keeps Id 0, as for a part that was never set.
            Assert.Equal(0UL, Core.Db.Select<GM2>().Single(d => d.Designation.StartsWith("Ohne ")).CProtocol.Id);
        }

        [Fact]
        public void SavedWindowSizeOptionsComeBack()
        {
            // Both options are switched off before Main is built, so the menu checks reflect the
            // settings at construction without showing the window.
            SoltaRo.Properties.Settings.Default.ViewAutoShrink = false;
            SoltaRo.Properties.Settings.Default.ViewAutoGrow = false;
            using (Main main = new Main())
            {
                Assert.False(Field<ToolStripMenuItem>(main, "tmiMainViewAutosizeShrink").Checked);
                Assert.False(Field<ToolStripMenuItem>(main, "tmiMainViewAutosizeGrow").Checked);
            }
            // Reload restores the saved settings so later tests do not inherit the false values.
            SoltaRo.Properties.Settings.Default.Reload();
        }

        [Fact]
        public void OpeningAnotherDatabaseLeavesTheActiveDeviceInItsOwn()
        {
            OpenDatabase();
            Core.Db.StoreObject(new GM2 { Designation = "Fremd" });
            Core.Db.Close();
            // The settings now name the file just used; it is kept so the open dialog can switch
            // back to it.
            string other = SoltaRo.Properties.Settings.Default.SQLiteFile;
            OpenDatabase();
            StoreDevice(new GM2 { Designation = "Alt" });
            using (Main main = new Main())
            {
                main.Show();
                TreeView tree = Field<TreeView>(main, "tvDevices");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // The dialog's handler points the settings at the first file and confirms.
                Answer(() => Field<ToolStripMenuItem>(main, "tmiMainFileDbOpen").PerformClick(),
                    d => { SoltaRo.Properties.Settings.Default.SQLiteFile = other; Click(d, "bOK"); });
                // Only "Fremd" is there: the active "Alt" was not written into the newly opened
                // database.
                Assert.Equal("Fremd", Assert.Single(Core.Db.Select<GM2>()).Designation);
            }
        }

        [Fact]
        public void WhileConnectedTheDeviceStaysSelectedAndTheWindowOpen()
        {
            OpenDatabase();
            StoreDevice(new GM2 { Designation = "Eins" });
            StoreDevice(new GM2 { Designation = "Zwei" });
            using (Main main = new Main())
            {
                main.Show();
                TreeView tree = Field<TreeView>(main, "tvDevices");
                TreeNode first = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = first;
                // _ActiveUC is the panel Main shows for the selected device.
                OverviewUC overview = Field<OverviewUC>(main, "_ActiveUC");
                Click(overview, "bConnect");
                Until(() => overview.IsConnected);

                // Selecting another device while connected shows a box; once it is closed, the old
                // node and panel remain.
                Answer(() => tree.SelectedNode = tree.Nodes[0].Nodes[1], box => box.Close());
                Assert.Same(first, tree.SelectedNode);
                Assert.Same(overview, Field<OverviewUC>(main, "_ActiveUC"));
                // Closing while connected also shows a box, and the window stays open.
                Answer(() => main.Close(), box => box.Close());
                Assert.True(main.Visible);

                Click(overview, "bConnect");
                Until(() => !overview.IsConnected);
                main.Close();
                // Once disconnected, closing goes through and disposes the panel.
                Assert.True(overview.IsDisposed);
            }
        }

        [Fact]
        public void DeleteRemovesTheDeviceAndItsPartsOnly()
        {
            OpenDatabase();
            GM2 kept = new GM2 { Designation = "Bleibt" }, gone = new GM2 { Designation = "Weg" };
            StoreDevice(kept);
            StoreDevice(gone);
            // The confirmation box is answered with Yes so the delete runs.
            DeviceMenu("Weg", "tmiDevDelete", box => box.DialogResult = DialogResult.Yes);

            Assert.Equal(kept.Id, Assert.Single(Core.Db.Select<GM2>()).Id);
            // All four parts of the deleted device are gone, while those of the kept device
            // remain.
            Assert.All(Parts(gone), p => Assert.Null(Core.Db.GetObject(p.Type, p.Id)));
            Assert.All(Parts(kept), p => Assert.NotNull(Core.Db.GetObject(p.Type, p.Id)));
        }
    }
}
