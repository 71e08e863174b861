using Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Interfaces;
using System.Windows.Forms;
using System;
namespace ModControlNew.Comm.Devices {
    /// <summary>
    /// A very abstract class for a communication device
    /// If the device only listens and/or sends, but doesn't have any other functions to be implemented, use this
    /// All Command classes are communication devices too
    /// </summary>
    internal abstract class CommDevice : DbObject, IDisposable {
        #region EventHandler which reports new incoming data
        /// <summary>
        /// Will be fired when new data incomes
        /// </summary>
        public event CommReportHandler CommReport;
        #endregion
        #region Private and protected fields
        /// <summary>
        /// The communication interface to which the device is attached
        /// </summary>
        protected CommInterface _CommInterface;
        /// <summary>
        /// The name of the device
        /// Every user can choose a name for himself (Some fool might e.g. give them all the same name)
        /// </summary>
        [DataField]
        protected string _Name;
        /// <summary>
        /// The description/comments for the device
        /// Every user can write their own comment for the device (comments like "Don't touch - my boss likes that green box!")
        /// </summary>
        [DataField]
        protected string _Description;
        #endregion
        #region Constructor, Destructor and Init
        /// <summary>
        /// Constructor
        /// </summary>
        protected CommDevice() {
            // Runs before any derived constructor body, so subclasses start with no interface and
            // the default name and description already set.
            Init();
        }

        private void Init() {
            _CommInterface = null;
            // Fills the name from the resource string so the device never starts out with a null
            // name. Names are not unique, so nothing should look a device up by name.
            _Name = SoltaRo.Properties.Resources.Str_Unbenannt;
            _Description = SoltaRo.Properties.Resources.Str_Keine_Beschreibung_verfügbar_;
        }
        #endregion
        #region Attach device to CommInterface, receive data
        /// <summary>
        /// Attach device to CommInterface
        /// </summary>
        /// <param name="interf">The communication interface to attach to</param>
        public void SubscribeToCommInterface(CommInterface interf) {
            // The stored interface is what Connect, Disconnect, Send, Abort and Dispose all act
            // on.
            this._CommInterface = interf;
            // Attaching twice adds this handler twice, so each incoming report would then be
            // passed on twice.
            interf.CommReport += this.interf_CommEvent;
        }

        /// <summary>
        /// virtual function which will be called when new data comes 
        /// In this abstract class we only inform the user of the new data
        /// </summary>
        protected virtual void interf_CommEvent(object sender, CommReportEventArgs e) {
            // Subclasses that override this must call OnCommReport themselves, or listeners of
            // this device receive nothing.
            OnCommReport(e);
        }
        #endregion
        #region Public properties
        /// <summary>
        /// The name of the device
        /// </summary>
        public string Name {
            get { return _Name; }
        }

        /// <summary>
        /// The description of the device
        /// </summary>
        public string Description {
            get { return _Description; }
        }
        #endregion
        #region Public And Protected methods
        /// <summary>
        /// Fires the CommReport Event
        /// </summary>
        /// <param name="e">The event args with which the event will be fired</param>
        protected void OnCommReport(CommReportEventArgs e) {
            // Without this check, raising the event while nobody is subscribed would throw a
            // NullReferenceException.
            if(CommReport != null) {
                // The sender is this device, not the interface, so listeners can tell which device
                // reported.
                CommReport(this, e);
            }
        }

        /// <summary>
        /// Opens the device (i.e. the port to which it is attached) 
        /// </summary>
        public virtual void Connect() {
            if(this._CommInterface == null) {
                // With no interface attached, Connect sends a NotImplemented report to listeners
                // instead of throwing. The text is empty and the two data arguments are null.
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
                return;
            }

            _CommInterface.Open();
        }

        /// <summary>
        /// Closes the device (i.e. the port to which it is attached) 
        /// </summary>
        public virtual void Disconnect() {
            if(this._CommInterface == null) {
                // Disconnect treats a detached device the same way as Connect: it sends a report
                // and returns without throwing.
                OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
                return;
            }

            _CommInterface.Close();
        }

        public virtual void Abort() {
            _CommInterface.Abort();
        }

        /// <summary>
        /// Stub for sending a data stream to the device (i.e. to the port to which it is attached) 
        /// It is virtual so derived devices can implement a custom send functionality
        /// </summary>
        /// <param name="dataStream">The data stream to be send</param>
        public virtual bool Send(string dataStream) {
            return _CommInterface.Send(dataStream);
        }

        /// <summary>
        /// Stub for sending binary data to the device (i.e. to the port to which it is attached) 
        /// </summary>
        /// <param name="data">The binary data to be send</param>
        public virtual bool Send(byte[] data) {
            return _CommInterface.Send(data);
        }

        /// <summary>
        /// Virtual function which will handle the user configuration of the device
        /// In this abstract class we only do nothing
        /// Derived calsses might show a dialog
        /// </summary>
        public virtual DialogResult Configure() {
            MessageBox.Show(SoltaRo.Properties.Resources.Str_Keine_Konfigurationsmöglichkeiten_verfügbar_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Cancel tells the caller that nothing was changed, so it should not save or apply a
            // configuration.
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Will be called when Device will be removed
        /// </summary>
        public virtual void Dispose() {
            // Disposing the device also disposes the interface it is attached to, so other devices
            // sharing that interface lose it too.
            if(this._CommInterface != null) {
                _CommInterface.Dispose();
            }
        }
        #endregion
    }
}
