/*
 * An IDevOverviewUI control that shows only two resource-driven labels; DataUpdate and RefreshData
 * do nothing, and Request is never raised.
 */
namespace ModControlNew.Devices
{
  using System.Windows.Forms;
  using ModControlNew.Interfaces;
  using ModControlNew.Comm;

  internal partial class DeviceOverviewEmpty : UserControl, IDevOverviewUI
  {
    public event MultiRequestHandler Request;

    #region Constructor

    public DeviceOverviewEmpty()
    {
      InitializeComponent();
    }

    #endregion Constructor

    #region Interface-Methods

    public void DataUpdate(Telegram telegram)
    {
    }

    public void RefreshData()
    {
    }

    #endregion Interface-Methods
  }
}
