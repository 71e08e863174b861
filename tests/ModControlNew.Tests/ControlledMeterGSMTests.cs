/*
 * Tests the Controlled Meter GSM configuration panel through its device exchanges: the panel
 * raises Request with telegrams, which Panel collects in _Sent, and Exchange hands them to
 * StandInLink and routes each reply back to panel.DataUpdate. Call reaches the private button
 * handlers and validators by reflection, and controls are found by name, so the panel is driven
 * through its own controls. Two tests check the UpdateFile format directly. xUnit creates a new
 * instance for every test and disposes it afterwards, so _Link and _Sent never carry over between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModControlNew.Comm.Protocols;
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
        /// <summary>
        /// Owns the link to the device; Dispose releases it after each test.
        /// </summary>
        readonly StandInLink _Link = new StandInLink();
        /// <summary>
        /// Every telegram that any panel of the test requests lands here, in request order;
        /// Exchange passes this list to the link.
        /// </summary>
        readonly List<Telegram> _Sent = new List<Telegram>();

        public void Dispose()
        {
            _Link.Dispose();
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
            // Each reply must be a ModControlTelegram; the result stays null when no
            // RunFirmwareUpdate reply came.
            _Link.Exchange(_Sent, reply =>
            {
                ModControlTelegram t = Assert.IsType<ModControlTelegram>(reply);
                if (t.Command == EModControlCommand.RunFirmwareUpdate)
                    run = t.Data[0];
                else
                    panel.DataUpdate(t);
            });
            return run;
        }

        static void Call(object panel, string method, params object[] args)
        {
            // Looks up a non-public instance method by name; if the name is not found, GetMethod
            // returns null and the call throws NullReferenceException.
            panel.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
        }

        static UpdateFile MakeUpdate(int payload)
        {
            // Variation 1, version 2.3.45, and payload bytes i*7 truncated to a byte, so i = 40
            // gives 280, stored as 24.
            return new UpdateFile(1, 2, 3, 45, Enumerable.Range(0, payload).Select(i => (byte)(i * 7)).ToList());
        }

        [Fact]
        public void SettingsWrittenAreReadBackIntoANewModel()
        {
            ControlledMeterGSM written = new ControlledMeterGSM
            {
                Identification = "Keller 2", Password = "geheim1", ManipMessage = "Manipulation!", VccMessage = "Netz weg",
                SMSContactNumber = "+49171555", LoadLimit = 12.5f, LoadLimitActive = true, ManipActive = true, ConfirmActive = true
            };
            ControlledMeterGSM read = new ControlledMeterGSM();
            using (ControlledMeterGSMConfig writer = Panel(written))
            using (ControlledMeterGSMConfig reader = Panel(read))
            {
                // The writer sends the model's values; the reader then asks for them and fills its
                // controls from the replies.
                writer.TransferSettingsToDevice();
                Exchange(writer);
                reader.RequestSettingsFromDevice();
                Exchange(reader);
                // VerifyAndApply must accept the read values and copy them into read.
                Assert.True(reader.VerifyAndApply());
            }
            Assert.Equal("Keller 2", read.Identification);
            Assert.Equal("geheim1", read.Password);
            Assert.Equal("Manipulation!", read.ManipMessage);
            Assert.Equal("Netz weg", read.VccMessage);
            Assert.Equal("+49171555", read.SMSContactNumber);
            Assert.Equal(12.5f, read.LoadLimit);
            Assert.True(read.LoadLimitActive && read.ManipActive && read.ConfirmActive);
        }

        [Fact]
        public void AContactNumberEmptiedAfterAnErrorIsTransferred()
        {
            ControlledMeterGSM meter = new ControlledMeterGSM { Identification = "Keller 2", Password = "geheim1", ManipMessage = "Manipulation!", SMSContactNumber = "+49171555" };
            using (ControlledMeterGSMConfig panel = Panel(meter))
            {
                TextBox contact = StandInLink.Find<TextBox>(panel, "tContactNum");
                contact.Text = "abc";
                // The handler is invoked directly, with the panel as sender, as a Validating event
                // would call it.
                Call(panel, "ControlledMeterGSMConfig_Validating", panel, new System.ComponentModel.CancelEventArgs());
                panel.TransferSettingsToDevice();
                // An invalid number blocks the transfer: no telegram was requested.
                Assert.Empty(_Sent);
                contact.Text = "";
                Call(panel, "ControlledMeterGSMConfig_Validating", panel, new System.ComponentModel.CancelEventArgs());
                panel.TransferSettingsToDevice();
                // Once emptied, the field passes validation and the transfer goes ahead.
                Assert.NotEmpty(_Sent);
            }
            // The empty number reaches the model, replacing both the original and the rejected
            // text.
            Assert.Equal("", meter.SMSContactNumber);
        }

        [Fact]
        public void MeterValueIsSetAndReadAndTheClockIsSynchronised()
        {
            using (ControlledMeterGSMConfig panel = Panel(new ControlledMeterGSM()))
            {
                TextBox meter = StandInLink.Find<TextBox>(panel, "tMeterValue");
                meter.Text = "12345";
                Call(panel, "bSetMeterValue_Click", null, EventArgs.Empty);
                Exchange(panel);
                // Clearing the box first shows that the value read next comes from the device
                // reply.
                meter.Text = "";
                Call(panel, "bUpdateMeterValue_Click", null, EventArgs.Empty);
                Exchange(panel);
                Assert.Equal("12345", meter.Text);

                Call(panel, "bTimeSync_Click", null, EventArgs.Empty);
                Exchange(panel);
                // LightGreen marks the time delta after synchronisation.
                Assert.Equal(System.Drawing.Color.LightGreen, StandInLink.Find<TextBox>(panel, "tTimeDelta").BackColor);
            }
        }

        [Fact]
        public void FirmwareUpdateRunsOnlyAfterAllChunksOfAValidFile()
        {
            string file = Path.GetTempFileName();
            // A 450-byte payload gives a 464-byte file.
            File.WriteAllBytes(file, MakeUpdate(450).GetData().ToArray());
            using (ControlledMeterGSMConfig panel = Panel(new ControlledMeterGSM()))
            {
                // The run button alone sends no data: the device refuses.
                Call(panel, "button2_Click", null, EventArgs.Empty);
                // Run reply data 1 means refused; the 0 below means accepted.
                Assert.Equal("1", Exchange(panel));

                StandInLink.Find<TextBox>(panel, "tFirmwareFileLocation").Text = file;
                Call(panel, "ProcessUpdateSelection", false);
                // Serial, firmware info, 464 bytes in chunks of 200, 200 and 64, then the run command.
                Assert.Equal(3, _Sent.Count(t => ((ModControlTelegram)t).Command == EModControlCommand.FirmwareData));
                // With every chunk sent first, the run command is now accepted.
                Assert.Equal("0", Exchange(panel));
                Assert.Equal("2.3.45", StandInLink.Find<TextBox>(panel, "tUpdateVersion").Text);

                Call(panel, "bGetFirmwareVersion_Click", null, EventArgs.Empty);
                Exchange(panel);
                // After the update, the device reports the version of the file.
                Assert.Equal("2.3.45", StandInLink.Find<TextBox>(panel, "tDeviceVersion").Text);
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
            // The file is a 14-byte header followed by the payload.
            Assert.Equal(14 + 450, data.Count);

            // Byte 20 lies in the payload, past the 14-byte header; flipping its bits breaks the
            // CRC.
            data[20] ^= 0xFF;
            Assert.False(UpdateFile.TryParse(data, out parsed));
            // A failed parse leaves the out value null.
            Assert.Null(parsed);
            // Thirteen bytes are shorter than the 14-byte header of an empty-payload file, so
            // parsing fails.
            Assert.False(UpdateFile.TryParse(MakeUpdate(0).GetData().Take(13).ToList(), out parsed));
        }
    }
}
