/*
 * Declares the handler signature for communication reports and an enum of report kinds: connection
 * changes, received data, errors, timeouts, status and abort.
 */
using System;

namespace ModControlNew.Comm
{
#pragma warning disable CS1591

    internal delegate void CommReportHandler(object sender, CommReportEventArgs e);
#pragma warning restore CS1591

#pragma warning disable CS1591

    internal enum ECommEvent
    {
        Connect, Disconnect, ConnectionError, NotConnected, DataReceived, TelegramError, Timeout, NotImplemented, Status, Abort
    }
#pragma warning restore CS1591
}
