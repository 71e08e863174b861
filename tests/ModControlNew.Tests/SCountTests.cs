using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ModControlNew.Comm.Protocols;
using ModControlNew.DbData;
using ModControlNew.Devices.SCount;
using ModControlNew.Devices.SCount.UI;
using ModControlNew.Interfaces;
using Xunit;
using static ModControlNew.Tests.StandInLink;

namespace ModControlNew.Tests
{
    /// <summary>
    /// S-Count Standard: its panels' requests go through CommProvider and ModControl to the device stand-in,
    /// and the replies come back through the panels' DataUpdate into the SCountStandard model.
    /// </summary>
    [Collection("Core")]
    public class SCountTests
    {
        [Fact]
        public void ConfigurationWrittenIsReadBackIntoANewModel()
        {
            OpenDatabase();
            SCountStandard written = new SCountStandard { Identification = "Halle 3", Password = "geheim1" };
            // The second input becomes a trigger and the first is left untouched, so the read
            // model can show that an unchanged input comes back as a counter.
            Input trigger = written.GetInputs()[1];
            trigger.Mode = Input.InputMode.Trigger;
            trigger.TriggerEdge = Input.InputTriggerEdge.Rising;
            trigger.Contacts.AddRange(new uint[] { 1, 3 });
            trigger.MsgNum = 3;
            written.Messages[3].Value = "Tür offen";
            written.Numbers[3].Value = "0171 555";
            written.GetOutput(2).SwitchMode = Output.EOutputSwitchMode.Pulse;
            written.GetOutput(2).PulseTime = 500;

            SCountStandard read = new SCountStandard();
            List<Telegram> sent = new List<Telegram>();
            using (StandInLink link = new StandInLink())
            using (SCountStandardConfig writer = new SCountStandardConfig(written))
            using (SCountStandardConfig reader = new SCountStandardConfig(read))
            {
                // Both panels feed one list and Exchange empties it, so each Exchange sends only
                // the requests made since the previous one.
                writer.Request += (s, t) => sent.AddRange(t);
                reader.Request += (s, t) => sent.AddRange(t);
                writer.TransferSettingsToDevice();
                link.Exchange(sent, writer.DataUpdate);
                reader.RequestSettingsFromDevice();
                link.Exchange(sent, reader.DataUpdate);
                // The asserts below are made on the read model after the panels are disposed.
                Assert.True(reader.VerifyAndApply());
            }

            Assert.Equal("Halle 3", read.Identification);
            Assert.Equal("geheim1", read.Password);
            Input back = read.GetInputs()[1];
            Assert.Equal(Input.InputMode.Trigger, back.Mode);
            Assert.Equal(Input.InputTriggerEdge.Rising, back.TriggerEdge);
            // Contacts are sorted before the comparison, which checks which contacts come back and
            // not their order.
            Assert.Equal(new uint[] { 1, 3 }, back.Contacts.OrderBy(c => c));
            Assert.Equal(3, back.MsgNum);
            Assert.Equal(Input.InputMode.Counter, read.GetInputs()[0].Mode);
            Assert.Equal("Tür offen", read.Messages[3].Value);
            Assert.Equal("0171 555", read.Numbers[3].Value);
            Assert.Equal(Output.EOutputSwitchMode.Pulse, read.GetOutput(2).SwitchMode);
            Assert.Equal(500u, read.GetOutput(2).PulseTime);
            // Output 1 was never changed on the written model and comes back in Switch mode.
            Assert.Equal(Output.EOutputSwitchMode.Switch, read.GetOutput(1).SwitchMode);
        }

        [Fact]
        public void PulsesPerUnitGoIntoTheSelectedCounterInput()
        {
            OpenDatabase();
            SCountStandard dev = new SCountStandard();
            using (SCountStandardConfig config = new SCountStandardConfig(dev))
            {
                // CreateControl builds the panel's controls before they are looked up by name and
                // driven.
                config.CreateControl();
                StandInLink.Find<ObjectListView>(config, "olvInputs").SelectObject(dev.GetInputs()[1]);
                // With input 1 selected, the value goes to that input only, and input 0 keeps its
                // 100.
                StandInLink.Find<NumericUpDown>(config, "nPulsePerUnit").Value = 1000;
            }
            Assert.Equal(new[] { 100, 1000 }, new[] { dev.GetInputs()[0].UnitScale, dev.GetInputs()[1].UnitScale });
        }

        [Fact]
        public void ConfigurationSendsOutputModesContactMasksAndSlots()
        {
            // No database and no link: the test inspects the telegrams the panel queues and feeds
            // one reply by hand.
            SCountStandard dev = new SCountStandard();
            dev.GetOutput(1).SwitchMode = Output.EOutputSwitchMode.Pulse;
            dev.GetOutput(1).PulseTime = 250;
            dev.GetInputs()[8].Contacts.AddRange(new uint[] { 0, 4 });
            dev.GetInputs()[8].MsgNum = 3;
            List<Telegram> sent = new List<Telegram>();
            using (SCountStandardConfig config = new SCountStandardConfig(dev))
            {
                config.Request += (s, t) => sent.AddRange(t);
                // A new address is sent to the module at the address it answers now; its reply moves the device.
                StandInLink.Find<TextBox>(config, "tAddress").Text = "7";
                config.TransferSettingsToDevice();
                // The SetAddr telegram also goes to address 1, the address the device had before
                // the text field changed.
                Assert.All(sent.Cast<ModControlTelegram>(), t => Assert.Equal(1, t.Address));
                // This reply, an answer from address 1 to SetAddr carrying "7", is what sets the
                // model's address.
                config.DataUpdate(new ModControlTelegram(1, EModControlCommand.SetAddr, "7"));
            }
            Assert.Equal(7, dev.Address);
            List<ModControlTelegram> t8 = sent.Cast<ModControlTelegram>().ToList();
            Assert.Equal(new[] { "7" }, t8.Single(t => t.Command == EModControlCommand.SetAddr).Data);

            string[] outputs = t8.Single(t => t.Command == EModControlCommand.ConfigOutputs).Data;
            // The output count comes first, then a mode and pulse time for each output: 8, then
            // 0/1000 for output 0, 1/250 for the pulse output 1 and 0/1000 for output 2.
            Assert.Equal(new[] { "8", "0", "1000", "1", "250", "0", "1000" }, outputs.Take(7));
            // One count plus 8 pairs gives 17 entries.
            Assert.Equal(17, outputs.Length);
            // The ninth input stays a trigger input: mode 1, contacts 0 and 4 as bits 0 and 4.
            Assert.Equal(new[] { "8", "1", "0", "17", "3" }, t8.Last(t => t.Command == EModControlCommand.ConfigInput).Data);
            // The last message and number slots sent are slot 4; on this default model they go out
            // as "---" and "0".
            Assert.Equal(new[] { "4", "---" }, t8.Last(t => t.Command == EModControlCommand.SetMsg).Data);
            Assert.Equal(new[] { "4", "0" }, t8.Last(t => t.Command == EModControlCommand.SetContact).Data);
            // The save command comes after every setting telegram.
            Assert.Equal(EModControlCommand.SaveSettings, t8.Last().Command);
        }

        [Fact]
        public void OverviewSwitchesAnOutputAndGathersTheCounterReadings()
        {
            OpenDatabase();
            SCountStandard dev = new SCountStandard();
            // The device is stored so the readings can be saved with it and checked in the
            // database below.
            Core.Db.StoreObject(dev);
            List<Telegram> sent = new List<Telegram>();
            using (StandInLink link = new StandInLink())
            using (SCountStandardOverview overview = new SCountStandardOverview(dev))
            {
                overview.CreateControl();
                overview.Request += (s, t) => sent.AddRange(t);
                TreeView tree = StandInLink.Find<TreeView>(overview, "tInputsOutputs");
                // Each reply rebuilds the tree, so the pair's node is picked again before each menu click.
                Func<string, ToolStripItem> menu = name =>
                {
                    tree.SelectedNode = tree.Nodes[0];
                    return tree.Nodes[0].ContextMenuStrip.Items[name];
                };

                // Two switch-on and read-and-off rounds, each exchanged on its own, yield two
                // readings.
                for (int i = 0; i < 2; i++)
                {
                    menu("tmiIOSwitchOn").PerformClick();
                    link.Exchange(sent, overview.DataUpdate);
                    Assert.True(dev.GetOutput(0).IsSwitchedOn);
                    Thread.Sleep(400);
                    menu("tmiIOReadAndOff").PerformClick();
                    link.Exchange(sent, overview.DataUpdate);
                    Assert.False(dev.GetOutput(0).IsSwitchedOn);
                }

                // The stand-in counts while the output is on: the newer reading is the higher one.
                List<Value> values = dev.GetInput(0).Values;
                Assert.Equal(2, values.Count);
                Assert.True(values[0].Count > values[1].Count && values[1].Count > 0);
                // A copy loaded back from the database also holds both readings.
                Assert.Equal(2, Core.Db.GetObject<SCountStandard>(dev.Id).GetInput(0).Values.Count);
                // Selecting the node fills the value list from the input's readings; column 1
                // shows the raw count.
                tree.SelectedNode = tree.Nodes[0];
                ObjectListView list = StandInLink.Find<ObjectListView>(overview, "olvValues");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(values[0].Count.ToString(), list.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void OverviewShowsScaledValuesAndPricesOfTheInputsTemplate()
        {
            OpenDatabase();
            // 0.3 per unit; the template is stored so it exists in the database beside the device.
            UnitCostTemplate water = new UnitCostTemplate("Wasser", "m3", 0) { UnitCost = 0.3 };
            Core.Db.StoreObject(water);
            SCountStandard dev = new SCountStandard();
            dev.GetInput(0).UnitScale = 1000;
            dev.GetInput(0).UnitCostTemplate = water;
            Core.Db.StoreObject(dev);
            using (SCountStandardOverview overview = new SCountStandardOverview(dev))
            {
                overview.CreateControl();
                // Readings go straight to DataUpdate without a link: two for input 0, then one for
                // input 9.
                overview.DataUpdate(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "0", "1000"));
                overview.DataUpdate(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "0", "1500"));
                overview.DataUpdate(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "9", "1"));
                TreeView tree = StandInLink.Find<TreeView>(overview, "tInputsOutputs");
                tree.SelectedNode = tree.Nodes[0];

                ListView.ListViewItemCollection rows = StandInLink.Find<ObjectListView>(overview, "olvValues").Items;
                // The reading for input 9 adds no row to input 0's list, which stays at two.
                Assert.Equal(2, rows.Count);
                // 1500 counts at a scale of 1000 show as 1.5 m3. The price covers the use since
                // the previous reading, (1500 - 1000) / 1000 × 0.3 = 0.15. The expected texts are
                // formatted in the current culture, like the list's.
                Assert.Equal(new[] { "1500", 1.5 + " m3", 0.15.ToString() }, new[] { rows[0].SubItems[1].Text, rows[0].SubItems[2].Text, rows[0].SubItems[3].Text });
                // The older reading, 1000, shows as 1 m3 with price 0, because no earlier reading
                // exists to measure from.
                Assert.Equal(new[] { 1 + " m3", "0" }, new[] { rows[1].SubItems[2].Text, rows[1].SubItems[3].Text });
                // An input without a template keeps the default one, however many templates are stored.
                Assert.Equal("kWh", dev.GetInput(1).UnitCostTemplate.UnitName);
            }
        }
    }
}
