using System;
using System.Windows.Forms;

using ModControlNew.Comm;
using ModControlNew.Interfaces;

namespace ModControlNew.Devices
{
    /// <summary>
    /// Empty device configuration dialog
    /// </summary>
    internal partial class DeviceConfigEmpty : UserControl, IDevConfigUI
    {
        #region < CONSTRUCTORS >
        public DeviceConfigEmpty()
        {
            InitializeComponent();
        }
        #endregion

        #region < EVENTS >
        /// <summary>
        /// Both events exist only to satisfy IDevConfigUI and are never raised by this page.
        /// </summary>
        public event MultiRequestHandler       Request = null;
        public event EventHandler              CancelAllRequests = null;
        #endregion

        #region < IDevConfigUI Members >

        /// <summary>
        /// Update values in the dialog. Do nothing because we have none.
        /// </summary>
        /// <param name="telegram">The received telegram</param>
        public void DataUpdate(Interfaces.Telegram telegram)
        {
        }

        /// <summary>
        /// Update dialog values with new values. Do nothing because we have none.
        /// </summary>
        public void SetDevice(Device device)
        {
        }

        /// <summary>
        /// Request the settings from the device. Do nothing as we have none
        /// </summary>
        public void RequestSettingsFromDevice()
        {
        }

        /// <summary>
        /// Transfer the settings in the dialog to the device. Do nothing as we have none
        /// </summary>
        public void TransferSettingsToDevice()
        {
        }

        /// <summary>
        /// Verify the data and apply them to the device if they are correct. Do nothing as we have none
        /// </summary>
        /// <returns>Always TRUE</returns>
        public bool VerifyAndApply()
        {
            // The page has no settings, so it always passes verification and nothing is applied.
            return true;
        }

        /// <summary>
        /// Retrieve the device for the dialog
        /// </summary>
        /// <returns>Always <code>null</code></returns>
        public Device GetDevice()
        {
            // No device is bound to this page; callers get null and must handle it.
            return null;
        }
        #endregion
    }
}
