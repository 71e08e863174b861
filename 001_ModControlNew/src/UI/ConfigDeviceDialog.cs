/*
 * Hosts a device's configuration control in a dialog and links it to the device through a single
 * CommProvider, built on the first Connect click from either the parts handed in or the device's
 * stored parts. The control's Request and CancelAllRequests events go to the provider's send
 * queue. Provider reports are moved onto the UI thread, where they update the status line and the
 * connect button and pass received telegrams back to the control. OK verifies the control's input,
 * stores the device in Core.Db and makes it the result. Closing asks first if still connected,
 * then releases the provider. Without OK it reloads the stored device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ModControlNew.Comm;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices;
using ModControlNew.Interfaces;
using SoltaRo.Properties;

namespace ModControlNew.UI
{
    /// <summary>
    /// Shows the config control of a device, reads and writes its settings through a CommProvider
    /// and stores the device on OK.
    /// </summary>
    internal partial class ConfigDeviceDialog : Form
    {
        #region Fields

        /// <summary>
        /// Replaced on OK by the device that was stored, and on closing without OK by a fresh copy
        /// read from Core.Db.
        /// </summary>
        private Device _Dev;
        private readonly IDevConfigUI _Config;
        /// <summary>
        /// Null until the first successful Connect click; kept across disconnects and released only
        /// in FormClosing.
        /// </summary>
        private CommProvider _Provider;
        /// <summary>
        /// Parts handed in by the caller; null when the device's stored parts are used.
        /// </summary>
        private readonly CommDevice _CommDevice;
        private readonly CommInterface _CommInterface;
        private readonly CommWrapper _CommWrapper;
        private readonly CommProtocol _CommProtocol;

        #endregion

        #region Constructors

        /// <summary>
        /// Connects over the parts stored for the device.
        /// </summary>
        public ConfigDeviceDialog(Device dev)
        {
            InitializeComponent();
            _Dev = dev;
            Text = dev.Designation;
            lDevice.Text = String.Format(Resources.Str_Gerätetyp___0____Geräteklasse___1_, dev.Name, dev.Class);
            bConnect.Text = Resources.Str_Verbinden;
            toolTip.SetToolTip(bConnect, Resources.Str_Verbindung_zum_Gerät_herstellen___Schnittstelle_öffnen_);
            toolTip.SetToolTip(bRead, Resources.Str_Daten_vom_Gerät_auslesen_und_anzeigen_);
            toolTip.SetToolTip(bWrite, Resources.Str_Aktuelle_Einstellungen_zum_Gerät_übertragen_);
            toolTip.SetToolTip(bOK, Resources.Str_Änderungen_in_Datenbank_speichern_und_Dialog_beenden_);
            toolTip.SetToolTip(bCancel, Resources.Str_Änderungen_verwerfen_und_Dialog_beenden_);

            _Config = dev.CreateConfigControl();
            _Config.Request += Config_Request;
            _Config.CancelAllRequests += Config_CancelAllRequests;
            Control config = _Config as Control;
            // The control's designed size is read before it is docked, because Fill would make it
            // take the panel's size. Example: control 300x200, form width 250, top and bottom
            // panels 40 and 35 high gives 300x275.
            ClientSize = new System.Drawing.Size(Math.Max(config.Width, ClientSize.Width), config.Height + pTop.Height + pBottom.Height);
            config.Dock = DockStyle.Fill;
            pConfig.Controls.Add(config);
        }

        /// <summary>
        /// Connects over the given parts (not yet stored settings of NewEditDevice).
        /// </summary>
        public ConfigDeviceDialog(Device dev, CommDevice commDevice, CommInterface commInterface, CommWrapper commWrapper, CommProtocol commProtocol)
            : this(dev)
        {
            // The chained constructor runs first, so these parts are still null there. A non-null
            // _CommDevice later selects which CommProvider constructor is used and keeps the
            // provider from being disposed.
            _CommDevice = commDevice;
            _CommInterface = commInterface;
            _CommWrapper = commWrapper;
            _CommProtocol = commProtocol;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The device; after OK the applied and stored one.
        /// </summary>
        public Device Dev
        {
            get { return _Dev; }
        }

        private bool IsConnected
        {
            get { return _Provider != null && _Provider.IsConnected; }
        }

        #endregion

        #region Methods

        private void bConnect_Click(object sender, EventArgs e)
        {
            // While connected the button disconnects; the provider stays, so the next click
            // reconnects over the same chain.
            if (IsConnected)
            {
                _Provider.Disconnect();
                return;
            }
            // One provider per dialog: the chain of parts is built once.
            if (_Provider == null)
            {
                try
                {
                    // If either constructor throws ArgumentException, _Provider stays null and the
                    // next click tries to build it again.
                    _Provider = _CommDevice != null
                        ? new CommProvider(_CommDevice, _CommInterface, _CommWrapper, _CommProtocol)
                        : new CommProvider(_Dev);
                }
                catch (ArgumentException ex)
                {
                    Core.Log.Write(TraceLevel.Warning, "ConfigDeviceDialog Connect: " + ex.Message);
                    MessageBox.Show(Resources.Str_Geräteeinstellungen_unvollständig_oder_ungültig_, Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Attached only here, once per provider, so reports are not handled twice after a
                // reconnect.
                _Provider.CommReport += Provider_CommReport;
            }
            lStatus.Text = Resources.Str_Verbindung_wird_hergestellt___;
            // The outcome arrives later as a CommReport; the button text changes only when the
            // Connect report comes.
            _Provider.Connect();
        }

        private void bRead_Click(object sender, EventArgs e)
        {
            if (CheckConnected())
                _Config.RequestSettingsFromDevice();
        }

        private void bWrite_Click(object sender, EventArgs e)
        {
            if (CheckConnected())
                _Config.TransferSettingsToDevice();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On false the dialog stays open with its DialogResult unchanged, so nothing is
            // stored.
            if (!_Config.VerifyAndApply())
                return;
            // The control may hand back a different device object; null falls back to the one the
            // dialog was opened with.
            Device dev = _Config.GetDevice() ?? _Dev;
            Core.Db.StoreObject(dev);
            _Dev = dev;
            DialogResult = DialogResult.OK;
        }

        private bool CheckConnected()
        {
            if (IsConnected)
                return true;
            MessageBox.Show(Resources.Str_Um_diese_Aktion_auszuführen_müssen_sie_eine_Verbindung_zum_Gerät_herstellen_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private void Config_Request(object sender, List<Telegram> telegrams)
        {
            // Telegrams asked for while disconnected are dropped after the hint is shown.
            if (!CheckConnected())
                return;
            lStatus.Text = Resources.Str_Sende_Anfrage___;
            _Provider.SendTelegrams(telegrams);
        }

        private void Config_CancelAllRequests(object sender, EventArgs e)
        {
            // Before the first connect there is no provider and no queue to clear.
            if (_Provider != null)
                _Provider.ClearQueue();
        }

        /// <summary>
        /// Reports come from the line's thread; they are handled on the UI thread.
        /// </summary>
        private void Provider_CommReport(object sender, CommReportEventArgs e)
        {
            // A report arriving after the dialog is gone is dropped rather than passed to
            // BeginInvoke on a disposed control.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // Re-queues this same method on the UI thread, where InvokeRequired is false and
                // the report is handled.
                BeginInvoke(new CommReportHandler(Provider_CommReport), sender, e);
                return;
            }
            // StatusText returns null for unlisted events, which leaves the current text; Timeout,
            // for instance, shows its own text.
            lStatus.Text = OverviewUC.StatusText(e) ?? lStatus.Text;
            switch (e.CommEvent)
            {
                case ECommEvent.Connect:
                    bConnect.Text = Resources.Str_Trennen;
                    break;
                case ECommEvent.Disconnect:
                    bConnect.Text = Resources.Str_Verbinden;
                    break;
                // The button text is left as it is, since the report does not say whether the line
                // is still open.
                case ECommEvent.ConnectionError:
                    MessageBox.Show(Resources.Str_Verbindungsversuch_fehlgeschlagen_ + Environment.NewLine + e.Message, Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case ECommEvent.DataReceived:
                    _Config.DataUpdate(e.Telegram);
                    break;
            }
        }

        /// <summary>
        /// Closing while connected is asked first; the connection is then closed. Without OK the
        /// stored device is handed back unchanged.
        /// </summary>
        private void ConfigDeviceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsConnected)
            {
                if (MessageBox.Show(Resources.Str_Die_Verbindung_zum_Gerät_wurde_noch_nicht_beendet__Soll_der_Konfigurationsdialog_trotzdem_geschlossen_werden__nicht_empfohlen__,
                    Resources.Str_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                // Disconnect is called only after the user answers Yes; No cancels the close and
                // keeps the connection.
                _Provider.Disconnect();
            }
            if (_Provider != null)
            {
                // Unhooked first so reports from the closing connection no longer reach this form.
                _Provider.CommReport -= Provider_CommReport;
                // Parts handed in stay with the caller and are not disposed.
                if (_CommDevice == null)
                    _Provider.Dispose();
                _Provider = null;
            }
            // A device with Id 0 is not looked up; if the lookup yields null or no Device, the
            // current object is kept.
            if (DialogResult != DialogResult.OK && _Dev.Id != 0)
                _Dev = (Core.Db.GetObject(_Dev.GetType(), _Dev.Id) as Device) ?? _Dev;
        }

        #endregion
    }
}
