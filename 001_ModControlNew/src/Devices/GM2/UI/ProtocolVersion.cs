/*
 * Names protocol versions by byte value: Version1 is 1, the next four count up to 5, and Unknown
 * is 255.
 */
using System.Windows.Forms;
using ModControlNew.Comm.Protocols;
using ModControlNew.Interfaces;
using ModControlNew.Comm;


namespace ModControlNew.Devices.GM2.UI
{
    internal enum ProtocolVersion : byte
    {
        Version1 = 1,
        Version2,
        Version3,
        Version4,
        Version5,
        Unknown = 255,
    }
}
