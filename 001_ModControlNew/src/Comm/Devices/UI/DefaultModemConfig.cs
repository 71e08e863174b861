using System;
using System.Windows.Forms;
using ModControlNew.UI;

namespace ModControlNew.Comm.Devices.UI
{
    /// <summary>
    /// Configuration dialog of the DefaultModem: number, dial mode, dial timeout and the custom AT commands
    /// </summary>
    internal partial class DefaultModemConfig : Form
    {
        private readonly DefaultModem _Modem;

        /// <summary>
        /// Constructor, shows the current settings of the modem
        /// </summary>
        /// <param name="modem">The modem to configure</param>
        public DefaultModemConfig(DefaultModem modem)
        {
            InitializeComponent();
            _Modem = modem;
            tNumber.Text = modem.Number;
            rbToneDial.Checked = modem.ToneDial;
            rbPulseDial.Checked = !modem.ToneDial;
            nudTimeOut.Value = Math.Max(nudTimeOut.Minimum, Math.Min(nudTimeOut.Maximum, modem.DialTimeout / 1000));
        }

        #region Properties

        /// <summary>
        /// The number to dial
        /// </summary>
        public string Number
        {
            get { return tNumber.Text.Trim(); }
        }

        /// <summary>
        /// True for tone dialling, false for pulse dialling
        /// </summary>
        public bool ToneDial
        {
            get { return rbToneDial.Checked; }
        }

        /// <summary>
        /// Dial timeout in ms
        /// </summary>
        public uint TimeOut
        {
            get { return (uint)nudTimeOut.Value * 1000; }
        }

        #endregion

        /// <summary>
        /// Edits the custom AT commands of the modem; the manager works on the modem's list directly
        /// </summary>
        private void bATCommands_Click(object sender, EventArgs e)
        {
            using (ATCommandManager manager = new ATCommandManager(_Modem.CustomATCommands))
            {
                manager.ShowDialog(this);
            }
        }
    }
}
