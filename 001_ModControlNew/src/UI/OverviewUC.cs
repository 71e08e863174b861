/*
 * Hosts a device's overview control below a bar with a connect button and links it to the device
 * through a CommProvider. A new provider is built on each Connect click and released when its
 * Disconnect report arrives or a connection error leaves it unconnected, so a non-null _Provider
 * means a connection is open or being opened. The overview's Request events are forwarded to the
 * provider. Reports are moved to the UI thread and checked against the current provider before
 * they update the status line, refresh the overview on connect or pass received telegrams to it.
 * StatusText is shared with ConfigDeviceDialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ModControlNew.Comm;
using ModControlNew.Devices;
using ModControlNew.Interfaces;
using SoltaRo.Properties;

namespace ModControlNew.UI
{
    /// <summary>
    /// Shows the overview control of a device and connects it to the device through a CommProvider.
    /// </summary>
    internal partial class OverviewUC : UserControl
    {
        #region Fields

        private readonly Device _Device;
        private readonly IDevOverviewUI _Overview;
        /// <summary>
        /// Null while no connection is open or being opened; set in bConnect_Click and cleared only
        /// by CloseProvider.
        /// </summary>
        private CommProvider _Provider;

        #endregion

        #region Constructor

        public OverviewUC(Device dev)
        {
            InitializeComponent();
            _Device = dev;
            lDevice.Text = String.Format(Resources.Str_Bezeichnung___0____Gerätetyp___1_, dev.Designation, dev.Name);
            bConnect.Text = Resources.Str_Verbinden;
            toolTip.SetToolTip(bConnect, Resources.Str_Verbindung_zum_Gerät_herstellen___Schnittstelle_öffnen_);

            _Overview = dev.CreateOverviewControl();
            _Overview.Request += Overview_Request;
            Control overview = _Overview as Control;
            // The panel takes the overview's size, so Main fits the window around it.
            Size = new System.Drawing.Size(Math.Max(overview.Width, Width), overview.Height + pTop.Height);
            overview.Dock = DockStyle.Fill;
            pOverview.Controls.Add(overview);
        }

        #endregion

        #region Properties

        public bool IsConnected
        {
            get { return _Provider != null && _Provider.IsConnected; }
        }

        #endregion

        #region Methods

        private void bConnect_Click(object sender, EventArgs e)
        {
            // Any existing provider, connected or still connecting, makes the click a disconnect.
            // Cleanup waits for the Disconnect report, which calls CloseProvider.
            if (_Provider != null)
            {
                _Provider.Disconnect();
                return;
            }
            try
            {
                // On ArgumentException _Provider stays null, so the button still connects on the
                // next click.
                _Provider = new CommProvider(_Device);
            }
            catch (ArgumentException ex)
            {
                Core.Log.Write(TraceLevel.Warning, "OverviewUC Connect: " + ex.Message);
                MessageBox.Show(Resources.Str_Geräteeinstellungen_unvollständig_oder_ungültig_, Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _Provider.CommReport += Provider_CommReport;
            lStatus.Text = Resources.Str_Verbindung_wird_hergestellt___;
            // The button offers Trennen at once, so a second click can abort a connection still
            // being opened.
            bConnect.Text = Resources.Str_Trennen;
            _Provider.Connect();
        }

        private void Overview_Request(object sender, List<Telegram> telegrams)
        {
            // Unlike the configuration dialog, the hint goes to the status line rather than a
            // message box, and the request is dropped.
            if (!IsConnected)
            {
                lStatus.Text = Resources.Str_Um_diese_Aktion_auszuführen_müssen_sie_eine_Verbindung_zum_Gerät_herstellen_;
                return;
            }
            lStatus.Text = Resources.Str_Sende_Anfrage___;
            _Provider.SendTelegrams(telegrams);
        }

        /// <summary>
        /// Reports come from the line's thread; they are handled on the UI thread.
        /// </summary>
        private void Provider_CommReport(object sender, CommReportEventArgs e)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new CommReportHandler(Provider_CommReport), sender, e);
            else
                HandleReport(sender as CommProvider, e);
        }

        /// <summary>
        /// Runs only on the UI thread, reached through Provider_CommReport.
        /// </summary>
        private void HandleReport(CommProvider provider, CommReportEventArgs e)
        {
            // Reports of an earlier, already closed connection are ignored.
            if (provider != _Provider)
                return;
            lStatus.Text = StatusText(e) ?? lStatus.Text;
            switch (e.CommEvent)
            {
                case ECommEvent.Connect:
                    // Once connected, the overview is asked to fetch its data.
                    _Overview.RefreshData();
                    break;
                case ECommEvent.Disconnect:
                    CloseProvider();
                    break;
                case ECommEvent.ConnectionError:
                    // An error on a line that is still open keeps the provider. One that left it
                    // unconnected closes it, so the next click builds a new one.
                    if (!_Provider.IsConnected)
                        CloseProvider();
                    MessageBox.Show(Resources.Str_Verbindungsversuch_fehlgeschlagen_ + Environment.NewLine + e.Message, Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case ECommEvent.DataReceived:
                    _Overview.DataUpdate(e.Telegram);
                    break;
            }
        }

        /// <summary>
        /// The status line's text for a report, also shown by the configuration dialog; null leaves the line as it is.
        /// </summary>
        internal static string StatusText(CommReportEventArgs e)
        {
            // Status passes the provider's own message through; events not listed, and a null
            // Status message, give null.
            switch (e.CommEvent)
            {
                case ECommEvent.Connect: return Resources.Str_Verbindung_hergestellt_;
                case ECommEvent.Disconnect: return Resources.Str_Verbindung_wurde_getrennt_;
                case ECommEvent.ConnectionError: return Resources.Str_Verbindungsversuch_fehlgeschlagen_;
                case ECommEvent.DataReceived: return Resources.Str_Daten_empfangen_;
                case ECommEvent.Timeout: return Resources.Str_Gerät_antwortet_nicht_;
                case ECommEvent.TelegramError: return Resources.Str_Übertragungsfehler__Vorgang_wurde_abgebrochen_;
                case ECommEvent.NotConnected: return Resources.Str_Um_diese_Aktion_auszuführen_müssen_sie_eine_Verbindung_zum_Gerät_herstellen_;
                case ECommEvent.Status: return e.Message;
                default: return null;
            }
        }

        /// <summary>
        /// Needs a non-null _Provider. Afterwards the next click builds a fresh provider, and late
        /// reports from this one fail the provider check in HandleReport.
        /// </summary>
        private void CloseProvider()
        {
            _Provider.CommReport -= Provider_CommReport;
            _Provider.Dispose();
            _Provider = null;
            bConnect.Text = Resources.Str_Verbinden;
        }

        #endregion
    }
}
