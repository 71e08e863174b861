/*
 * Tests that open the program's dialogs modelessly, find their controls by name and click them as
 * a user would, then check what ended up in the database or the settings. A message box raised
 * during a click is handled through Answer, which catches the new window on a timer while the
 * click blocks. The template test opens a fresh temporary database first. The language test
 * restores the stored setting afterwards, so a run leaves it as it was.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModControlNew.DbData;
using ModControlNew.Tools;
using ModControlNew.UI;
using SoltaRo.Properties;
using Xunit;
using static ModControlNew.Tests.StandInLink;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The dialogs of the Other, Options and Info menus, used as the user does.
    /// </summary>
    [Collection("Core")]
    public class UiTests
    {
        [Fact]
        public void TemplatesAreAddedEditedAndDeletedAndANameInUseIsRefused()
        {
            OpenDatabase();
            using (UnitCostSelector selector = new UnitCostSelector())
            {
                selector.Show();
                TextBox name = Find<TextBox>(selector, "tName");
                // A first template is saved so that the second one can collide with its name.
                Click(selector, "bNew");
                name.Text = "Wasser";
                Find<TextBox>(selector, "tUnit").Text = "m3";
                Find<NumericUpDown>(selector, "numCost").Value = 0.3m;
                Click(selector, "bSave");

                Click(selector, "bNew");
                name.Text = "Wasser";
                string refused = null;
                // The click blocks in the message box; Answer records its caption and closes it so
                // the click returns.
                Answer(() => Click(selector, "bSave"), box => { refused = box.Text; box.Close(); });
                Assert.Equal(Resources.Str_Hinweis, refused);
                // After the refusal and the delete, the list holds only the saved template.
                Click(selector, "bDelete");
                Assert.Equal(new[] { "Wasser" }, Find<ListView>(selector, "lvTemplates").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            UnitCostTemplate water = Assert.Single(Core.Db.Select<UnitCostTemplate>());
            // The decimal 0.3 from the numeric field comes back as the double 0.3.
            Assert.Equal(new object[] { "Wasser", "m3", 0.3 }, new object[] { water.Name, water.UnitName, water.UnitCost });
        }

        [Fact]
        public void ChosenLanguageIsStoredInTheSettings()
        {
            // The stored language is kept here and restored in the finally block, because
            // Settings.Default persists beyond the test run.
            string before = Settings.Default.LanguageCode;
            Settings.Default.LanguageCode = "de-DE";
            try
            {
                using (AppSettings dlg = new AppSettings())
                {
                    dlg.Show();
                    Find<ComboBox>(dlg, "cbLanguage").SelectedItem = "en-US";
                    Click(dlg, "bOK");
                }
                // Reload drops the in-memory values, so the check sees what bOK saved.
                Settings.Default.Reload();
                Assert.Equal("en-US", Settings.Default.LanguageCode);
            }
            finally
            {
                Settings.Default.LanguageCode = before;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void PhoneNumberIsTheWholeText()
        {
            // Only text that is wholly a number passes: words before it or text after it make the
            // check fail.
            Assert.True(Common.IsValidTelNum("+49171555", 1));
            Assert.False(Common.IsValidTelNum("Tel. 0301234", 1));
            Assert.False(Common.IsValidTelNum("0301234 oder 0302", 1));
        }

        [Fact]
        public void WaitCountdownEndsWithTheDialog()
        {
            Wait delayed = new Wait();
            delayed.Show();
            delayed.CloseThreadSafe(Wait.ECloseMode.Delayed, null);
            // Messages are pumped for at most 10 seconds so the delayed close can run.
            for (Stopwatch watch = Stopwatch.StartNew(); !delayed.IsDisposed && watch.ElapsedMilliseconds < 10000; Thread.Sleep(10))
                Application.DoEvents();
            Assert.True(delayed.IsDisposed);
            // The private close timer is read by reflection and must be stopped once the dialog is
            // disposed.
            Assert.False(((System.Timers.Timer)typeof(Wait).GetField("_closeTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(delayed)).Enabled);
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            using (About about = new About())
            {
                about.Show();
                Assert.Equal("ModControl", Find<Label>(about, "lTitle").Text);
                // The version label must match the assembly's informational version.
                Assert.Equal(typeof(About).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Find<Label>(about, "lVersion").Text);
            }
        }
    }
}
