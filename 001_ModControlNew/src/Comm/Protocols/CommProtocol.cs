/*
 * Base for communication protocols stored in the object database, holding a name and a description
 * and relaying reports from an attached CommWrapper. SubscribeToCommProtWrapper attaches the
 * wrapper and hooks its CommReport. From then on, wrapper events pass through
 * CommWrapper_CommEvent and OnCommReport to this object's own CommReport subscribers, with the
 * protocol as sender. Connect, Disconnect and Abort hand off to the wrapper when one is attached.
 * In this base, Send only reports NotImplemented and Configure only shows a notice. Dispose
 * releases the wrapper.
 */
using System;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Interfaces;
using Dorsario.Data.ObjectDb;

namespace ModControlNew.Comm.Protocols
{
    /// <summary>
    /// Not persisted wrapper reference; it is set only by SubscribeToCommProtWrapper, so after
    /// loading from the database Connect, Disconnect and Abort only report NotImplemented until then.
    /// </summary>
    abstract class CommProtocol : DbObject, IDisposable
    {
        #region Attributes

        protected CommWrapper _CommWrapper;
        [DataField]
        protected string _Description;
        [DataField]
        protected string _Name;

        #endregion

        #region Constructors/Destructor

        protected CommProtocol()
        {
            Init();
        }

        #endregion

        #region Public properties

        public string Name
        {
            get { return _Name; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public int test;

        #endregion

        #region CommEvents
        /// <summary>
        /// Backing delegate for CommReport. The add and remove accessors are marked Synchronized,
        /// so they lock on this instance while changing it.
        /// </summary>
        private CommReportHandler _CommReport;
        public event CommReportHandler CommReport
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._CommReport += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._CommReport -= value;
            }
        }
        #endregion

        #region Methods
        private void Init()
        {
            _CommWrapper = null;
            _Name = SoltaRo.Properties.Resources.Str_Unbenannt;
            _Description = SoltaRo.Properties.Resources.Str_Keine_Beschreibung_verfügbar_;
        }

        /// <summary>
        /// Subscribe an event to the CommProt wrapper
        /// </summary>
        public void SubscribeToCommProtWrapper(CommWrapper wrapper)
        {
            _CommWrapper = wrapper;
            // Each call adds one more handler, so subscribing twice to the same wrapper relays
            // each of its events twice. A wrapper set earlier is not unhooked and keeps relaying.
            wrapper.CommReport += new CommReportHandler(CommWrapper_CommEvent);
        }

        /// <summary>
        /// An override that does not call the base stops wrapper events from reaching CommReport
        /// subscribers.
        /// </summary>
        protected virtual void CommWrapper_CommEvent(object sender, CommReportEventArgs e)
        {
            OnCommReport(e);
        }

        protected void OnCommReport(CommReportEventArgs e)
        {
            // Reading the delegate into a local means a handler removed between the null check and
            // the call cannot leave a null delegate to invoke.
            CommReportHandler handler = _CommReport;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region Public methods

        public virtual void Connect()
        {
            if (_CommWrapper == null)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
                return;
            }
            _CommWrapper.Connect();
        }

        public virtual void Disconnect()
        {
            if (_CommWrapper == null)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
                return;
            }
            _CommWrapper.Disconnect();

        }

        /// <summary>
        /// Like Connect, without a wrapper Abort reports NotImplemented as an event rather than throwing.
        /// </summary>
        public virtual void Abort()
        {
            if (_CommWrapper == null)
            {
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
                return;
            }
            _CommWrapper.Abort();
        }

        public virtual void Send(Telegram telegram)
        {
            // The telegram argument is ignored in this base.
            OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
        }

        public virtual System.Windows.Forms.DialogResult Configure()
        {
            System.Windows.Forms.MessageBox.Show(SoltaRo.Properties.Resources.Str_Keine_Konfigurationsmöglichkeiten_verfügbar_, SoltaRo.Properties.Resources.Str_Hinweis, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            // Returns Cancel after the notice, as no settings were changed.
            return System.Windows.Forms.DialogResult.Cancel;
        }

        public void Dispose()
        {
            // Only the wrapper is released; CommReport subscribers stay attached.
            if (_CommWrapper != null)
                _CommWrapper.Dispose();
        }

        #endregion
    }
}
