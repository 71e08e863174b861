/*
 * Defines a base communication channel that derived types override to open, close, abort, send and
 * configure a connection, and it reports status to subscribers through the CommReport event. Name
 * and Description start from resource default strings set in the constructor. The base members
 * connect to nothing: IsOpen and Send return false, Open and Close report a ConnectionError, Abort
 * reports Abort, and Configure shows a notice and returns Cancel.
 */
using System;
using Dorsario.Data.ObjectDb;
using System.Windows.Forms;
using SoltaRo.Properties;

namespace ModControlNew.Comm.Interfaces
{
    [Serializable]
    internal abstract class CommInterface : DbObject, IDisposable
    {
        [DataField]
        protected string _Description;
        [DataField]
        protected string _Name;
        /// <summary>
        /// Backing delegate for CommReport; the explicit add/remove accessors keep it private, so
        /// outside code can subscribe but only OnCommReport can raise it.
        /// </summary>
        private CommReportHandler _CommReport;

        protected CommInterface() { Init(); }
        public string Name
        {
            get { return _Name; }
        }
        public string Description
        {
            get { return _Description; }
        }

        public event CommReportHandler CommReport
        {
            add
            {
                _CommReport += value;
            }
            remove
            {
                _CommReport -= value;
            }
        }
        private void Init()
        {
            _Name = Resources.Str_Unbenannt;
            _Description = Resources.Str_Keine_Beschreibung_verfügbar_;
        }
        protected void OnCommReport(CommReportEventArgs e)
        {
            // Copies the delegate before the null test and calls the copy, so a handler removed
            // in between on another thread cannot cause a null call.
            CommReportHandler handler = _CommReport;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public virtual bool IsOpen()
        {
            return false;
        }
        /// <summary>
        /// Open raises a ConnectionError report, so a caller using a type that does not override it
        /// gets an error event rather than nothing.
        /// </summary>
        public virtual void Open()
        {
            OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "", null, null));
        }
        public virtual void Close()
        {
            OnCommReport(new CommReportEventArgs(this, ECommEvent.ConnectionError, "", null, null));
        }
        /// <summary>
        /// Unlike Open and Close, Abort passes an empty string instead of null as the last
        /// argument.
        /// </summary>
        public virtual void Abort()
        {
            OnCommReport(new CommReportEventArgs(this, ECommEvent.Abort, "", null, ""));
        }
        public virtual bool Send(string dataStream)
        {
            return false;
        }
        public virtual bool Send(byte[] data)
        {
            return false;
        }
        /// <summary>
        /// Blocks on a modal notice and then returns Cancel, with no settings changed.
        /// </summary>
        public virtual DialogResult Configure()
        {
            MessageBox.Show(Resources.Str_Keine_Konfigurationsmöglichkeiten_verfügbar_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Does nothing here; derived types that hold resources override it.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
