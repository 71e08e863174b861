using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices.ControlledMeterGSM;
using ModControlNew.Devices.ControlledMeterGSM.UI;
using ModControlNew.Interfaces;
using SoltaRo.Tools;
using Xunit;

namespace ModControlNew.Tests
{
    /// <summary>
    /// Controlled Meter GSM: panel request -> CommProvider -> ModControl -> device stand-in -> panel DataUpdate.
    /// </summary>
    [Collection("Core")]
    public class ControlledMeterGSMTests : IDisposable
    {
        static long _StandInId = 710000;

        readonly CommProvider _Provider;
        readonly BlockingCollection<Telegram> _Replies = new BlockingCollection<Telegram>();
        readonly List<Telegram> _Sent = new List<Telegram>();

        public ControlledMeterGSMTests()
        {
            if (Core.Log == null)
                Core.Log = new Logging(new SqLiteDb(Path.GetTempFileName(), false));
            _Provider = new CommProvider(new TransparentCommDevice(),
                new ModControlDeviceStandIn { Id = (ulong)Interlocked.Increment(ref _StandInId) }, new TransparentWrapper(), new ModControl());
            _Provider.CommReport += (s, e) =>
            {
                if (e.CommEvent == ECommEvent.DataReceived || e.CommEvent == ECommEvent.TelegramError || e.CommEvent == ECommEvent.Timeout)
                    _Replies.Add(e.CommEvent == ECommEvent.DataReceived ? e.Telegram : null);
            };
            _Provider.Connect();
        }

        public void Dispose()
        {
            _Provider.Disconnect();
            _Provider.Dispose();
        }

        ControlledMeterGSMConfig Panel(ControlledMeterGSM meter)
        {
            ControlledMeterGSMConfig panel = new ControlledMeterGSMConfig(meter);
            panel.Request += (s, t) => _Sent.AddRange(t);
            return panel;
        }

        /// <summary>
        /// Sends what the panel asked for; the replies go to the panel, except RunFirmwareUpdate's
        /// (the panel shows it in a message box), whose data is returned.
        /// </summary>
        string Exchange(ControlledMeterGSMConfig panel)
        {
            string run = null;
            _Provider.SendTelegrams(new List<Telegram>(_Sent));
            foreach (Telegram unused in _Sent)
            {
                Telegram reply;
                Assert.True(_Replies.TryTake(out reply, 5000));
                ModControlTelegram t = Assert.IsType<ModControlTelegram>(reply);
                if (t.Command == EModControlCommand.RunFirmwareUpdate)
                    run = t.Data[0];
                else
                    panel.DataUpdate(t);
            }
            _Sent.Clear();
            return run;
        }

        static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        static void Call(object panel, string method, params object[] args)
        {
            panel.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
        }

        static UpdateFile MakeUpdate(int payload)
        {
            return new UpdateFile(1, 2, 3, 45, Enumerable.Range(0, payload).Select(i => (byte)(i * 7)).ToList());
        }

        [Fact]
        public void SettingsWrittenAreReadBackIntoANewModel()
        {
            ControlledMeterGSM written = new ControlledMeterGSM
            {
                Idenfication = "Keller 2", Password = "geheim1", ManipMessage = "Manipulation!", VccMessage = "Netz weg",
                SMSContactNumber = "+49171555", LoadLimit = 12.5f, LoadLimitActive = true, ManipActive = true, ConfirmActive = true
            };
            ControlledMeterGSM read = new ControlledMeterGSM();
            using (ControlledMeterGSMConfig writer = Panel(written))
            using (ControlledMeterGSMConfig reader = Panel(read))
            {
                writer.TransferSettingsToDevice();
                Exchange(writer);
                reader.RequestSettingsFromDevice();
                Exchange(reader);
                Assert.True(reader.VerifyAndApply());
            }
            Assert.Equal("Keller 2", read.Idenfication);
            Assert.Equal("geheim1", read.Password);
            Assert.Equal("Manipulation!", read.ManipMessage);
            Assert.Equal("Netz weg", read.VccMessage);
            Assert.Equal("+49171555", read.SMSContactNumber);
            Assert.Equal(12.5f, read.LoadLimit);
            Assert.True(read.LoadLimitActive && read.ManipActive && read.ConfirmActive);
            Assert.StartsWith("SR", read.Serial);
        }

        [Fact]
        public void MeterValueIsSetAndReadAndTheClockIsSynchronised()
        {
            using (ControlledMeterGSMConfig panel = Panel(new ControlledMeterGSM()))
            {
                TextBox meter = Find<TextBox>(panel, "tMeterValue");
                meter.Text = "12345";
                Call(panel, "bSetMeterValue_Click", null, EventArgs.Empty);
                Exchange(panel);
                meter.Text = "";
                Call(panel, "bUpdateMeterValue_Click", null, EventArgs.Empty);
                Exchange(panel);
                Assert.Equal("12345", meter.Text);

                Call(panel, "bTimeSync_Click", null, EventArgs.Empty);
                Exchange(panel);
                Assert.Equal(System.Drawing.Color.LightGreen, Find<TextBox>(panel, "tTimeDelta").BackColor);
            }
        }

        [Fact]
        public void FirmwareUpdateRunsOnlyAfterAllChunksOfAValidFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, MakeUpdate(450).GetData().ToArray());
            using (ControlledMeterGSMConfig panel = Panel(new ControlledMeterGSM()))
            {
                // The run button alone sends no data: the device refuses.
                Call(panel, "button2_Click", null, EventArgs.Empty);
                Assert.Equal("1", Exchange(panel));

                Find<TextBox>(panel, "tFirmwareFileLocation").Text = file;
                Call(panel, "ProcessUpdateSelection", false);
                // Serial, firmware info, 464 bytes in chunks of 200, 200 and 64, then the run command.
                Assert.Equal(3, _Sent.Count(t => ((ModControlTelegram)t).Command == EModControlCommand.FirmwareData));
                Assert.Equal("0", Exchange(panel));
                Assert.Equal("2.3.45", Find<TextBox>(panel, "tUpdateVersion").Text);

                Call(panel, "bGetFirmwareVersion_Click", null, EventArgs.Empty);
                Exchange(panel);
                Assert.Equal("2.3.45", Find<TextBox>(panel, "tDeviceVersion").Text);
            }
        }

        [Fact]
        public void UpdateFileKeepsHeaderAndLengthAndRefusesABrokenCrcOrShortData()
        {
            List<byte> data = MakeUpdate(450).GetData().ToList();
            UpdateFile parsed;
            Assert.True(UpdateFile.TryParse(data, out parsed));
            Assert.Equal(new Version(2, 3, 45), parsed.Version);
            Assert.Equal(1, parsed.Variation);
            Assert.Equal(450, parsed.HexData.Count);
            Assert.Equal(14 + 450, data.Count);

            data[20] ^= 0xFF;
            Assert.False(UpdateFile.TryParse(data, out parsed));
            Assert.Null(parsed);
            Assert.False(UpdateFile.TryParse(MakeUpdate(0).GetData().Take(13).ToList(), out parsed));
        }
    }
}
