// Stand-in (replacement) for the dial-up modem in front of the ModControl device: the AT dialogue that
// DefaultModem has with a Hayes-compatible modem, answered in-process (no echo, verbal result codes).
// Rule: it knows the basic Hayes commands (letters E H I L M Q V X Z with an optional digit, &C &D &F &K &W,
// S registers) and dialling (ATD...); any other command gets ERROR. A command line is answered only when
// its CR arrives, as a real modem does. "+++" leaves the data mode (OK, or NO CARRIER without a line).
using System;
using System.Text.RegularExpressions;

namespace ModControlNew.Comm.Interfaces
{
    internal partial class ModControlDeviceStandIn
    {
        private static readonly Regex _HayesCommands = new Regex(@"^AT(\s*([EHILMQVXZ]\d?|&[CDFKW]\d?|S\d+(=\d+|\?)))*\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Command text received so far without its CR
        /// </summary>
        [NonSerialized]
        private string _ModemLine = "";

        partial void HandleText(string text, ref bool handled)
        {
            if (text == "+++")
            {
                handled = true;
                Reply(Connected ? "\r\nOK\r\n" : "\r\nNO CARRIER\r\n");
                Connected = false;
                _ModemLine = "";
                return;
            }
            // A new command drops an unfinished one (sent without its CR).
            if (text.StartsWith("AT", StringComparison.OrdinalIgnoreCase))
                _ModemLine = text;
            else if (!string.IsNullOrEmpty(_ModemLine))
                _ModemLine += text;
            else
                return;

            handled = true;
            int cr;
            while ((cr = _ModemLine.IndexOf('\r')) >= 0)
            {
                string line = _ModemLine.Substring(0, cr).Trim();
                _ModemLine = _ModemLine.Substring(cr + 1).TrimStart('\n');
                // Without a line in data mode the device receives no frames.
                Connected = false;
                if (line.StartsWith("ATD", StringComparison.OrdinalIgnoreCase))
                {
                    Connected = true;
                    Reply("\r\nCONNECT 9600\r\n");
                }
                else
                    Reply(_HayesCommands.IsMatch(line) ? "\r\nOK\r\n" : "\r\nERROR\r\n");
            }
        }
    }
}
