using System;

namespace ModControlNew.Comm
{
#pragma warning disable CS1591

    internal delegate void CommReportHandler(object sender, CommReportEventArgs e);
#pragma warning restore CS1591

    /// <summary>
    /// Private setters keep the report fixed once raised, so every handler sees the same values.
    /// </summary>
    internal class CommReportEventArgs :EventArgs
    {
        public string Info { get; private set; }

        public ECommEvent Event { get; private set; }

        public CommReportEventArgs(string info, ECommEvent evt)
        {
            Info = info;
            Event = evt;
        }
    }



#pragma warning disable CS1591

    /// <summary>
    /// Values are implicit from zero, so reordering them changes them.
    /// </summary>
    internal enum ECommEvent
    {
        Connect, Disconnect, ConnectionError, NotConnected, DataReceived, TelegramError, Timeout, NotImplemented, Status, Abort
    }
#pragma warning restore CS1591
}
