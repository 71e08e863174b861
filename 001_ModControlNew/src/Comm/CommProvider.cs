using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using SoltaRo.Properties;
using ModControlNew.Comm.Devices;
using ModControlNew.Devices;
using ModControlNew.Interfaces;

namespace ModControlNew.Comm
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using Devices;
    using Interfaces;
    using Protocols;
    using Wrappers;

    /// <summary>
    /// Communication Provider
    /// This Class connects the different communication components so that communication components can talk to each other
    /// without having to change the architecture.
    /// 
    /// CommProvider 
    /// consists of the following inherited "CommComponents": 
    ///  - CommProtocol
    ///  - CommProtWrapper
    ///  - CommDevice
    ///  - CommInterface
    /// 
    /// </summary>
    internal class CommProvider : IDisposable
    {
        public event CommReportHandler CommReport;
        private readonly CommProtocol _prot;
        private readonly CommWrapper _wrapper;
        private readonly CommDevice _device;
        private readonly CommInterface _interf;
        private Thread _SendThread;
        private bool _IsConnected = false;
        private Queue _sendQueue;
        private CommReportEventArgs _LastReportEventArgs = null;
        private bool _disposed;
        private Telegram _currentTelegram;
        /// <summary>
        /// CommProvider Constructor
        /// This Constructor takes the Configured Devices listed in the Communication Configuration
        /// of the Object parameters and constructs a CommProvider
        /// </summary>
        /// <param name="dev">Configured Device which is connected to a CommDevice, CommInterface and CommWrapper</param>
        public CommProvider(Device dev)
            : this(Core.Db.GetObject(dev.CDevice.Type, dev.CDevice.Id) as CommDevice,
                    Core.Db.GetObject(dev.CInterface.Type, dev.CInterface.Id) as CommInterface,
                    Core.Db.GetObject(dev.CWrapper.Type, dev.CWrapper.Id) as CommWrapper,
                    Core.Db.GetObject(dev.CProtocol.Type, dev.CProtocol.Id) as CommProtocol)
        {

        }

        /// <summary>
        /// CommProvider Constructor
        /// </summary>
        /// <param name="commDevice">Communication Device</param>
        /// <param name="commInterf">Communication Interface</param>
        /// <param name="commWrapper">Communication Protocol Wrapper</param>
        /// <param name="commProt">Communication Protocol</param>
        [Localizable(false)]
        public CommProvider(CommDevice commDevice, CommInterface commInterf, CommWrapper commWrapper, CommProtocol commProt)
        {
            // All four components are required. The Device-based constructor uses "as" casts, so a
            // stored object of the wrong type arrives here as null and is rejected.
            if ((commProt == null) || (commDevice == null) || (commInterf == null) || (commWrapper == null))
            {
                throw new ArgumentException("One or more communication components that are required by CommProvider are NULL.");
            }
            _device = commDevice;
            _interf = commInterf;
            _wrapper = commWrapper;
            _prot = commProt;
            _sendQueue = new Queue();

            // Chains the layers protocol to wrapper to device to interface. Reports from the inner
            // layers reach this class only through the protocol's CommReport.
            _prot.CommReport += _prot_CommReport;
            _prot.SubscribeToCommProtWrapper(_wrapper);
            _wrapper.SubscribeToCommDevice(_device);
            _device.SubscribeToCommInterface(_interf);
        }

        /// <summary>
        /// Connect Communication
        /// </summary>
        public void Connect()
        {
            _prot.Connect();
        }

        /// <summary>
        /// Disconnect Communication
        /// </summary>
        public void Disconnect()
        {
            _prot.Disconnect();
        }

        /// <summary>
        /// Handles reporting events from the proto/wrapper/device/interface
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">CommReportEventHandler</param>
        void _prot_CommReport(object sender, CommReportEventArgs e)
        {
            // Stored before the switch so the wait loops in SendThread and SendTelegramSync see
            // every report, Status included.
            _LastReportEventArgs = e;

            switch (e.CommEvent)
            {
                case ECommEvent.Connect:
                    _IsConnected = true;
                    // Starts a worker only if none is running, so a repeated Connect report never
                    // creates a second sender.
                    if ((_SendThread == null) || !_SendThread.IsAlive)
                    {
                        _SendThread = new Thread(SendThread);
                        _SendThread.IsBackground = true;
                        _SendThread.Name = "SendThread";
                        _SendThread.Start();
                    }
                    break;

                case ECommEvent.Disconnect:
                    // The queue is emptied before the flag drops, so no stale telegrams are sent
                    // on the next connection.
                    lock (_sendQueue.SyncRoot)
                        _sendQueue.Clear();
                    _IsConnected = false;
                    if ((_SendThread != null) && (_SendThread.IsAlive))
                    {
                        // The worker catches ThreadAbortException, but the runtime raises it again
                        // at the end of that catch, so the thread still ends.
                        _SendThread.Abort();
                    }
                    break;

                case ECommEvent.NotImplemented:
                    Core.Log.Write(TraceLevel.Warning, "CommProvider _prot_CommReport() - NotImplemented");
                    MessageBox.Show(Resources.Str_Interner_Fehler__Funktion_nicht_verfügbar_, Resources.Str_Fehler,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case ECommEvent.ConnectionError:
                    break;
                case ECommEvent.NotConnected:
                    break;
                case ECommEvent.DataReceived:
                    break;
                case ECommEvent.TelegramError:
                    break;
                case ECommEvent.Timeout:
                    break;
                case ECommEvent.Status:
                    break;
                case ECommEvent.Abort:
                    break;
                default:
                    Core.Log.Write(TraceLevel.Warning, "CommProvider WARNING: CommEvent " + e.CommEvent + " not handled !" + "Message: " + e.Message);
                    break;
            }

            // Every report is passed on to subscribers after local handling, unhandled kinds
            // included.
            OnCommReport(e);
        }

        /// <summary>
        /// Returns if the CommProvider is Connected
        /// </summary>
        public bool IsConnected
        {
            get { return _IsConnected; }
        }

        /// <summary>
        /// Returns the Count of the entries in the Queue of the CommProvider
        /// </summary>
        public int QueueCount
        {
            get
            {
                int iCount;
                lock (_sendQueue.SyncRoot)
                    iCount = _sendQueue.Count;
                return iCount;
            }
        }

        /// <summary>
        /// Clears the Queue of the CommProvider
        /// </summary>
        public void ClearQueue()
        {
            lock (_sendQueue.SyncRoot)
                _sendQueue.Clear();
        }

        /// <summary>
        /// Aborts and clears the Queue 
        /// </summary>
        public void Abort()
        {
            ClearQueue();
            _prot.Abort();
        }

        /// <summary>
        /// Sends the given telegram
        /// </summary>
        /// <param name="telegram">Telegram to send</param>
        public void SendTelegram(Telegram telegram)
        {
            // Wrapped in a list to reuse the same connection check and queuing path.
            var tgs = new List<Telegram> { telegram };
            SendTelegrams(tgs);
        }

        /// <summary>
        /// Sends all the given telegrams in the List of telegrams
        /// </summary>
        /// <param name="telegrams">List <Telegram>List of telegrams to send to the device</Telegram></param>
        public void SendTelegrams(List<Telegram> telegrams)
        {
            // While disconnected nothing is queued: the telegrams are dropped and a NotConnected
            // report is raised instead.
            if (!IsConnected)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotConnected, "", null, null));
                return;
            }
            lock (_sendQueue.SyncRoot)
            {
                foreach (Telegram t in telegrams)
                {
                    _sendQueue.Enqueue(t);
                }
            }
        }

        /// <summary>
        /// Sends a telegram which waits for the Device Reply 
        /// </summary>
        /// <param name="telegram">Telegram to send</param>
        /// <returns>Telegram which is returned after waiting for the device to process the Telegram</returns>
        public Telegram SendTelegramSync(Telegram telegram)
        {
            if (!IsConnected)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotConnected, "", telegram, null));
                return null;
            }
            lock (_sendQueue.SyncRoot)
            {
                _sendQueue.Enqueue(telegram);
            }
            // Pumps the Windows message loop until the worker has sent this telegram and taken it
            // from the queue, and then, like the worker's own wait, until a report other than
            // Status has been stored for it. The result is the reply telegram only when that
            // report is DataReceived; any other report gives null.
            bool queued = true;
            while (queued || (_LastReportEventArgs == null) || (_LastReportEventArgs.CommEvent == ECommEvent.Status))
            {
                Application.DoEvents();
                lock (_sendQueue.SyncRoot)
                    queued = _sendQueue.Contains(telegram);
            }
            if (_LastReportEventArgs.CommEvent == ECommEvent.DataReceived)
                return _LastReportEventArgs.Telegram;
            return null;
        }

        /// <summary>
        /// Handles the On Comm Report sent from the "inner", dependent objects of the CommProvider
        /// </summary>
        /// <param name="e">CommReportEventArgs</param>
        private void OnCommReport(CommReportEventArgs e)
        {
            // Copied to a local so a subscriber removed on another thread between the check and
            // the call cannot cause a null call.
            var handler = CommReport;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// SendThread
        /// Worker thread that runs as long as the CommProvider is connected. It then loops through the
        /// Queue Entries of the CommProvider and sends all its entries out.
        /// </summary>
        private void SendThread()
        {
            // The loop runs until the provider is disposed; a disconnect only pauses it in the
            // idle wait.
            while (!_disposed)
            {
                try
                {
                    // Idles in 100 ms steps while the queue is empty or the connection is down.
                    // Queued telegrams wait here until the connection comes back.
                    while ((_sendQueue.Count < 1) || (!_IsConnected))
                    {
                        if (_disposed) return;
                        Thread.Sleep(100);
                    }
                    Telegram t;
                    lock (_sendQueue.SyncRoot)
                    {
                        // Peek rather than Dequeue: the telegram being sent stays in the queue and
                        // still counts in QueueCount until the send call returns.
                        t = _sendQueue.Peek() as Telegram;
                        _currentTelegram = t;
                    }
                    // Cleared before the send so the wait below sees only reports raised for this
                    // telegram, not earlier ones.
                    _LastReportEventArgs = null;

                    try
                    {
                        //Sends the desired Telegram 
                        _prot.Send(t);
                    }
                    catch (Exception e)
                    {
                        Core.Log.Write(TraceLevel.Warning, "SendThread() " + e.Message);
                    }
                    // Dequeued even when the send threw, so a failing telegram is dropped instead
                    // of retried forever; a queue cleared during the send no longer holds it.
                    lock (_sendQueue.SyncRoot)
                        if ((_sendQueue.Count > 0) && (_sendQueue.Peek() == t))
                            _sendQueue.Dequeue();
                    // Status reports do not end the wait; the worker polls every 10 ms until
                    // another kind of report arrives. So one telegram is in flight at a time, and
                    // its reply or error report comes before the next send.
                    while (((_LastReportEventArgs == null) || (_LastReportEventArgs.CommEvent == ECommEvent.Status)) && !_disposed)
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (ThreadAbortException)
                {

                }
                catch(Exception e)
                {
                    Core.Log.Write(TraceLevel.Warning, "SendThread() " + e.Message);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed
        {
            get { return _disposed; }
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            {
                if (disposing)
                {
                    // Only the protocol is disposed here; the wrapper, device and interface are
                    // left to their owners.
                    if (_prot != null) _prot.Dispose();
                }
            }
            _disposed = true;
        }

        ~CommProvider()
        {
            // Finalizer path: managed components are not touched, only the disposed flag is set.
            Dispose(false);
        }
    }
}
