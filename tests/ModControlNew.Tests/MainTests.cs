using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Devices.GM2;
using ModControlNew.Devices.SCount;
using Xunit;
using Settings = SoltaRo.Properties.Settings;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The main window's device list, filled from the database Core opened.
    /// </summary>
    [Collection("Core")]
    public class MainTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void DeviceListByDesignationByTypeAndByCreation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "modcontrol-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "main.db"), new byte[0]);
            Core.Log = new Logging(new SqLiteDb(Path.Combine(dir, "log.db"), false));
            Settings.Default.MySQLDbActive = false;
            Settings.Default.SQLiteFile = Path.Combine(dir, "main.db");
            Assert.True(Core.InitDatabase());
            Core.Db.OpenOrCreate();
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

                Assert.Equal(new[] { "Alpha", "Mitte", "Zeta" }, Texts(Assert.Single(tree.Nodes.Cast<TreeNode>()).Nodes));

                byType.Checked = true;
                Assert.False(byDesignation.Checked);
                TreeNode[] groups = tree.Nodes.Cast<TreeNode>().ToArray();
                Assert.Equal(2, groups.Length);
                Assert.Equal(new[] { "Zeta", "Mitte" }, Texts(groups.Single(g => (Type)g.Tag == typeof(SCountStandard)).Nodes));

                // Radio behaviour: the checked view can't be unchecked.
                byType.Checked = false;
                Assert.True(byType.Checked);

                byCreation.Checked = true;
                Assert.False(byType.Checked);
                Assert.Equal(3, Assert.Single(tree.Nodes.Cast<TreeNode>()).Nodes.Count);
            }
            Core.Db.Close();
        }
    }
}
