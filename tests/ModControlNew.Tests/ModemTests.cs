using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.UI;
using Xunit;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The modem link: CommProvider over ModControl, TransparentWrapper and DefaultModem on the device stand-in.
    /// </summary>
    public class ModemTests
    {
        /// <summary>
        /// The stand-in, keeping what the modem sends to it.
        /// </summary>
        class RecordingStandIn : ModControlDeviceStandIn
        {
            public readonly List<string> Sent = new List<string>();
            public override bool Send(string dataStream) { lock (Sent) Sent.Add(dataStream); return base.Send(dataStream); }
        }

        readonly RecordingStandIn _Line = new RecordingStandIn();
        readonly BlockingCollection<CommReportEventArgs> _Reports = new BlockingCollection<CommReportEventArgs>();
        readonly List<ECommEvent> _Seen = new List<ECommEvent>();

        /// <summary>
        /// Every provider dials 0301234 and carries the given commands in list order.
        /// </summary>
        CommProvider Provider(bool toneDial, params ATCommand[] commands)
        {
            DefaultModem modem = new DefaultModem { Number = "0301234", ToneDial = toneDial };
            modem.CustomATCommands.AddRange(commands);
            CommProvider provider = new CommProvider(modem, _Line, new TransparentWrapper(), new ModControl());
            // Reports may be raised off the test thread, so they go into the blocking queue
            // instead of being asserted directly.
            provider.CommReport += (s, e) => _Reports.Add(e);
            return provider;
        }

        static ATCommand Command(string command, bool enabled)
        {
            // Each command expects "OK" with the value 1000 as its timeout and treats "ERROR" as a
            // failure; IsEnabled decides whether it is sent at all.
            ATCommand at = new ATCommand(command, command, new ATCommandResponse("OK"), 1000) { IsEnabled = enabled };
            at.ErrorResponses.Add(new ATCommandResponse("ERROR"));
            return at;
        }

        /// <summary>
        /// Waits for the next report of the kind, noting every report on the way.
        /// </summary>
        CommReportEventArgs WaitFor(ECommEvent kind)
        {
            CommReportEventArgs e;
            do
            {
                // A take that times out after 8000 ms fails the test and names the awaited kind.
                Assert.True(_Reports.TryTake(out e, 8000), "no " + kind);
                _Seen.Add(e.CommEvent);
            } while (e.CommEvent != kind);
            return e;
        }

        [Theory]
        [InlineData(true, "ATDT0301234\r")]
        [InlineData(false, "ATDP0301234\r")]
        public void EnabledCommandsGoBeforeTheDialThenTelegramsPassAndHangUp(bool toneDial, string dial)
        {
            using (CommProvider provider = Provider(toneDial, Command("ATZ", true), Command("ATX3", false), Command("ATM0", true)))
            {
                provider.Connect();
                WaitFor(ECommEvent.Connect);
                // The disabled ATX3 is not sent; the enabled commands go in list order, each
                // ending in CR, then the dial, ATDT for tone and ATDP for pulse.
                Assert.Equal(new[] { "ATZ\r", "ATM0\r", dial }, _Line.Sent);

                provider.SendTelegram(new ModControlTelegram(3, EModControlCommand.GetProtocolVer));
                Assert.Equal(EModControlCommand.GetProtocolVer, ((ModControlTelegram)WaitFor(ECommEvent.DataReceived).Telegram).Command);

                provider.Disconnect();
                WaitFor(ECommEvent.Disconnect);
                // Skip(4) passes the three strings of the connect and the telegram, leaving the
                // hang-up "+++" followed by "ATH".
                Assert.Equal(new[] { "+++", "ATH\r" }, _Line.Sent.Skip(4));
            }
        }

        [Fact]
        public void ResponsesLeftShownWithoutASelectedCommandAreNotRemoved()
        {
            ATCommand at = Command("ATZ", true);
            using (ATCommandManager manager = new ATCommandManager(new List<ATCommand> { at }))
            {
                manager.Show();
                // With no command selected, both remove buttons must leave the responses still
                // listed from before alone.
                StandInLink.Find<ListView>(manager, "olvCommands").SelectedItems.Clear();
                StandInLink.Find<ObjectListView>(manager, "olvOKResponses").SelectObject(at.OKResponses[0]);
                StandInLink.Find<ObjectListView>(manager, "olvErrorResponses").SelectObject(at.ErrorResponses[0]);
                StandInLink.Click(manager, "bRemoveOK");
                StandInLink.Click(manager, "bRemoveError");
            }
            Assert.Equal(new[] { 1, 1 }, new[] { at.OKResponses.Count, at.ErrorResponses.Count });
        }

        [Fact]
        public void ErrorAnswerWhileConnectingHangsUp()
        {
            using (CommProvider provider = Provider(true, Command("AT+FOO", true)))
            {
                provider.Connect();
                // The error answer is reported with the command named, then the line is hung up
                // with "+++" and "ATH", and no Connect report is ever raised.
                Assert.Contains("'AT+FOO'", WaitFor(ECommEvent.ConnectionError).Message);
                WaitFor(ECommEvent.Disconnect);
                Assert.Equal(new[] { "AT+FOO\r", "+++", "ATH\r" }, _Line.Sent);
                Assert.DoesNotContain(ECommEvent.Connect, _Seen);
            }
        }

        [Fact]
        public void NoAnswerIsReportedAndTheLineClosed()
        {
            // Without its CR the modem takes the command as unfinished and does not answer.
            ATCommand unfinished = Command("ATZ", true);
            unfinished.NoCRLF = true;
            using (CommProvider provider = Provider(true, unfinished))
            {
                provider.Connect();
                Assert.Contains("nicht geantwortet", WaitFor(ECommEvent.ConnectionError).Message);
                WaitFor(ECommEvent.Disconnect);
                // After no answer only the command itself reached the line, with no hang-up
                // strings, unlike the error case.
                Assert.Equal(new[] { "ATZ" }, _Line.Sent);
            }
        }
    }
}
