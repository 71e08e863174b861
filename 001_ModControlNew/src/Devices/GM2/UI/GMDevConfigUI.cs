using System.Windows.Forms;
using ModControlNew.Interfaces;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;


namespace ModControlNew.Devices.GM2.UI
{
}
