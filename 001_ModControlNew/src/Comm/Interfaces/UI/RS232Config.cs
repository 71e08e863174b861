/*
 * Fills its lists from the current settings of an RS232 object and, when closed with OK, checks
 * the baud rate and port name, keeping the dialog open while either is invalid. The caller reads
 * the chosen values from the properties once ShowDialog has returned OK.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

namespace ModControlNew.Comm.Interfaces.UI
{
    /// <summary>
    /// Settings of a serial port; the chosen values are read from the properties after OK.
    /// </summary>
    internal partial class RS232Config : Form
    {
        public RS232Config(RS232 rs232)
        {
            InitializeComponent();

            // The ports the machine has, any other name can be typed.
            ArrayList ports = new ArrayList(SerialPort.GetPortNames());
            // The names are listed in the order PortNameComparer gives them.
            ports.Sort(new PortNameComparer());
            cPortName.Items.AddRange(ports.ToArray());
            // Text is set instead of SelectedItem, so a stored port this machine does not have
            // still shows and can be kept.
            cPortName.Text = rs232.PortName;

            cBaud.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            // Set as text as well, so a rate outside the list, such as 250000, is shown and can be
            // typed.
            cBaud.Text = rs232.Baud.ToString();
            foreach (object parity in Enum.GetValues(typeof(Parity)))
                cParity.Items.Add(parity);
            cParity.SelectedItem = rs232.Parity;
            foreach (object handshake in Enum.GetValues(typeof(Handshake)))
                cHandshake.Items.Add(handshake);
            cHandshake.SelectedItem = rs232.Handshake;
            // StopBits.None is not offered.
            cStopBits.Items.AddRange(new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
            cStopBits.SelectedItem = rs232.StopBits;
            // The DataBits getter unboxes these int items.
            cDataBits.Items.AddRange(new object[] { 5, 6, 7, 8 });
            cDataBits.SelectedItem = rs232.DataBits;
            FormClosing += RS232Config_FormClosing;
        }

        private void RS232Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            int baud;
            // Only an OK close is checked: a baud of "abc" or "0", or a blank port name, fails.
            if (DialogResult == DialogResult.OK && (!int.TryParse(cBaud.Text, out baud) || baud <= 0 || cPortName.Text.Trim().Length == 0))
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Der_eingegebene_Wert_ist_ungültig_, SoltaRo.Properties.Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling the close leaves the entries in place for correction.
                e.Cancel = true;
            }
        }

        public string PortName
        {
            get { return cPortName.Text.Trim(); }
        }

        public int BaudRate
        {
            // Parses the text again, which the closing check makes succeed after an OK close.
            get { return int.Parse(cBaud.Text); }
        }

        public Parity Parity
        {
            get { return (Parity)cParity.SelectedItem; }
        }

        public Handshake Handshake
        {
            get { return (Handshake)cHandshake.SelectedItem; }
        }

        public StopBits StopBits
        {
            get { return (StopBits)cStopBits.SelectedItem; }
        }

        public int DataBits
        {
            get { return (int)cDataBits.SelectedItem; }
        }
    }
}
