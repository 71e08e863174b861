/*
 * A Windows Forms user control that edits the settings of a GSM-controlled meter, both on the
 * local device object and on the device itself through ModControl telegrams. Controls are filled
 * from the device object when the control is built or SetDevice is called. Requests to the device
 * are built as telegram lists and handed out through the Request event. Replies come back one by
 * one through DataUpdate, which picks the target control by command. The Validating handler marks
 * bad fields on the error provider, and VerifyAndApplyValues refuses to copy the fields back to
 * the device while any mark remains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;
using ModControlNew.DbData;
using ModControlNew.Interfaces;
using ModControlNew.Tools;
using ModControlNew.UI;

namespace ModControlNew.Devices.ControlledMeterGSM.UI
{
    internal partial class ControlledMeterGSMConfig : UserControl, IDevConfigUI
    {
        /// <summary>
        /// Raised with a list of telegrams whenever this control wants to talk to the device; the
        /// subscriber sends them and feeds the replies back into DataUpdate.
        /// </summary>
        public event MultiRequestHandler Request;
        public event EventHandler CancelAllRequests;

        /// <summary>
        /// The device being edited; it is set from the constructor or SetDevice and is the target
        /// of every telegram and of VerifyAndApplyValues.
        /// </summary>
        private ControlledMeterGSM _device;
        private Version _UpdateVersion;

        /// <summary>
        /// The device must be a ControlledMeterGSM; any other type makes the cast yield null and
        /// FillUI then fails on the first property read.
        /// </summary>
        public ControlledMeterGSMConfig(Device device)
        {
            InitializeComponent();

            _device = device as ControlledMeterGSM;
          
            // Makes the counter value editable and its set button visible regardless of the
            // designer settings, so bSetMeterValue_Click can send a typed value.
            bSetMeterValue.Visible = true;
            tMeterValue.ReadOnly = false;

            this.FillUI(_device);
        }

        /// <summary>
        /// Copies the stored device settings into the controls without contacting the device;
        /// LoadLimit and UnitScale must lie within the Minimum and Maximum of their NumericUpDown
        /// controls, or assigning Value throws.
        /// </summary>
        private void FillUI(ControlledMeterGSM meter)
        {
            tSMSPsw.Text = meter.Password;
            tSerial.Text = meter.Serial;
            tIdentification.Text = meter.Identification;
            tManipMessage.Text = meter.ManipMessage;
            tVccMessage.Text = meter.VccMessage;
            cManipMode.Checked = meter.ManipActive;
            cConfirmMode.Checked = meter.ConfirmActive;
            tContactNum.Text = meter.SMSContactNumber;
            numLoadLimit.Value = (decimal)meter.LoadLimit;
            cLoadLimitActive.Checked = meter.LoadLimitActive;
            numPulsesPerUnit.Value = meter.UnitScale;

            // Reads the template from _device rather than from the parameter, so _device must
            // already point at the same meter before this is called.
            this.RefreshUnitCostTemplate(_device.UnitCostTemplate);
        }

        private void RefreshUnitCostTemplate(UnitCostTemplate uct)
        {
            tUnitCostTempl.Text = uct.Name;
            tUnit.Text = uct.UnitName;
            // "C" formats the cost as currency in the current culture.
            tPricePerUnit.Text = uct.UnitCost.ToString("C");
        }

        /// <summary>
        /// Receives each reply to a telegram sent through Request and writes its payload into the
        /// matching control, so RequestSettingsFromDevice fills the form only as its replies
        /// arrive. A short Data array or an out-of-range load limit throws inside the try and is
        /// only logged.
        /// </summary>
        public void DataUpdate(Telegram telegram)
        {
            if (telegram == null || !(telegram is ModControlTelegram))
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Telegram is NULL or not of type ModControlCommand");
                return;
            }

            ModControlTelegram com = telegram as ModControlTelegram;

            try
            {
                switch (com.Command)
                {
                    case EModControlCommand.InitCounter:
                    case EModControlCommand.GetCounterValue:
                        // The counter value is taken from the second data field, the one after the
                        // counter selector sent in the request.
                        tMeterValue.Text = com.Data[1];
                        break;

                    case EModControlCommand.GetSerial:
                        tSerial.Text = com.Data[0];
                        break;

                    case EModControlCommand.SetMsg:
                    case EModControlCommand.GetMsg:
                        // The first field selects which message slot replied: "4" fills the
                        // manipulation message, "0" the Vcc message and "1" the e-mail field,
                        // matching the slots used in RequestSettingsFromDevice and
                        // TransferSettingsToDevice. Any other slot is ignored.
                        if (com.Data[0] == "4")
                            tManipMessage.Text = com.Data[1];
                        else if (com.Data[0] == "0")
                            tVccMessage.Text = com.Data[1];
                        else if (com.Data[0] == "1")
                            tEMail.Text = com.Data[1];
                        break;

                    case EModControlCommand.SetContact:
                    case EModControlCommand.GetContact:
                        tContactNum.Text = com.Data[1];
                        break;

                    case EModControlCommand.SetLoadLimit:
                    case EModControlCommand.GetLoadLimit:
                        // A fresh NumberFormatInfo uses "." as the decimal separator whatever the
                        // PC culture, so "12.5" parses as 12.5; TransferSettingsToDevice formats
                        // the value the same way.
                        numLoadLimit.Value = Convert.ToDecimal(com.Data[0], new System.Globalization.NumberFormatInfo());
                        break;

                    case EModControlCommand.SetModID:
                    case EModControlCommand.GetModID:
                        tIdentification.Text = com.Data[0];
                        break;

                    case EModControlCommand.SetPsw:
                    case EModControlCommand.GetPsw:
                        tSMSPsw.Text = com.Data[0];
                        break;

                    case EModControlCommand.SetManipMode:
                    case EModControlCommand.GetManipMode:
                        // Any value other than "0" counts as switched on, including an empty
                        // string.
                        cManipMode.Checked = (com.Data[0] == "0" ? false : true);
                        break;
                    case EModControlCommand.SetConfirmMode:
                    case EModControlCommand.GetConfirmMode:
                        cConfirmMode.Checked = (com.Data[0] == "0" ? false : true);
                        break;
                    case EModControlCommand.SetLoadLimitActive:
                    case EModControlCommand.GetLoadLimitActive:
                        cLoadLimitActive.Checked = (com.Data[0] == "0" ? false : true);
                        break;

                    case EModControlCommand.GetUTC:
                        // The device sends its clock as seconds in its own UTC scale; a value too
                        // large for Int32 throws in the conversion and ends up in the catch.
                        long deviceUTC = Convert.ToInt64(com.Data[0]);
                        DateTime deviceTime = UTC.GetDateTime(Convert.ToInt32(deviceUTC));
                        TimeSpan ts = UTC.GetTimeOffsetFromNow(deviceTime);
                        // A device time at or before the epoch is shown as needing an update
                        // instead of as a date.
                        if (deviceTime.Ticks <= UTC.UTCEpoch.Ticks)
                        {
                            tTimeMod.Text = SoltaRo.Properties.Resources.Str_Aktualisierung_erforderlich;
                            tTimeDelta.Text = SoltaRo.Properties.Resources.Str_Aktualisierung_erforderlich;
                        }
                        else
                        {
                            tTimeMod.Text = deviceTime.ToShortDateString() + " - " + deviceTime.ToLongTimeString();
                            tTimeDelta.Text = "";
                            // A negative span is turned positive and a leading "- " is written, so
                            // the formatted days, hours, minutes and seconds are never negative;
                            // for example -90 s shows as "- 0d 0h 1m 30s".
                            if (ts.Ticks < 0)
                            {
                                ts = ts.Negate();
                                tTimeDelta.Text = "- ";
                            }
                            tTimeDelta.Text += String.Format("{0}d {1}h {2}m {3}s",
                                                        ts.Days, ts.Hours,
                                                        ts.Minutes, ts.Seconds);
                        }
                        tTimeLocal.Text = DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString();

                        // TimeSpan ticks are 100 ns, so the thresholds are 5 s and 60 s: an offset
                        // of 3 s turns the box green, 30 s orange and 2 min red.
                        if (ts.Ticks <= 50000000L)
                            tTimeDelta.BackColor = System.Drawing.Color.LightGreen;
                        else if (ts.Ticks <= 600000000L)
                            tTimeDelta.BackColor = System.Drawing.Color.Orange;
                        else
                            tTimeDelta.BackColor = System.Drawing.Color.Red;
                        break;

                    case EModControlCommand.RunFirmwareUpdate:
                        // Only a "0" reply is treated as success; any other value reports the
                        // update as not carried out.
                        switch(com.Data[0])
                        {
                            case "0":
                                MessageBox.Show("Das Gerät startet jetzt neu und ist in einigen Minuten wieder erreichbar. Bitte trennen sie die Verbindung!", "Firmwareupdate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;

                            default:
                                MessageBox.Show("Das Update wird nicht durchgeführt, da die Datenübertragung anscheinend fehlerhaft war!", "Firmwareupdate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        break;

                    case EModControlCommand.GetFirmwareInfo:
                        tDeviceVersion.Text = com.Data[0];
                        break;

                    // These replies carry nothing to show: firmware chunks are followed by
                    // RunFirmwareUpdate, and SetUTC is followed by a GetUTC that refreshes the
                    // display.
                    case EModControlCommand.FirmwareData:
                    case EModControlCommand.SetUTC:
                        break;

                    default:
                        Core.Log.Write(TraceLevel.Warning, "Unexpected telegram '" + com.Command + "'");
                        break;
                }
            }
            catch (Exception ex)
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Command: "+com.Command+" / Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// The device is stored before FillUI because FillUI reads the unit cost template from
        /// _device.
        /// </summary>
        public void SetDevice(Device device)
        {
            _device = device as ControlledMeterGSM;
            FillUI(device as ControlledMeterGSM);
        }

        public Device GetDevice()
        {
            return _device;
        }

        /// <summary>
        /// Queues one read per setting in a single batch; each reply is routed by DataUpdate, so
        /// the order only decides the order in which fields fill.
        /// </summary>
        [Localizable(false)]
        public void RequestSettingsFromDevice()
        {
            List<Telegram> telegrams = new List<Telegram>();
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetSerial));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetFirmwareInfo));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetModID));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetPsw));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetLoadLimit));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetManipMode));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetConfirmMode));
            // The three GetMsg reads use slots "4", "1" and "0", the same slot numbers DataUpdate
            // uses to pick the text box.
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetMsg, new string[] { "4" }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetMsg, new string [] { "1" }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetMsg, new string [] { "0" }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetContact, new string [] { "4" }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetLoadLimitActive));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetCounterValue, new string[] { "0" }));

            this.OnDataRequest(telegrams);
        }

        /// <summary>
        /// Sends only after VerifyAndApplyValues passes, so the device and the local object receive
        /// the same validated values. Pulses per unit and the unit cost template are stored locally
        /// only and are not sent.
        /// </summary>
        [Localizable(false)]
        public void TransferSettingsToDevice()
        {
            if (!this.VerifyAndApplyValues())
                return;

            List<Telegram> telegrams = new List<Telegram>();
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetModID, new string[] { tIdentification.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetPsw, new string[] { tSMSPsw.Text }));            
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetLoadLimit, new string[] { numLoadLimit.Value.ToString(new System.Globalization.NumberFormatInfo()) }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetManipMode, new string[] { (cManipMode.Checked ? "1" : "0") }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetConfirmMode, new string[] { (cConfirmMode.Checked ? "1" : "0") }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetMsg, new string[] { "4", tManipMessage.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetMsg, new string[] { "1", tEMail.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetMsg, new string[] { "0", tVccMessage.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetContact, new string[] { "4", tContactNum.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetLoadLimitActive, new string[] { (cLoadLimitActive.Checked ? "1" : "0") }));
            // SaveSettings comes last so that it follows every Set telegram in the batch.
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SaveSettings));
            this.OnDataRequest(telegrams);
        }

        /// <summary>
        /// Public entry point for the dialog hosting this control; it returns false and focuses the
        /// first marked field when validation errors remain.
        /// </summary>
        public bool VerifyAndApply()
        {
            if (!this.VerifyAndApplyValues())
                return false;          
            return true;
        }

        private void OnDataRequest(Telegram telegram)
        {
            List<Telegram> telegrams = new List<Telegram>();
            telegrams.Add(telegram);
            this.OnDataRequest(telegrams);
        }

        /// <summary>
        /// A shared path for both overloads; when nothing is subscribed to Request the telegrams
        /// are dropped without notice.
        /// </summary>
        private void OnDataRequest(List<Telegram> telegrams)
        {
            MultiRequestHandler handler = Request;
            if (handler != null)
                Request(this, telegrams);
        }

        /// <summary>
        /// Relies on the error marks left by the Validating handler; GetError returns an empty
        /// string for an unmarked control, so the checks only stop on fields that failed their last
        /// validation. Fields are checked in a fixed order and the first marked one gets focus.
        /// </summary>
        private bool VerifyAndApplyValues()
        {
            if (this.epFields.GetError(this.tIdentification) != string.Empty)
            {
                this.tIdentification.Focus();
                return false;
            }

            if (this.epFields.GetError(this.tSMSPsw) != string.Empty)
            {
                this.tSMSPsw.Focus();
                return false;
            }

            if (this.epFields.GetError(this.tContactNum) != string.Empty)
            {
                this.tContactNum.Focus();
                return false;
            }

            if (this.epFields.GetError(this.tManipMessage) != string.Empty)
            {
                this.tManipMessage.Focus();
                return false;
            }

            _device.Identification = this.tIdentification.Text;
            _device.Serial = this.tSerial.Text;
            _device.Password = this.tSMSPsw.Text;
            _device.SMSContactNumber = this.tContactNum.Text;
            _device.ManipMessage = this.tManipMessage.Text;
            _device.VccMessage = this.tVccMessage.Text;
            _device.ConfirmActive = this.cConfirmMode.Checked;
            _device.ManipActive = this.cManipMode.Checked;
            _device.LoadLimit = (float)numLoadLimit.Value;
            _device.LoadLimitActive = this.cLoadLimitActive.Checked;
            // The NumericUpDown limits keep the cast in range; the decimal is truncated toward
            // zero.
            _device.UnitScale = (int)numPulsesPerUnit.Value;       
            
            return true;
        }

        /// <summary>
        /// The selector starts on the current template; if the dialog closes with no selection, the
        /// old template is kept and simply redisplayed.
        /// </summary>
        private void bSelectUnitCostTempl_Click(object sender, EventArgs e)
        {
            using (UnitCostSelector ucSelector = new UnitCostSelector(_device.UnitCostTemplate))
            {
                ucSelector.ShowDialog();
                if (ucSelector.SelectedUnitCostTemplate != null)
                    _device.UnitCostTemplate = ucSelector.SelectedUnitCostTemplate;
                this.RefreshUnitCostTemplate(_device.UnitCostTemplate);
            }
        }

        private void bTimeRefresh_Click(object sender, EventArgs e)
        {
            this.OnDataRequest(new ModControlTelegram(_device.Address, EModControlCommand.GetUTC));
        }

        private void bTimeSync_Click(object sender, EventArgs e)
        {
            // The PC's local time is converted to the device's seconds scale before sending.
            long PCUTC = UTC.GetUTC(DateTime.Now);
            List<Telegram> telegrams = new List<Telegram>();
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetUTC, new string[] { PCUTC.ToString() }));
            // The GetUTC that follows the set makes DataUpdate redraw the device time and offset
            // with the new clock.
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetUTC));
            this.OnDataRequest(telegrams);
        }

        /// <summary>
        /// Every field is checked on each pass, so all bad fields get marked, and focus ends on the
        /// last failing one. Setting e.Cancel keeps focus inside this control until the input is
        /// corrected.
        /// </summary>
        private void ControlledMeterGSMConfig_Validating(object sender, CancelEventArgs e)
        {
            if (this.tIdentification.Text.Length < 1 || this.tIdentification.Text.Length > 30)
            {
                epFields.SetError(this.tIdentification, String.Format(SoltaRo.Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_, 1, 30));
                this.tIdentification.Focus();
                e.Cancel = true;
            }
            else
                epFields.SetError(this.tIdentification, "");

            if (this.tSMSPsw.Text.Length < 3 || this.tSMSPsw.Text.Length > 10)
            {
                epFields.SetError(this.tSMSPsw, String.Format(SoltaRo.Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_, 5, 10));
                this.tSMSPsw.Focus();
                e.Cancel = true;
            }
            else
                epFields.SetError(this.tSMSPsw, "");

            // An empty contact number is allowed and clears any earlier mark; only a non-empty
            // number is checked with Common.IsValidTelNum.
            if (this.tContactNum.Text.Length > 0)
            {
                if (!Common.IsValidTelNum(this.tContactNum.Text, 1))
                {
                    epFields.SetError(this.tContactNum, SoltaRo.Properties.Resources.Str_Ungültiges_Format_);
                    this.tContactNum.Focus();
                    e.Cancel = true;
                }
                else
                    epFields.SetError(this.tContactNum, "");
            }
            else
                epFields.SetError(this.tContactNum, "");

            if (this.tManipMessage.Text.Length < 1 || this.tManipMessage.Text.Length > 60)
            {
                epFields.SetError(this.tManipMessage, String.Format(SoltaRo.Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_, 0, 60));
                this.tManipMessage.Focus();
                e.Cancel = true;
            }
            else
                epFields.SetError(this.tManipMessage, "");
        }

        private void numLoadLimit_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cLoadLimitOff_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Choosing a file only parses it and shows its version; transfer happens later through
        /// bTransferUpdate_Click.
        /// </summary>
        private void bSelectUpdateFile_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                tFirmwareFileLocation.Text = openFileDialog1.FileName;
                ProcessUpdateSelection(true);
            }
        }

        /// <param name="verifyOnly">Determines if only the version is displayed.</param>
        private void ProcessUpdateSelection(bool verifyOnly)
        {
            // Rereads the file from disk on every call, so a file changed after selection is
            // parsed again. Both a missing file and an unparsable one clear the version box and
            // show a message.
            if (File.Exists(tFirmwareFileLocation.Text) == true)
            {
                byte[] buffer = File.ReadAllBytes(tFirmwareFileLocation.Text);
                SoltaRo.Tools.UpdateFile update;
                if (SoltaRo.Tools.UpdateFile.TryParse(new List<byte>(buffer), out update) == true)
                {
                    // The version is taken from the parsed file before the verifyOnly return, so
                    // selection and transfer both refresh it.
                    this._UpdateVersion = update.Version;
                    tUpdateVersion.Text = update.Version.ToString();
                    if (verifyOnly == true)
                        return;

                    List<Telegram> telegrams = new List<Telegram>();

                    List<byte> data = new List<byte>(update.GetData());

                    //Make sure communication could take place
                    telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetSerial));
                    // The two reads go ahead of the data so the batch starts with ordinary
                    // requests before any firmware bytes are sent.
                    telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetFirmwareInfo));

                    //Split up the data as only a certain number of bytes can be transfered with one telegram
                    //as only a byte can be used to represent the length of the data within the telegram.
                    Int32 index = 0;
                    List<List<byte>> chunks = new List<List<byte>>();
                    // Cuts the data into 200-byte pieces plus one shorter rest: 450 bytes give
                    // chunks of 200, 200 and 50; exactly 400 give two chunks and no empty one.
                    // Empty data gives no chunks, and only the two reads and RunFirmwareUpdate are
                    // sent.
                    while (data.Count >= 200)
                    {
                        chunks.Add(data.GetRange(0, 200));
                        data.RemoveRange(0, 200);
                    }
                    if (data.Count > 0)
                        chunks.Add(new List<byte>(data));

                    foreach (List<byte> chunk in chunks)
                    {
                        List<string> t = new List<string>();
                        // Each FirmwareData telegram carries the zero-based chunk index, the total
                        // chunk count and then each byte as a decimal string; for 450 bytes the
                        // last telegram starts with "2", "3".
                        t.Add((index++).ToString());
                        t.Add(chunks.Count.ToString());
                        foreach (byte b in chunk)
                            t.Add(b.ToString());
                        telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.FirmwareData, t.ToArray()));
                    }

                    // RunFirmwareUpdate is the last telegram, so it follows every chunk;
                    // DataUpdate shows the device's verdict on the transfer.
                    telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.RunFirmwareUpdate));

                    this.OnDataRequest(telegrams);
                                        
                    return;
                }
                this.tUpdateVersion.Text = "";
                MessageBox.Show("Bei der ausgewählten Datei handelt es sich nicht um ein gültiges Update.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.tUpdateVersion.Text = "";
            MessageBox.Show("Bitte wählen sie zuerts ein Update aus.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bTransferUpdate_Click(object sender, EventArgs e)
        {
            ProcessUpdateSelection(false);
        }

        /// <summary>
        /// Sends RunFirmwareUpdate alone, without sending any firmware data first.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.OnDataRequest(new ModControlTelegram(_device.Address, EModControlCommand.RunFirmwareUpdate));
        }

        private void bGetFirmwareVersion_Click(object sender, EventArgs e)
        {
            this.OnDataRequest(new ModControlTelegram(_device.Address, EModControlCommand.GetFirmwareInfo));
        }

        private void bUpdateMeterValue_Click(object sender, EventArgs e)
        {
            this.OnDataRequest(new ModControlTelegram(_device.Address, EModControlCommand.GetCounterValue, new string [] {"0"}));
        }

        private void bSetMeterValue_Click(object sender, EventArgs e)
        {
            // Sends the typed text unchecked as the new value of counter "0"; the device's reply
            // updates tMeterValue through DataUpdate.
            this.OnDataRequest(new ModControlTelegram(_device.Address, EModControlCommand.InitCounter, new string[] {"0",tMeterValue.Text}));
        }
    }
}
