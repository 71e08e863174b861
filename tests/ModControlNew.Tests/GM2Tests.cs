using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Protocols;
using ModControlNew.Devices.GM2;
using ModControlNew.Devices.GM2.UI;
using ModControlNew.Devices.SCount;
using ModControlNew.Interfaces;
using ModControlNew.UI;
using SoltaRo.Devices.GM2;
using Xunit;

namespace ModControlNew.Tests
{
    /// <summary>
    /// RVM-2/3/4 (GM2, GM3, GM4): ConfigDeviceDialog with GM2Config and the main window's OverviewUC with GM2Overview
    /// on a stored device whose interface is the stand-in, then the rules GM2Config rests on.
    /// </summary>
    [Collection("Core")]
    public class GM2Tests
    {
        /// <summary>
        /// Every telegram built here carries address 1, with the data strings passed through as
        /// given.
        /// </summary>
        static ModControlTelegram Tele(EModControlCommand cmd, params string[] data)
        {
            return new ModControlTelegram(1, cmd, data);
        }

        /// <summary>
        /// Runs a write (version query, then the telegrams) without a device and returns what it sent.
        /// </summary>
        static List<Telegram> Write(GM2Config cfg, string version)
        {
            List<Telegram> sent = new List<Telegram>();
            // The handler collects every batch the panel requests, both the one from
            // TransferSettingsToDevice and those set off by the version reply, in the order they
            // were raised.
            cfg.Request += (s, t) => sent.AddRange(t);
            cfg.TransferSettingsToDevice();
            // The version reply is what releases the rest of the write; with a version the panel
            // rejects, the list holds only the query.
            cfg.DataUpdate(Tele(EModControlCommand.GetProtocolVer, version));
            return sent;
        }

        static string[] Sent(List<Telegram> sent, EModControlCommand cmd, string first)
        {
            // Single throws unless exactly one telegram has this command and this first data
            // field, so a missing or duplicated write fails here; Cast throws if any request is
            // not a ModControlTelegram.
            return sent.Cast<ModControlTelegram>().Single(t => t.Command == cmd && t.Data[0] == first).Data;
        }

        /// <summary>
        /// Closes the message boxes the panel shows while the action runs and returns their captions.
        /// </summary>
        static List<string> Dialogs(Action action)
        {
            List<string> captions = new List<string>();
            // A Forms timer ticks on the UI thread, and a modal message box pumps its own message
            // loop, so the ticks reach the boxes while the action is still blocked inside one of
            // them.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            // Captions come back in the order the boxes were closed; an action that shows nothing
            // yields an empty list.
            return captions;
        }

        [Fact]
        public void ConfigurationWrittenIsReadIntoTheStoredDeviceThroughTheDialog()
        {
            StandInLink.OpenDatabase();
            GM3 stored = new GM3();
            // Only the empty GM3 is stored; its Id is used later to fetch the copy that the dialog
            // fills.
            ulong line = StandInLink.StoreDevice(stored).Id;
            // The configuration sits in a separate GM3 that is never stored, so its values can
            // reach the stored device only by being written to the line and read back.
            GM3 written = new GM3 { Identification = "Keller Nord", EMailActive = true, EMailAddress = "wart@example.org" };
            Input alarm = written.GetInput(2);
            alarm.Mode = Input.InputMode.Trigger;
            alarm.TriggerEdge = Input.InputTriggerEdge.Rising;
            alarm.Contacts.AddRange(new uint[] { 1, 3 });
            alarm.MsgNum = 1;
            alarm.CustomValue2 = 5;
            written.Messages[1].Value = "Wasser im Keller";
            written.Numbers[1].Key = "Hausmeister";
            written.Numbers[1].Value = "+4917012345";

            List<Telegram> requested = new List<Telegram>();
            using (StandInLink link = new StandInLink(line))
            {
                GM2Config cfg = new GM2Config(written);
                cfg.Request += (s, t) => requested.AddRange(t);
                cfg.TransferSettingsToDevice();
                // Exchange gets the requested telegrams together with DataUpdate as the receiver;
                // the link is disposed before the dialog opens its own connection.
                link.Exchange(requested, cfg.DataUpdate);
            }
            // As Main opens it: the dialog connects over the device's stored parts, reads, and OK stores.
            using (ConfigDeviceDialog dlg = new ConfigDeviceDialog(Core.Db.GetObject<GM3>(stored.Id)))
            {
                dlg.Show();
                Button connect = StandInLink.Find<Button>(dlg, "bConnect");
                connect.PerformClick();
                // The connect button shows the disconnect text once the link is up, and reading is
                // started only after that.
                StandInLink.Until(() => connect.Text == SoltaRo.Properties.Resources.Str_Trennen);
                StandInLink.Click(dlg, "bRead");
                // The password flags come last.
                StandInLink.Until(() => StandInLink.Find<CheckBox>(dlg, "cEMailSMS").Checked);
                Assert.Equal("Keller Nord", StandInLink.Find<TextBox>(dlg, "tIdentification").Text);
                connect.PerformClick();
                // The link is closed and its end awaited before OK stores the device.
                StandInLink.Until(() => connect.Text == SoltaRo.Properties.Resources.Str_Verbinden);
                StandInLink.Click(dlg, "bOK");
            }

            // Loading again by Id checks the database copy, not the object the dialog edited.
            GM3 read = Core.Db.GetObject<GM3>(stored.Id);
            Assert.Equal("Keller Nord", read.Identification);
            Assert.Equal(Input.InputMode.Trigger, read.GetInput(2).Mode);
            Assert.Equal(Input.InputTriggerEdge.Rising, read.GetInput(2).TriggerEdge);
            Assert.Equal(new uint[] { 1, 3 }, read.GetInput(2).Contacts.OrderBy(c => c));
            Assert.Equal(1, read.GetInput(2).MsgNum);
            Assert.Equal(5, read.GetInput(2).CustomValue2);
            Assert.Equal("Wasser im Keller", read.Messages[1].Value);
            Assert.Equal("Hausmeister", read.Numbers[1].Key);
            Assert.Equal("+4917012345", read.Numbers[1].Value);
            Assert.True(read.EMailActive);
            Assert.Equal("wart@example.org", read.EMailAddress);
        }

        [Fact]
        public void OverviewInTheMainWindowConnectsAndShowsTheCountersOfAllInputs()
        {
            StandInLink.OpenDatabase();
            GM4 gm4 = new GM4 { Designation = "Pumpe" };
            ulong line = StandInLink.StoreDevice(gm4).Id;
            using (StandInLink link = new StandInLink(line))
                link.Exchange(new List<Telegram> { Tele(EModControlCommand.InitCounter, "0", "5"), Tele(EModControlCommand.InitCounter, "1", "42"),
                    Tele(EModControlCommand.InitCounter, "2", "7"), Tele(EModControlCommand.InitCounter, "7", "99") }, t => { });

            using (Main main = new Main())
            {
                main.Show();
                TreeView tree = StandInLink.Find<TreeView>(main, "tvDevices");
                // The first child of the first root is the only stored device.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Button connect = StandInLink.Find<Button>(main, "bConnect");
                connect.PerformClick();
                ListView.ListViewItemCollection rows = StandInLink.Find<ListView>(main, "lvInputs").Items;
                // Connecting reads the counters; input S4's comes last.
                StandInLink.Until(() => rows[3].SubItems[2].Text == "99");
                Assert.Equal(new[] { "5", "42", "7" }, rows.Cast<ListViewItem>().Take(3).Select(r => r.SubItems[2].Text));
                connect.PerformClick();
                StandInLink.Until(() => connect.Text == SoltaRo.Properties.Resources.Str_Verbinden);
                // Closing stores the shown device.
                main.Close();
            }
            // The database is opened again here before the stored GM4 is read; counts 5, 42, 7 and
            // 99 in input order prove the read counters were saved.
            Core.Db.OpenOrCreate();
            Assert.Equal(new uint[] { 5, 42, 7, 99 }, Core.Db.GetObject<GM4>(gm4.Id).GetInputs().Select(i => i.Count));
        }

        [Fact]
        public void GM3AndGM4NeedTheirProtocolVersion()
        {
            List<Telegram> sent = new List<Telegram>();
            GM2Config cfg = new GM2Config(new GM4());
            cfg.Request += (s, t) => sent.AddRange(t);
            cfg.RequestSettingsFromDevice();
            // A GM4 answering version "4" gets one notice and nothing is requested after the
            // version query.
            List<string> captions = Dialogs(() => cfg.DataUpdate(Tele(EModControlCommand.GetProtocolVer, "4")));
            Assert.Single(sent);
            Assert.Equal(new[] { SoltaRo.Properties.Resources.Str_Hinweis }, captions);

            cfg.RequestSettingsFromDevice();
            // Version "5" is accepted, and the input configuration requests follow.
            cfg.DataUpdate(Tele(EModControlCommand.GetProtocolVer, "5"));
            Assert.Contains(sent, t => ((ModControlTelegram)t).Command == EModControlCommand.GetConfigIn);

            // Version 4 and later take message texts of up to 20 characters only.
            GM3 gm3 = new GM3();
            gm3.Messages[0].Value = "Wasser im Keller, bitte sofort";
            sent.Clear();
            GM2Config cfg3 = new GM2Config(gm3);
            // The 30-character text of message 0 stops the version-4 write after the query, and
            // the only box shown is the adjustment-required one.
            captions = Dialogs(() => sent = Write(cfg3, "4"));
            Assert.Single(sent);
            Assert.Equal(new[] { SoltaRo.Properties.Resources.Str_Anpassung_erforderlich }, captions);
        }

        [Fact]
        public void WriteBuildsContactMaskScalesAndSendTime()
        {
            // The time 17:30 is expected back as "1730" in the second data field of InitCounter 5.
            GM2 gm2 = new GM2 { LogSMSTimeOfDay = new DateTime(2000, 1, 1, 17, 30, 0) };
            gm2.GetInput(0).Mode = Input.InputMode.Trigger;
            gm2.GetInput(0).Contacts.AddRange(new uint[] { 0, 3 });
            gm2.GetInput(0).UnitScale = 7;
            gm2.GetInput(1).UnitScale = 2;
            List<Telegram> sent = Write(new GM2Config(gm2), "5");

            // Contacts 0 and 3 as bits give 1 + 8 = 9, expected in the fourth data field of input
            // 0's ConfigInput.
            Assert.Equal("9", Sent(sent, EModControlCommand.ConfigInput, "0")[3]);
            // Both scales share one value with input 0 in the low byte: 7 + 2 × 256 = 519.
            Assert.Equal("519", Sent(sent, EModControlCommand.InitCounter, "6")[1]);
            Assert.Equal("1730", Sent(sent, EModControlCommand.InitCounter, "5")[1]);
            // Message 2 was never given a text, yet its text field is expected at 100 characters.
            Assert.Equal(100, Sent(sent, EModControlCommand.SetMsg, "2")[1].Length);
        }

        [Fact]
        public void AfterSetDeviceThePanelShowsAndEditsTheNewDevicesInput()
        {
            GM2 first = new GM2(), second = new GM2();
            second.GetInput(0).UnitScale = 5;
            using (GM2Config cfg = new GM2Config(first))
            {
                cfg.SetDevice(second);
                // The control of this name shows input 0's UnitScale; after SetDevice it reads 5,
                // taken from the second device.
                NumericUpDown scale = StandInLink.Find<NumericUpDown>(cfg, "numSendProfileDays");
                Assert.Equal(5, scale.Value);
                scale.Value = 9;
            }
            // The edit reached only the second device; the first keeps its default 0.
            Assert.Equal(new[] { 0, 9 }, new[] { first.GetInput(0).UnitScale, second.GetInput(0).UnitScale });
        }

        [Fact]
        public void RepliesAreDecodedIntoModelAndPanel()
        {
            // Decoding may write to the log, so a log store is made when no earlier test left one;
            // an existing one is kept.
            if (Core.Log == null)
                Core.Log = new Logging(new SqLiteDb(Path.GetTempFileName(), false));
            GM4 gm4 = new GM4();
            GM2Config cfg = new GM2Config(gm4);
            // The mask field "5" is 101 in binary, giving contacts 0 and 2, the reverse of the
            // mask built on writing.
            cfg.DataUpdate(Tele(EModControlCommand.GetConfigIn, "1", "2", "2", "5", "1"));
            // 0x00010207 holds one byte per input with input 0 lowest: bytes 07, 02, 01, 00 become
            // the scales 7, 2, 1, 0.
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "6", 0x00010207.ToString()));
            // "745" becomes 7:45 as the time of day, the reverse of "1730" on writing.
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "5", "745"));
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "9", "250"));

            Input input = gm4.GetInput(1);
            Assert.Equal(Input.InputMode.Special, input.Mode);
            Assert.Equal(Input.InputTriggerEdge.Both, input.TriggerEdge);
            Assert.Equal(new uint[] { 0, 2 }, input.Contacts.OrderBy(c => c));
            Assert.Equal(new[] { 7, 2, 1, 0 }, gm4.GetInputs().Select(i => i.UnitScale));
            Assert.Equal(new TimeSpan(7, 45, 0), gm4.LogSMSTimeOfDay.TimeOfDay);
            Assert.Equal(250, gm4.PressureLimit);

            Label pressure = StandInLink.Find<Label>(cfg, "lPressure"), temperature = StandInLink.Find<Label>(cfg, "lTemperature");
            // Raw 750 is shown as −0.25 in the label's signed format; raw 65535 shows the
            // sensor-missing text instead.
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "11", "750"));
            Assert.Equal((-0.25).ToString("+0.000;-0.000;0"), pressure.Text);
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "11", "65535"));
            Assert.Equal(SoltaRo.Properties.Resources.GM2Config_DataUpdate_Drucksensor_nicht_vorhanden_oder_defekt, pressure.Text);
            // Raw 950 and 1235 are shown as −5.0 and 23.5 on the temperature label.
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "12", "950"));
            Assert.Equal((-5.0).ToString("+0.0;-0.0;0"), temperature.Text);
            cfg.DataUpdate(Tele(EModControlCommand.GetCounterValue, "12", "1235"));
            Assert.Equal((23.5).ToString("+0.0;-0.0;0"), temperature.Text);

            // A two-input GM2 has no byte for input 2 to apply.
            GM2 gm2 = new GM2();
            // 519 carries only the bytes 07 and 02, which become the scales of the two inputs.
            new GM2Config(gm2).DataUpdate(Tele(EModControlCommand.GetCounterValue, "6", "519"));
            Assert.Equal(new[] { 7, 2 }, gm2.GetInputs().Select(i => i.UnitScale));
        }
    }
}
