using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ModControlNew.Interfaces;
using SoltaRo.Properties;

namespace ModControlNew.Comm.Protocols
{
    /// <summary>
    /// The ModControl protocol. Frame, both ways: STX, address (decimal), then US + command byte value
    /// (decimal) and US + each data item, then ETX. Replies are gathered until a frame is complete.
    /// </summary>
    class ModControl : CommProtocol
    {
        #region Attributes

        private const char STX = '\x02';
        private const char ETX = '\x03';
        private const char US = '\x1F';

        /// <summary>
        /// Time a reply may take before Timeout is reported (ms).
        /// </summary>
        private const int ReplyTimeout = 3000;

        private StringBuilder _Received;
        private ModControlTelegram _Pending;
        private Timer _ReplyTimer;

        #endregion

        #region Constructors

        public ModControl()
        {
            _Name = Resources.Str_Dorsario_Mod_Control_Protokoll;
            _Description = Resources.Str_Dorsario_Mod_Control_Protokoll;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the telegram as one frame and waits for its reply.
        /// </summary>
        public override void Send(Telegram telegram)
        {
            ModControlTelegram t = telegram as ModControlTelegram;
            if (t == null || _CommWrapper == null)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", telegram, null));
                return;
            }
            StringBuilder frame = new StringBuilder();
            frame.Append(STX).Append(t.Address).Append(US).Append((byte)t.Command);
            if (t.Data != null)
                foreach (string item in t.Data)
                    frame.Append(US).Append(item);
            frame.Append(ETX);

            lock (this)
            {
                if (_Received == null)
                    _Received = new StringBuilder();
                _Received.Length = 0;
                _Pending = t;
                if (_ReplyTimer == null)
                    _ReplyTimer = new Timer(ReplyTimer_Elapsed);
                _ReplyTimer.Change(ReplyTimeout, Timeout.Infinite);
            }
            if (!_CommWrapper.Send(frame.ToString()))
            {
                Stop();
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotConnected, "", telegram, null));
            }
        }

        /// <summary>
        /// Ends the wait for a reply; returns the telegram that was waiting, if any.
        /// </summary>
        private ModControlTelegram Stop()
        {
            lock (this)
            {
                ModControlTelegram t = _Pending;
                _Pending = null;
                if (_ReplyTimer != null)
                    _ReplyTimer.Change(Timeout.Infinite, Timeout.Infinite);
                return t;
            }
        }

        private void ReplyTimer_Elapsed(object state)
        {
            ModControlTelegram t = Stop();
            if (t != null)
                OnCommReport(new CommReportEventArgs(this, ECommEvent.Timeout, Resources.Str_Gerät_antwortet_nicht_, t, null));
        }

        /// <summary>
        /// Gathers received data into frames; everything else is passed on.
        /// </summary>
        protected override void CommWrapper_CommEvent(object sender, CommReportEventArgs e)
        {
            if (e.CommEvent == ECommEvent.Disconnect || e.CommEvent == ECommEvent.ConnectionError)
                Stop();
            if (e.CommEvent != ECommEvent.DataReceived || e.DataStream == null)
            {
                OnCommReport(e);
                return;
            }

            List<string> frames = new List<string>();
            lock (this)
            {
                if (_Received == null)
                    _Received = new StringBuilder();
                _Received.Append(e.DataStream);
                string text = _Received.ToString();
                int end;
                while ((end = text.IndexOf(ETX)) >= 0)
                {
                    int start = text.LastIndexOf(STX, end);
                    if (start >= 0)
                        frames.Add(text.Substring(start + 1, end - start - 1));
                    text = text.Substring(end + 1);
                }
                // Data before a frame starts is no reply and is dropped.
                int first = text.IndexOf(STX);
                _Received.Length = 0;
                if (first >= 0)
                    _Received.Append(text.Substring(first));
            }
            foreach (string frame in frames)
                OnFrame(frame);
        }

        /// <summary>
        /// Reports one whole reply frame (without STX and ETX) for the telegram waiting for it.
        /// </summary>
        private void OnFrame(string frame)
        {
            string[] items = frame.Split(US);
            int address;
            byte cmd;
            if (items.Length < 2 || !int.TryParse(items[0], out address) || !byte.TryParse(items[1], out cmd))
            {
                if (Stop() != null)
                    OnCommReport(new CommReportEventArgs(this, ECommEvent.TelegramError, Resources.Str_Ungültiges_Format_, null, frame));
                return;
            }
            string[] data = new string[items.Length - 2];
            Array.Copy(items, 2, data, 0, data.Length);
            ModControlTelegram reply = new ModControlTelegram(address, cmd, data);

            lock (this)
            {
                // A late reply to an earlier telegram is not taken as the answer to the current one.
                if (_Pending == null || (reply.Command != _Pending.Command && reply.Command != EModControlCommand.ErrorFlag))
                    return;
            }
            Stop();
            if (reply.Command == EModControlCommand.ErrorFlag)
                OnCommReport(new CommReportEventArgs(this, ECommEvent.TelegramError, Resources.Str_Übertragungsfehler__Vorgang_wurde_abgebrochen_, reply, frame));
            else
                OnCommReport(new CommReportEventArgs(this, ECommEvent.DataReceived, Resources.Str_Daten_empfangen_, reply, frame));
        }

        #endregion
    }
}
