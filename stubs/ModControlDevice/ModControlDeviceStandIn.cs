// Stand-in (replacement) for a ModControl device on a serial line; no such device can be reached here.
// Compiled in only with the build property DeviceStandIn=true. It answers ModControl frames in-process,
// from its own thread as a line would: what a Set/Config/Init command writes is kept per stand-in
// (database Id) for the program run and read back by the matching Get. Device-specific answers come
// from the partial files ModControlDeviceStandIn.<Part>.cs through the hooks below.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using ModControlNew.Comm.Protocols;

namespace ModControlNew.Comm.Interfaces
{
    [Serializable]
    internal partial class ModControlDeviceStandIn : CommInterface
    {
        #region Fields

        private const char STX = '\x02';
        private const char ETX = '\x03';
        private const char US = '\x1F';

        /// <summary>
        /// Device state of every stand-in, keyed by its database Id, kept while the program runs.
        /// </summary>
        private static readonly Dictionary<ulong, Dictionary<string, string[]>> _States = new Dictionary<ulong, Dictionary<string, string[]>>();

        /// <summary>
        /// Device-specific answers (address, request data) -> reply items; null sends an ErrorFlag reply.
        /// They take priority over the generic store.
        /// </summary>
        [NonSerialized]
        protected Dictionary<EModControlCommand, Func<int, string[], string[]>> Handlers;

        /// <summary>
        /// Set/Config/Init commands whose Get is not named "Get" + the rest of their name.
        /// </summary>
        [NonSerialized]
        protected Dictionary<EModControlCommand, EModControlCommand> GetFor;

        /// <summary>
        /// Frames are answered only while the line is connected (the modem part clears and sets it).
        /// </summary>
        [NonSerialized]
        protected bool Connected = true;

        [NonSerialized]
        private BlockingCollection<string> _Replies;
        [NonSerialized]
        private StringBuilder _Received;

        #endregion

        #region Constructor and hooks

        public ModControlDeviceStandIn()
        {
            _Name = "ModControl-Gerät (Nachbildung)";
            _Description = "Nachbildung eines ModControl-Geräts anstelle der seriellen Leitung";
            SetupHandlers();
        }

        partial void AddGM2Handlers();
        partial void AddSCountHandlers();
        partial void AddControlledMeterHandlers();
        partial void HandleText(string text, ref bool handled);

        private void SetupHandlers()
        {
            Handlers = new Dictionary<EModControlCommand, Func<int, string[], string[]>>();
            GetFor = new Dictionary<EModControlCommand, EModControlCommand>
            {
                { EModControlCommand.InitCounter, EModControlCommand.GetCounterValue },
                { EModControlCommand.SetOutState, EModControlCommand.GetAllOutStates },
                { EModControlCommand.ConfigInput, EModControlCommand.GetConfigIn },
                { EModControlCommand.ConfigOutputs, EModControlCommand.GetCfgOutputs }
            };
            // Clock, serial number, protocol version and firmware from the stand-in's own state.
            Handlers[EModControlCommand.GetUTC] = (a, d) => new[] { (Tools.UTC.GetUTC(DateTime.Now) + ClockOffset(a)).ToString() };
            Handlers[EModControlCommand.SetUTC] = (a, d) =>
            {
                State[StateKey(a, EModControlCommand.GetUTC, "")] = new[] { (Convert.ToInt64(d[0]) - Tools.UTC.GetUTC(DateTime.Now)).ToString() };
                return d;
            };
            Handlers[EModControlCommand.GetSerial] = (a, d) => new[] { "SR" + Id.ToString("D6") };
            Handlers[EModControlCommand.GetProtocolVer] = (a, d) => new[] { "5" };
            Handlers[EModControlCommand.FirmwareData] = (a, d) =>
            {
                string[] blocks = Stored(a, EModControlCommand.FirmwareData, "") ?? new[] { "0" };
                State[StateKey(a, EModControlCommand.FirmwareData, "")] = new[] { (Convert.ToInt32(blocks[0]) + 1).ToString() };
                return d.Length > 0 ? new[] { d[0] } : new string[0];
            };
            Handlers[EModControlCommand.RunFirmwareUpdate] = (a, d) =>
            {
                // Only runs when firmware data came before; afterwards the data is used up.
                if (Stored(a, EModControlCommand.FirmwareData, "") == null)
                    return null;
                State.Remove(StateKey(a, EModControlCommand.FirmwareData, ""));
                return new[] { "1" };
            };
            AddGM2Handlers();
            AddSCountHandlers();
            AddControlledMeterHandlers();
        }

        #endregion

        #region State

        /// <summary>
        /// Current device state of this stand-in; keys come from StateKey.
        /// </summary>
        protected Dictionary<string, string[]> State
        {
            get
            {
                lock (_States)
                {
                    Dictionary<string, string[]> state;
                    if (!_States.TryGetValue(Id, out state))
                        _States[Id] = state = new Dictionary<string, string[]>();
                    return state;
                }
            }
        }

        /// <summary>
        /// Key of a stored value: address, Get command and index item ("" for none), e.g. "1/GetCounterValue/3".
        /// </summary>
        protected static string StateKey(int address, EModControlCommand getCommand, string index)
        {
            return address + "/" + getCommand + "/" + index;
        }

        protected string[] Stored(int address, EModControlCommand getCommand, string index)
        {
            string[] value;
            return State.TryGetValue(StateKey(address, getCommand, index), out value) ? value : null;
        }

        private long ClockOffset(int address)
        {
            string[] offset = Stored(address, EModControlCommand.GetUTC, "");
            return offset == null ? 0 : Convert.ToInt64(offset[0]);
        }

        #endregion

        #region CommInterface

        public override bool IsOpen()
        {
            return _Replies != null;
        }

        public override void Open()
        {
            if (_Replies == null)
            {
                Connected = true;
                _Received = new StringBuilder();
                _Replies = new BlockingCollection<string>();
                Thread line = new Thread(LineThread);
                line.IsBackground = true;
                line.Name = "StandInLine";
                line.Start(_Replies);
            }
            OnCommReport(new CommReportEventArgs(this, ECommEvent.Connect, Name + " geöffnet.", null, null));
        }

        public override void Close()
        {
            if (_Replies != null)
            {
                _Replies.CompleteAdding();
                _Replies = null;
            }
            OnCommReport(new CommReportEventArgs(this, ECommEvent.Disconnect, Name + " geschlossen.", null, null));
        }

        public override bool Send(byte[] data)
        {
            return Send(Encoding.Default.GetString(data));
        }

        public override bool Send(string dataStream)
        {
            if (_Replies == null)
                return false;
            lock (_Received)
            {
                if (_Received.Length == 0 && dataStream.IndexOf(STX) < 0)
                {
                    bool handled = false;
                    HandleText(dataStream, ref handled);
                    return true;
                }
                _Received.Append(dataStream);
                string text = _Received.ToString();
                int end;
                while ((end = text.IndexOf(ETX)) >= 0)
                {
                    int start = text.LastIndexOf(STX, end);
                    if (start >= 0 && Connected)
                        Reply(Answer(text.Substring(start + 1, end - start - 1)));
                    text = text.Substring(end + 1);
                }
                _Received.Length = 0;
                _Received.Append(text);
            }
            return true;
        }

        public override void Dispose()
        {
            if (_Replies != null)
                _Replies.CompleteAdding();
            _Replies = null;
        }

        #endregion

        #region Answering

        /// <summary>
        /// Sends raw text back from the line's thread.
        /// </summary>
        protected void Reply(string raw)
        {
            BlockingCollection<string> replies = _Replies;
            if (replies != null && !replies.IsAddingCompleted)
                replies.Add(raw);
        }

        private void LineThread(object queue)
        {
            foreach (string raw in ((BlockingCollection<string>)queue).GetConsumingEnumerable())
            {
                Thread.Sleep(20);
                // A line hands on what has arrived so far: frames come in two pieces.
                int half = raw.StartsWith(STX.ToString()) ? raw.Length / 2 : raw.Length;
                OnCommReport(new CommReportEventArgs(this, ECommEvent.DataReceived, "", null, raw.Substring(0, half)));
                if (half < raw.Length)
                {
                    Thread.Sleep(5);
                    OnCommReport(new CommReportEventArgs(this, ECommEvent.DataReceived, "", null, raw.Substring(half)));
                }
            }
        }

        /// <summary>
        /// Builds the reply frame for one request frame (without STX and ETX).
        /// </summary>
        private string Answer(string frame)
        {
            string[] items = frame.Split(US);
            int address;
            byte cmdValue;
            if (items.Length < 2 || !int.TryParse(items[0], out address) || !byte.TryParse(items[1], out cmdValue))
                return Frame(0, EModControlCommand.ErrorFlag, new string[0]);
            EModControlCommand cmd = (EModControlCommand)cmdValue;
            string[] data = new string[items.Length - 2];
            Array.Copy(items, 2, data, 0, data.Length);
            string[] reply = null;
            if (Handlers == null)
                SetupHandlers();
            try
            {
                Func<int, string[], string[]> handler;
                if (Handlers.TryGetValue(cmd, out handler))
                    reply = handler(address, data);
                else if (Enum.IsDefined(typeof(EModControlCommand), cmd) && cmd != EModControlCommand.UndefinedCommand && cmd != EModControlCommand.ErrorFlag)
                    reply = Generic(address, cmd, data);
            }
            catch (Exception)
            {
                reply = null;
            }
            return reply == null ? Frame(address, EModControlCommand.ErrorFlag, new[] { cmdValue.ToString() }) : Frame(address, cmd, reply);
        }

        /// <summary>
        /// Generic store: a writing command keeps its data under its Get (plain and under its first item as
        /// index) and is answered with that data; a Get returns what was kept, else its items followed by "0".
        /// </summary>
        private string[] Generic(int address, EModControlCommand cmd, string[] data)
        {
            string name = cmd.ToString();
            EModControlCommand get;
            if (!GetFor.TryGetValue(cmd, out get) && !(name.StartsWith("Set") && Enum.TryParse("Get" + name.Substring(3), out get)))
            {
                if (name.StartsWith("Get"))
                    return Stored(address, cmd, data.Length > 0 ? data[0] : "") ?? Append(data, "0");
                // Other commands (SaveSettings, LoadSettings, FactoryReset, SetAddr ...) are acknowledged.
                if (cmd == EModControlCommand.FactoryReset)
                    State.Clear();
                return data;
            }
            State[StateKey(address, get, "")] = data;
            if (data.Length > 1)
                State[StateKey(address, get, data[0])] = data;
            return data;
        }

        private static string[] Append(string[] data, string item)
        {
            string[] result = new string[data.Length + 1];
            data.CopyTo(result, 0);
            result[data.Length] = item;
            return result;
        }

        private static string Frame(int address, EModControlCommand cmd, string[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(STX).Append(address).Append(US).Append((byte)cmd);
            foreach (string item in data)
                sb.Append(US).Append(item);
            return sb.Append(ETX).ToString();
        }

        #endregion
    }
}
