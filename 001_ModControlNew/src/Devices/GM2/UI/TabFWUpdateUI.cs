using System.Windows.Forms;
using ModControlNew.Interfaces;
using ModControlNew.Comm;
using System.ComponentModel.Design;
using BrightIdeasSoftware;

namespace ModControlNew.Devices.GM2.UI
{
}
