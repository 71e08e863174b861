/*
 * Drives CommProvider, which joins a TransparentCommDevice, a line, a TransparentWrapper and the
 * ModControl protocol, through whole exchanges and records what it reports. Provider builds that
 * chain and funnels every report except Connect into a BlockingCollection; Next waits up to six
 * seconds for the next one, so a missing report fails the test instead of hanging it. With
 * ScriptedLine the test reads each frame from Sent, answers through Feed in pieces of its
 * choosing, and can hold a send open with Gate. The other tests use ModControlDeviceStandIn, which
 * answers without being fed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using Xunit;

namespace ModControlNew.Tests
{
    /// <summary>
    /// The device link: CommProvider over ModControl, TransparentWrapper and TransparentCommDevice.
    /// </summary>
    public class CommTests
    {
        /// <summary>
        /// A line the test speaks for: keeps what is sent, hands on what the test feeds; a send
        /// returns only once the gate is open.
        /// </summary>
        class ScriptedLine : CommInterface
        {
            /// <summary>
            /// Every frame handed to Send, in order; tests Take from it to see exactly what went
            /// out.
            /// </summary>
            public readonly BlockingCollection<string> Sent = new BlockingCollection<string>();
            /// <summary>
            /// Starts open; Reset makes Send block until Set, so a send can be held in progress.
            /// </summary>
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
            public override bool IsOpen() { return true; }
            /// <summary>
            /// Open reports Connect at once; Provider drops that report, so Next sees only what
            /// follows.
            /// </summary>
            public override void Open() { OnCommReport(new CommReportEventArgs(this, ECommEvent.Connect, "", null, null)); }
            public override bool Send(string dataStream) { Sent.Add(dataStream); Gate.Wait(); return true; }
            /// <summary>
            /// Raises received data exactly as given, so one reply can arrive split across several
            /// calls.
            /// </summary>
            public void Feed(string data) { OnCommReport(new CommReportEventArgs(this, ECommEvent.DataReceived, "", null, data)); }
        }

        static CommProvider Provider(CommInterface line, BlockingCollection<CommReportEventArgs> reports)
        {
            CommProvider provider = new CommProvider(new TransparentCommDevice(), line, new TransparentWrapper(), new ModControl());
            // Dropping Connect here means the first report a test takes belongs to its own
            // telegrams.
            provider.CommReport += (s, e) => { if (e.CommEvent != ECommEvent.Connect) reports.Add(e); };
            return provider;
        }

        static CommReportEventArgs Next(BlockingCollection<CommReportEventArgs> reports)
        {
            CommReportEventArgs e;
            // TryTake returns false once the 6000 ms pass, and the assertion then fails with the
            // text given.
            Assert.True(reports.TryTake(out e, 6000), "no report");
            return e;
        }

        [Fact]
        public void WrittenValueIsReadBackFromTheDevice()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            using (CommProvider provider = Provider(new ModControlDeviceStandIn(), reports))
            {
                provider.Connect();
                // Queued in order, so the GetModID reply must carry the value that SetModID wrote.
                provider.SendTelegrams(new List<Interfaces.Telegram> {
                    new ModControlTelegram(41, EModControlCommand.SetModID, "Keller 3\0\0"),
                    new ModControlTelegram(41, EModControlCommand.GetModID) });

                // The first report answers SetModID; only its event kind is checked.
                Assert.Equal(ECommEvent.DataReceived, Next(reports).CommEvent);
                ModControlTelegram reply = (ModControlTelegram)Next(reports).Telegram;
                Assert.Equal(41, reply.Address);
                Assert.Equal(EModControlCommand.GetModID, reply.Command);
                // Data holds the written string, trailing NUL characters included.
                Assert.Equal(new[] { "Keller 3\0\0" }, reply.Data);
            }
        }

        [Fact]
        public void SyncSendGivesThisTelegramsReplyNotTheLastOne()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            using (CommProvider provider = Provider(new ModControlDeviceStandIn(), reports))
            {
                provider.Connect();
                // An asynchronous exchange runs first, so a SetModID reply already exists when the
                // synchronous call is made.
                provider.SendTelegram(new ModControlTelegram(41, EModControlCommand.SetModID, "Keller 3\0\0"));
                Assert.Equal(ECommEvent.DataReceived, Next(reports).CommEvent);

                ModControlTelegram sent = new ModControlTelegram(41, EModControlCommand.GetModID);
                ModControlTelegram reply = (ModControlTelegram)provider.SendTelegramSync(sent);
                Assert.Equal(EModControlCommand.GetModID, reply.Command);
                Assert.Equal(new[] { "Keller 3\0\0" }, reply.Data);
                // The reply is a telegram built from the answer, with its own Identifier, not the
                // sent object handed back.
                Assert.NotEqual(sent.Identifier, reply.Identifier);
            }
        }

        [Fact]
        public void ReplyInPiecesIsParsedOnceWhole()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            ScriptedLine line = new ScriptedLine();
            using (CommProvider provider = Provider(line, reports))
            {
                provider.Connect();
                provider.SendTelegram(new ModControlTelegram(7, EModControlCommand.GetCounterValue, "3"));
                // The frame is \x02, then address, command code and data separated by \x1F, then
                // \x03.
                Assert.Equal("\x02" + "7\x1F" + "1\x1F" + "3\x03", line.Sent.Take());

                line.Feed("\x02" + "7\x1F");
                line.Feed("1\x1F" + "3\x1F" + "12");
                CommReportEventArgs e;
                // The pieces so far end without \x03, so no report may come within 200 ms: the
                // parser must wait for the rest.
                Assert.False(reports.TryTake(out e, 200));
                line.Feed("34\x03");

                e = Next(reports);
                Assert.Equal(ECommEvent.DataReceived, e.CommEvent);
                // Address and command take the first two fields and the rest form Data; 12 and 34
                // are joined across the piece boundary into 1234.
                Assert.Equal(new[] { "3", "1234" }, ((ModControlTelegram)e.Telegram).Data);
            }
        }

        [Fact]
        public void NoReplyEndsInTimeoutAndTheNextTelegramIsStillSent()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            ScriptedLine line = new ScriptedLine();
            using (CommProvider provider = Provider(line, reports))
            {
                provider.Connect();
                provider.SendTelegrams(new List<Interfaces.Telegram> {
                    new ModControlTelegram(7, EModControlCommand.GetSerial),
                    new ModControlTelegram(7, EModControlCommand.GetUTC) });

                // The first frame is taken but never answered.
                line.Sent.Take();
                // The provider gives up on it with Timeout inside Next's six seconds.
                Assert.Equal(ECommEvent.Timeout, Next(reports).CommEvent);
                string second;
                // The queue then moves on and sends the GetUTC frame, which has no data field.
                Assert.True(line.Sent.TryTake(out second, 2000));
                Assert.Equal("\x02" + "7\x1F" + "34\x03", second);
            }
        }

        [Fact]
        public void TelegramQueuedAfterClearingDuringASendIsStillSent()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            ScriptedLine line = new ScriptedLine();
            using (CommProvider provider = Provider(line, reports))
            {
                provider.Connect();
                // From here Send blocks, so the first telegram stays in progress.
                line.Gate.Reset();
                provider.SendTelegram(new ModControlTelegram(7, EModControlCommand.GetCounterValue, "3"));
                // Waits until the first frame is inside Send, so ClearQueue runs while that send
                // is underway.
                line.Sent.Take();
                provider.ClearQueue();
                // Queued after the clear, this telegram must outlive it and go out once the first
                // exchange ends.
                provider.SendTelegram(new ModControlTelegram(7, EModControlCommand.GetUTC));
                line.Gate.Set();
                // A well-formed reply completes the first exchange.
                line.Feed("\x02" + "7\x1F" + "1\x1F" + "3\x1F" + "1234\x03");

                Assert.Equal(ECommEvent.DataReceived, Next(reports).CommEvent);
                string second;
                Assert.True(line.Sent.TryTake(out second, 2000));
                Assert.Equal("\x02" + "7\x1F" + "34\x03", second);
            }
        }

        [Fact]
        public void ErrorReplyIsTelegramError()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            using (CommProvider provider = Provider(new ModControlDeviceStandIn(), reports))
            {
                provider.Connect();
                // The device answers an undefined command with an error reply, which is reported
                // as TelegramError and carries ErrorFlag as its command.
                provider.SendTelegram(new ModControlTelegram(41, EModControlCommand.UndefinedCommand));

                CommReportEventArgs e = Next(reports);
                Assert.Equal(ECommEvent.TelegramError, e.CommEvent);
                Assert.Equal(EModControlCommand.ErrorFlag, ((ModControlTelegram)e.Telegram).Command);
            }
        }

        [Fact]
        public void SendingWhileDisconnectedGivesNotConnected()
        {
            var reports = new BlockingCollection<CommReportEventArgs>();
            using (CommProvider provider = Provider(new ModControlDeviceStandIn(), reports))
            {
                // Without Connect the send is refused at once: NotConnected is reported and
                // nothing stays queued.
                provider.SendTelegram(new ModControlTelegram(41, EModControlCommand.GetModID));

                Assert.Equal(ECommEvent.NotConnected, Next(reports).CommEvent);
                Assert.Equal(0, provider.QueueCount);
            }
        }

        [Fact]
        public void AbortWithoutWrapperIsNotImplementedLikeConnect()
        {
            var reports = new List<ECommEvent>();
            // ModControl alone, with no provider or wrapper around it; Connect and Abort each
            // report NotImplemented, in call order.
            ModControl protocol = new ModControl();
            protocol.CommReport += (s, e) => reports.Add(e.CommEvent);
            protocol.Connect();
            protocol.Abort();
            Assert.Equal(new[] { ECommEvent.NotImplemented, ECommEvent.NotImplemented }, reports.ToArray());
        }
    }
}
