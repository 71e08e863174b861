using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ModControlNew.Comm.Devices.UI;
using System.Timers;
using Dorsario.Data.ObjectDb;

namespace ModControlNew.Comm.Devices
{
    internal class DefaultModem : CommDevice
    {

        [DataField] private string _Number;
        [DataField] private bool _ToneDial;
        [DataField] private List<ATCommand> _CustomATCommands;
        [DataField] private uint _DialTimeout;

        private Queue<ATCommand> _ATCommandQueue;
        private ATCommand _activeCommand;
        private System.Timers.Timer _rcvTimer;
        private string _dataStream;
        private bool _abortRequest;

        private enum EDeviceState
        {
            Connecting = 0,
            Connected,
            Disconnecting,
            Disconnected
        }

        private EDeviceState _deviceState;

        public DefaultModem()
        {
            Init();
        }

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            _Number = "0";
            _ToneDial = true;
            _Name = SoltaRo.Properties.Resources.Str_Standard_Analogmodem;
            _Description = SoltaRo.Properties.Resources.Str_Verbindung_über_einen_Festnetzanschluss_herstellen;

            // AutoReset is off, so each StartTimer gives a single timeout; Elapsed is raised on a
            // thread-pool thread, not on the receive thread.
            _rcvTimer = new System.Timers.Timer(3000);
            _rcvTimer.AutoReset = false;
            _rcvTimer.Elapsed += new ElapsedEventHandler(_rcvTimer_Elapsed);

            _CustomATCommands = new List<ATCommand>();
            _ATCommandQueue = new Queue<ATCommand>();
            _deviceState = EDeviceState.Disconnected;
            _dataStream = "";
            _abortRequest = false;
            _DialTimeout = 60000;
        }

        /// <summary>
        /// List of custom commands
        /// </summary>
        public List<ATCommand> CustomATCommands
        {
            get
            {
                return _CustomATCommands;
            }
            set
            {
                _CustomATCommands = value;
            }
        }

        /// <summary>
        /// DialTimeout in ms
        /// </summary>
        public uint DialTimeout
        {
            get
            {
                return _DialTimeout;
            }
            set
            {
                // Clamped to 5000..120000 ms; for example 2000 becomes 5000 and 300000 becomes
                // 120000.
                if (value < 5000)
                    _DialTimeout = 5000;
                else if (value > 120000)
                    _DialTimeout = 120000;
                else
                    _DialTimeout = value;
            }
        }

        /// <summary>
        /// Number
        /// </summary>
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
            }
        }

        /// <summary>
        /// Flag weither tone or pulse dialling shoud be used.
        /// </summary>
        public bool ToneDial
        {
            get
            {
                return _ToneDial;
            }
            set
            {
                _ToneDial = value;
            }
        }

        /// <summary>
        /// Sends an AT-Command to the modem
        /// </summary>
        /// <param name="cmd">Command object</param>
        private void SendATCommand(ATCommand cmd)
        {
            // Short pause before each command so the modem is ready for the next one.
            System.Threading.Thread.Sleep(100);
            OnCommReport(new CommReportEventArgs(this, ECommEvent.Status, cmd.CommandDescription, null, ""));
            _activeCommand = cmd;
            String buffer = cmd.Command;
            // Commands that set NoCRLF, such as the "+++" escape, are sent with no terminating CR.
            if (!cmd.NoCRLF) buffer += "\r";
            // The response timeout starts before the send, so even a reply that comes back at once
            // finds the timer running and can stop it.
            StartTimer(cmd.Timeout);

            // Clears the buffer so that the responses to the new command are not matched against
            // leftovers from the last one.
            _dataStream = "";
            _CommInterface.Send(buffer);
        }

        /// <summary>
        /// Abort.
        /// </summary>
        public override void Abort()
        {
            _abortRequest = true;
            // While connecting, the modem is mid-dialogue, so it is taken through the hang-up
            // sequence instead of the base abort.
            if (_deviceState == EDeviceState.Connecting)
                Disconnect();
            else
                base.Abort();
        }

        /// <summary>
        /// Connect
        /// </summary>
        public override void Connect()
        {
            _CommInterface.Open();
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public override void Disconnect()
        {
            // Drops any commands still waiting from a connect in progress, so only the two hang-up
            // commands are worked through.
            _ATCommandQueue.Clear();
            _deviceState = EDeviceState.Disconnecting;
            // "+++" is sent without a trailing CR and counts as done on OK or on NO CARRIER, since
            // the line may already be down; "ATH" then hangs up.
            ATCommand cmd = new ATCommand("Kommando Modus", "+++", new ATCommandResponse("\r\nOK\r\n"), 5000);
            cmd.NoCRLF = true;
            cmd.OKResponses.Add(new ATCommandResponse("\r\nNO CARRIER\r\n"));
            _ATCommandQueue.Enqueue(cmd);
            _ATCommandQueue.Enqueue(new ATCommand("Auflegen", "ATH", new ATCommandResponse("OK"), 5000));
            SendATCommand(_ATCommandQueue.Dequeue());
        }

        public override DialogResult Configure()
        {
            using (DefaultModemConfig config = new DefaultModemConfig(this))
            {
                config.ShowDialog();

                // Settings are taken only on OK; DialTimeout goes through the property, so the dialog
                // value is clamped too.
                if (config.DialogResult == DialogResult.OK)
                {
                    Number = config.Number;
                    ToneDial = config.ToneDial;
                    DialTimeout = config.TimeOut;
                }
                return config.DialogResult;
            }
        }

        /// <summary>
        /// Handles the the CommReport-event of the CommInterface. DefaultModem uses a state machine
        /// while talking to the modem. These states are: 
        /// Connecting -> Connected -> Disconnecting -> Disconnected.
        /// The state is used to differentiaed between the different phases and to distiguish what
        /// has to bo de done when the callback is called.
        /// While in the state Connecting, the device tries to resolve all the AT-commands to initialize
        /// and then tries to connect to the gateway.
        /// While in the state Connected, any data that arrives is simply feed to the _dataStream member of
        /// this class. The data in this member is fead to the CommDevice-Class via the OnCommReport()
        /// method, wich it will be feed back upwards some layers. This has to goes up to protocol level
        /// because the Modem is not able to interpret the input by itself.
        /// While in the state Disconnecting the modem device tries to resolve the AT-commands to disconnect
        /// from the gateway and resolve all the AT-comands needed to reach state Disconnected.
        /// While in the state Disconnected nothing expected to happen. But if a long time passes, a
        /// timeout event will be fired.
        /// It runs synchronized with the timer event, so the buffer, the command queue and the
        /// state are never changed from both threads at once.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">information on what happened</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected override void interf_CommEvent(object sender, CommReportEventArgs e)
        {
            switch (e.CommEvent)
            {
                case ECommEvent.Connect:
                    _deviceState = EDeviceState.Connecting;
                    // Only enabled custom commands are queued, in list order, ahead of the dial
                    // command, so setup always runs before dialling.
                    foreach (ATCommand cmd in _CustomATCommands)
                    {
                        if (cmd.IsEnabled)
                            _ATCommandQueue.Enqueue(cmd);
                    }
                    if (ToneDial)
                        _ATCommandQueue.Enqueue(new ATCommand("Wählen", "ATDT" + _Number, new ATCommandResponse("CONNECT"), _DialTimeout));
                    else
                        _ATCommandQueue.Enqueue(new ATCommand("Wählen", "ATDP" + _Number, new ATCommandResponse("CONNECT"), _DialTimeout));
                    // Sends only the head of the queue; every later command is sent from the
                    // DataReceived handler once the active one gets an OK response, so the queue
                    // is worked through strictly one command at a time.
                    SendATCommand(_ATCommandQueue.Dequeue());
                    break;

                case ECommEvent.Disconnect:
                    OnCommReport(e);
                    break;

                case ECommEvent.DataReceived:
                    // Stops the response timeout as soon as any data arrives; branches that still
                    // wait for a response restart it.
                    _rcvTimer.Stop();
                    _dataStream += e.DataStream;

                    //CONNECTED
                    if (_deviceState == EDeviceState.Connected)
                    {
                        //Gateway has ended connection
                        if (_dataStream.IndexOf("\r\nNO CARRIER\r\n") > -1)
                        {
                            OnCommReport(new CommReportEventArgs(this, ECommEvent.Status, "Verbindung wurde getrennt!", null, ""));
                            _CommInterface.Close();
                        }
                        else
                        {
                            // Forwarding the buffer and clearing it are done under one lock so
                            // that data appended in between is neither lost nor sent twice.
                            lock (this)
                            {
                                OnCommReport(new CommReportEventArgs(e.Origin, e.CommEvent, e.Message, e.Telegram, _dataStream));
                                _dataStream = "";
                            }
                        }
                    }

                    //DISCONNECTED
                    else if (_deviceState == EDeviceState.Disconnected)
                    {
                        lock (this)
                        {
                            OnCommReport(new CommReportEventArgs(e.Origin, e.CommEvent, e.Message, e.Telegram, _dataStream));
                            _dataStream = "";
                        }
                    }

                    /* While Connecting and Disconnecting the data in _dataStream is compared
                     * to the responses expected for the active AT-command.
                     */ 

                    //CONNECTING, DISCONNECTING
                    else if (_deviceState == EDeviceState.Connecting || _deviceState == EDeviceState.Disconnecting)
                    {
                        // Both matches run against the whole text buffered since the active
                        // command was sent, so a response split across several receive events is
                        // still found once its last part arrives.
                        ATCommandResponse okResponse = _activeCommand.GetMatchingOKResponse(_dataStream);
                        ATCommandResponse errorResponse = _activeCommand.GetMatchingErrorResponse(_dataStream);

                        // An OK response wins over an error response when the buffer holds both.
                        if (okResponse != null)
                        {
                            _dataStream = "";
                            if (_ATCommandQueue.Count > 0)
                                SendATCommand(_ATCommandQueue.Dequeue());
                            else
                            {
                                switch (_deviceState)
                                {
                                    case EDeviceState.Connecting:
                                        {
                                            _deviceState = EDeviceState.Connected;
                                            // Waits one second after CONNECT before reporting
                                            // Connect to the upper layers.
                                            System.Threading.Thread.Sleep(1000);
                                            OnCommReport(new CommReportEventArgs(this, ECommEvent.Connect, SoltaRo.Properties.Resources.Str_Verbindung_hergestellt_, null, ""));
                                            break;
                                        }
                                    case EDeviceState.Disconnecting:
                                        {
                                            _deviceState = EDeviceState.Disconnected;
                                            OnCommReport(new CommReportEventArgs(this, ECommEvent.Status, "Verbindung getrennt.", null, ""));
                                            _CommInterface.Close();
                                            break;
                                        }
                                }
                            }
                        }
                        else if (errorResponse != null)
                        {
                            _dataStream = "";
                            switch (_deviceState)
                            {
                                case EDeviceState.Connecting:
                                    {
                                        // The state becomes Connected before Disconnect() is
                                        // called, and Disconnect() at once sets it to
                                        // Disconnecting and queues the hang-up commands.
                                        _deviceState = EDeviceState.Connected;
                                        OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError,
                                            "Das Modem hat auf das Kommando '" + _activeCommand.CommandDescription + "' mit einer Fehlermeldung geantwortet.", null, ""));
                                        this.Disconnect();
                                        break;
                                    }
                                case EDeviceState.Disconnecting:
                                        {
                                            OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError,
                                                "\"" + _activeCommand.CommandDescription + " fehlgeschlagen. Die Verbindung wurde evtl. nicht ordnungsgemäß beendet.", null, ""));
                                            // Calls Disconnect() again, which clears the queue and
                                            // restarts from "+++", so a modem that keeps answering
                                            // with an error keeps this loop going until a command
                                            // gets an OK response or times out.
                                            this.Disconnect();
                                            break;
                                        }
                            }
                        }
                        else
                            _rcvTimer.Start();
                    }
                    break;
                case ECommEvent.Abort:
                    _abortRequest = false;
                    break;

                default:
                    OnCommReport(e);
                    break;
            }
        }

        #region Timer - Event

        /// <summary>
        /// Starts the timer with the specified delay.
        /// </summary>
        /// <param name="delay">Trigger delay in ms.</param>
        private void StartTimer(uint delay)
        {
            _rcvTimer.Interval = delay;
            _rcvTimer.Start();
        }

        /// <summary>
        /// Timer-event for timeouts when connecting or diconnecting
        /// </summary>
        /// <param name="sender">Object that initiated the event</param>
        /// <param name="e">Parameters</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void _rcvTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A timeout that waited here while a reply was handled and the timer was started again
            // for the next command belongs to the command already answered.
            if (_rcvTimer.Enabled) return;
            // Each timeout throws away what was only partly received for the active command.
            _dataStream = "";
            if (_deviceState == EDeviceState.Connecting)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "Das Modem hat nicht geantwortet \"" + _activeCommand.CommandDescription + "\".", null, ""));
                // Commands still queued are dropped and the interface is closed without sending a
                // hang-up.
                _ATCommandQueue.Clear();
                _CommInterface.Close();
            }
            else if (_deviceState == EDeviceState.Disconnecting)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError,
                    "Das Modem hat nicht geantwortet \"" + _activeCommand.CommandDescription + "\". Die Verbindung wurde evtl. nicht ordnungsgemäß beendet.", null, ""));
                _ATCommandQueue.Clear();
                _CommInterface.Close();
            }
            else if (_deviceState == EDeviceState.Connected)
            {
                // While connected a timeout is ignored; the line stays up until NO CARRIER or
                // Disconnect().
                return;
            }
            else if (_deviceState == EDeviceState.Disconnected)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.Timeout, "Das Modem hat nicht geantwortet \"" + _activeCommand.CommandDescription + "\".", null, ""));
            }
        }
        #endregion
    }
}
