/*
 * Exposes a communication device as a named, described database object. SubscribeToCommDevice
 * stores the device and hooks its CommReport event, and by default each device report is raised
 * again as the wrapper's own CommReport. Connect and Disconnect forward to the stored device, or
 * report NotImplemented when none is set. Send and Abort forward directly, and Dispose releases
 * the device.
 */
using System;
using System.Windows.Forms;
using ModControlNew.Comm.Devices;
using Dorsario.Data.ObjectDb;
using SoltaRo.Properties;

namespace ModControlNew.Comm.Wrappers
{
    abstract class CommWrapper:DbObject, IDisposable
    {
        /// <summary>
        /// Null until SubscribeToCommDevice sets it; Connect, Disconnect and Dispose check for that
        /// case.
        /// </summary>
        protected CommDevice _CommDevice;

        [DataField]
        protected string _Name;

        [DataField]
        protected string _Description;

        protected CommWrapper()
        {
            Init();
        }

        void Init()
        {
            _CommDevice = null;
            // These defaults are set before any subclass constructor runs, so subclasses can
            // overwrite them.
            _Name = Resources.Str_Unbenannt;
            _Description = Resources.Str_Keine_Beschreibung_verfügbar_;
        }

        public void SubscribeToCommDevice(CommDevice device)
        {
            this._CommDevice = device;
            // Each call adds another handler, so subscribing to the same device twice raises each
            // report twice.
            device.CommReport += new CommReportHandler(device_CommEvent);
        }

        /// <summary>
        /// Passes the device's event args on unchanged, with the wrapper, not the device, as
        /// sender.
        /// </summary>
        protected virtual void device_CommEvent(object sender, CommReportEventArgs e)
        {
            this.OnCommReport(e);
        }

        public string Name
        {
            get { return _Name; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public virtual DialogResult Configure()
        {
            MessageBox.Show(Resources.Str_Keine_Konfigurationsmöglichkeiten_verfügbar_,
                Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Returned after the notice so callers treat the call as configuring nothing.
            return DialogResult.Cancel;
        }

        protected void OnCommReport(CommReportEventArgs e)
        {
            if (CommReport != null)
            {
                
                CommReport(this, e);
            }
        }

        public event CommReportHandler CommReport;

        #region Connect, Disconnect
        public virtual void Connect()
        {
            if (_CommDevice == null)
            {
                // With no device, the failure is reported through the event rather than thrown,
                // using empty text and null payloads.
                this.OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
            }
            else
            {
                _CommDevice.Connect();
            }
        }

        public virtual void Disconnect()
        {
            if (_CommDevice == null)
            {
                this.OnCommReport(new CommReportEventArgs(this, ECommEvent.NotImplemented, "", null, null));
            }
            else
            {
                _CommDevice.Disconnect();
            }
        }

        public virtual void Abort()
        {
            _CommDevice.Abort();
        }

        public virtual bool Send(string dataStream)
        {
            return _CommDevice.Send(dataStream);
        }

        public virtual bool Send(byte[] data)
        {
            return _CommDevice.Send(data);
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// Disposes only the device; a wrapper without a device does nothing here.
        /// </summary>
        public void Dispose()
        {
            if (_CommDevice != null)
            {
                _CommDevice.Dispose();
            }
        }

        #endregion
    }
}
