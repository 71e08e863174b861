/*
 * Edits one S-Count device through a tabbed UserControl. FillUI binds the controls to an
 * SCountStandard, and user actions then build ModControlTelegram lists that go out only through
 * the Request event. The host sends them and passes each reply to DataUpdate, which writes the
 * reply into both the device model and the controls. The Input, Output, message and number objects
 * are shared with the device and changed in place, so GetDevice returns the edited model itself.
 * Before TransferSettingsToDevice writes anything, the first-tab fields must pass
 * tabPage1_Validating, whose error texts VerifyAndApplyValues checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ModControlNew.Interfaces;
using ModControlNew.Comm;
using ModControlNew.Tools;
using ModControlNew.Comm.Protocols;
using System.Diagnostics;

namespace ModControlNew.Devices.SCount.UI
{
    /// <summary>
    /// Configuration form for S-Count devices.
    /// </summary>
    internal partial class SCountStandardConfig : UserControl, IDevConfigUI
    {
        #region Construction, Destruction

        /// <summary>
        /// Construction with the device as parameter.
        /// </summary>
        /// <param name="device">Device which is to be configured.</param>
        public SCountStandardConfig(Device device)
        {
            // The designer controls must exist before FillUI writes into them, so this order is
            // required.
            InitializeComponent();
            FillUI(device as SCountStandard);
        }

        #endregion
        #region Attributes

        /// <summary>
        /// The device being edited, replaced on every FillUI call; all handlers read and change
        /// this one instance.
        /// </summary>
        private SCountStandard _device;

        #endregion
        #region Methods

        /// <summary>
        /// Populates the UI fields with the values of the devive
        /// </summary>
        /// <param name="scount">Device that is to be configured.</param>
        private void FillUI(SCountStandard scount)
        {
            // Replaces the current device. The list views are rebound, so selections and panels
            // made for a previous device do not carry over.
            _device = scount;

            tIdentification.Text = _device.Identification;
            tSerial.Text = _device.Serial;
            tSMSPsw.Text = _device.Password;
            tAddress.Text = _device.Address.ToString();

            // The detail panels stay hidden until an input or output is selected, because their
            // contents depend on which row is selected.
            panTrigger.Visible = false;
            panCounter.Visible = false;
            pOutput.Visible = false;

            // Fill Lists of Inputs, Output and Messages
            olvInputs.SetObjects(_device.GetInputs());
            // The numbers list is not bound here; olvInputs_SelectedIndexChanged binds it when a
            // trigger input is selected.
            olvOutputs.SetObjects(_device.GetOutputs());
            olvMessages.SetObjects(_device.Messages);

            // Does nothing while no output row is selected, which is the usual state right after
            // binding.
            UpdateSwitchStateIndicator();
        }

        /// <summary>
        /// Processes the receipt of the device data.
        /// </summary>
        /// <param name="telegram">Telegram.</param>
        public void DataUpdate(Telegram telegram)
        {
            // Only ModControl replies can be handled; any other telegram is logged and dropped
            // without touching the UI.
            if (telegram == null || telegram is ModControlTelegram == false)
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Telegram is NULL or not of type ModControlCommand");
                return;
            }

            ModControlTelegram t = telegram as ModControlTelegram;

            try
            {
                // Each reply is matched by its command, and its Data strings are read by position.
                // A malformed or missing field throws inside this try and is only logged, so one
                // bad reply cannot take down the control.
                switch (t.Command)
                {
                    case EModControlCommand.GetUTC:
                        {
                            // The module sends its clock as an integer count; it is narrowed to
                            // Int32 for UTC.GetDateTime, and the offset is taken against the local
                            // clock.
                            Int64 utci = Convert.ToInt64(t.Data[0]);
                            DateTime utcTime = UTC.GetDateTime(Convert.ToInt32(utci));
                            TimeSpan diff = UTC.GetTimeOffsetFromNow(utcTime);
                                    
                            // A time at or before UTC.UTCEpoch means the module clock has never
                            // been set, so both fields show the update-required resource text
                            // instead of a date.
                            if (utcTime.Ticks <= UTC.UTCEpoch.Ticks)
                            {
                                tTimeMod.Text = SoltaRo.Properties.Resources.Str_Aktualisierung_erforderlich;                    
                                tTimeDelta.Text = SoltaRo.Properties.Resources.Str_Aktualisierung_erforderlich;
                            }
                            else
                            {
                                tTimeMod.Text = utcTime.ToShortDateString() + " - " + utcTime.ToLongTimeString();
                                tTimeDelta.Text = "";

                                // The delta is shown as a magnitude with a leading "- " when the
                                // module clock is behind; for example, -42 seconds becomes "- 0d
                                // 0h 0m 42s".
                                if (diff.Ticks < 0)
                                {
                                    diff = diff.Negate();
                                    tTimeDelta.Text = "- ";
                                }

                                tTimeDelta.Text += String.Format("{0}d {1}h {2}m {3}s", diff.Days, diff.Hours, diff.Minutes, diff.Seconds);
                            }

                            tTimeLocal.Text = DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString();

                            // Colours the delta by size: up to 5 s is green, up to 60 s is orange,
                            // and anything larger is red. A module 30 s ahead or behind therefore
                            // shows orange, because the negated diff is compared.
                            if (diff.Ticks <= 5 * TimeSpan.TicksPerSecond)
                            {
                                tTimeDelta.BackColor = Color.LightGreen;
                            }
                            else if (diff.Ticks <= 60 * TimeSpan.TicksPerSecond)
                            {
                                tTimeDelta.BackColor = Color.Orange;
                            }
                            else
                            {
                                tTimeDelta.BackColor = Color.Red;
                            }
                        }
                        break;

                    case EModControlCommand.GetSerial:
                        // The serial is stored on the device as well, so it persists beyond this
                        // view.
                        tSerial.Text = t.Data[0];
                        _device.Serial = t.Data[0];
                        break;

                    case EModControlCommand.SetOutState:
                        {
                            // The reply echoes the output position and the new state; any non-zero
                            // state counts as on. Unknown positions are ignored, but the indicator
                            // is still refreshed.
                            UInt32 outnum = Convert.ToUInt32(t.Data[0]);
                            int    status = Convert.ToInt16(t.Data[1]);
                            Output o      = _device.GetOutput(outnum);
                            if (o != null)
                                o.IsSwitchedOn = status != 0;

                            UpdateSwitchStateIndicator();
                        }
                        break;

                    case EModControlCommand.GetAllOutStates:
                        {
                            // Data[0] is a bitmask of output states. Bit value 1 belongs to the
                            // first existing output, 2 to the next, and so on over positions 0 to
                            // 7.
                            BitVector32 o = new BitVector32(Convert.ToInt32(t.Data[0]));
                            int bitMask = 1;

                            for (UInt32 i = 0; i < 8; i++)
                            {
                                Output outp = _device.GetOutput(i);
                                if (outp != null)
                                {
                                    if (o[bitMask] == false)
                                        outp.IsSwitchedOn = false;
                                    else
                                        outp.IsSwitchedOn = true;

                                    // The mask moves to the next bit only after an existing output
                                    // has consumed one, so positions without an output take no
                                    // bit.
                                    bitMask = bitMask * 2;
                                }
                            }

                            UpdateSwitchStateIndicator();
                        }
                        break;

                    case EModControlCommand.GetModID:
                    case EModControlCommand.SetModID:
                        tIdentification.Text = t.Data[0];
                        break;
                    
                    case EModControlCommand.SetPsw:
                    case EModControlCommand.GetPsw:
                        tSMSPsw.Text = t.Data[0];
                        break;

                    case EModControlCommand.GetCfgOutputs:
                        {
                            // The layout is a count, then a mode and pulse-time pair per output,
                            // the same layout that TransferSettingsToDevice builds for
                            // ConfigOutputs. With a count of 2, output 0 reads Data[1] and
                            // Data[2], and output 1 reads Data[3] and Data[4].
                            UInt16 num = Convert.ToUInt16(t.Data[0]);
                            for (UInt32 i = 0; i < num; i++)
                            {
                                // Each refreshed row shows the new mode and pulse time in
                                // olvOutputs at once.
                                _device.GetOutput(i).SwitchMode = (Output.EOutputSwitchMode)Convert.ToInt16(t.Data[1 + i * 2]);
                                _device.GetOutput(i).PulseTime = Convert.ToUInt32(t.Data[1 + i * 2 + 1]);
                                olvOutputs.RefreshObject(_device.GetOutput(i));
                            }
                        }
                        break;

                    case EModControlCommand.GetConfigIn:
                        {
                            // Data[0] is used as an index into GetInputs(), matching the index
                            // sent by RequestSettingsFromDevice. Data[1] and Data[2] hold mode and
                            // edge, Data[3] the contact mask, and Data[4] the message slot.
                            int n = Convert.ToInt32(t.Data[0]);

                            Input inp = _device.GetInputs()[n];
                            inp.Mode = (Input.InputMode)Convert.ToInt32(t.Data[1]);
                            inp.TriggerEdge = (Input.InputTriggerEdge)Convert.ToInt32(t.Data[2]);

                            // The five low bits select contact slots 0 to 4. A mask of 5 (binary
                            // 101) keeps or adds contacts 0 and 2 and removes 1, 3 and 4; no
                            // duplicates are added.
                            BitVector32 a = new BitVector32(Convert.ToInt32(t.Data[3]));
                            int bitMask = 1;
                            for (UInt32 i = 0; i < 5; i++)
                            {
                                if (a[bitMask] == false)
                                {
                                    inp.Contacts.Remove(i);
                                }
                                else
                                {
                                    if (inp.Contacts.Contains(i) == false)
                                    {
                                        inp.Contacts.Add(i);
                                    }
                                }
                                bitMask *= 2;
                            }

                            // The message slot is stored as an index, which
                            // olvInputs_SelectedIndexChanged later uses to check a row in
                            // olvMessages.
                            inp.MsgNum = Convert.ToInt32(t.Data[4]);
                            olvInputs.RefreshObject(inp);
                        } break;

                    case EModControlCommand.InitCounter:
                    case EModControlCommand.GetCounterValue: // Get a single Value
                        {
                            // The reply carries the input position and then the counter value;
                            // only the value is displayed, in tCounterValue.
                            Int32 pos = Convert.ToInt32(t.Data[0]);
                            Int64 val = Convert.ToInt64(t.Data[1]);
                            tCounterValue.Text = val.ToString();
                        }
                        break;

                    case EModControlCommand.SetMsg:
                    case EModControlCommand.GetMsg:
                        // Reply layout is slot number, text; the slot is the key in Messages.
                        _device.Messages[Convert.ToInt32(t.Data[0])].Value = t.Data[1];
                        olvMessages.RefreshObjects(_device.Messages);
                        break;

                    case EModControlCommand.SetContact:
                    case EModControlCommand.GetContact:
                        // Data[0] is the slot key into Numbers and Data[1] the stored number, as
                        // for messages.
                        _device.Numbers[Convert.ToInt32(t.Data[0])].Value = t.Data[1];
                        olvNumbers.RefreshObjects(_device.Numbers);
                        break;

                    // The reply moves the device model to the new address, so later telegrams use
                    // it.
                    case EModControlCommand.SetAddr:
                        tAddress.Text = t.Data[0];
                        _device.Address = Convert.ToInt32(t.Data[0]);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Command: " + t.Command + " / Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Attributes new settings to configuration form.
        /// </summary>
        /// <param name="device">Device.</param>
        public void SetDevice(Device device)
        {
            // Rebinds the whole control to the given device and discards the previous one.
            FillUI(device as SCountStandard);
        }

        /// <summary>
        /// Returns the settings for a device.
        /// </summary>
        /// <returns>Device.</returns>
        public Device GetDevice()
        {
            // Returns the same instance edited in place, not a copy.
            return _device;
        }

        /// <summary>
        /// Creates telegrams to read all relevant device settings.
        /// </summary>
        public void RequestSettingsFromDevice()
        {
            // Every telegram targets the device's current address. Each reply returns through
            // DataUpdate, which fills the matching fields.
            List<Telegram> telegrams = new List<Telegram>();

            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetCfgOutputs));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetModID));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetPsw));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetUTC));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetAllOutStates));

            // messages and contacts: every slot that TransferSettingsToDevice writes
            for (int i = 0; i < _device.Messages.Count; i++)
            {
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetContact, new string[] { i.ToString() }));
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetMsg, new string[] { i.ToString() }));
            }

            //inputs
            for (int i = 0; i < _device.GetInputs().Count; i++)
            {
                // The loop index, not the physical position, is sent; the GetConfigIn reply is
                // indexed into GetInputs() the same way.
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetConfigIn, new string[] { i.ToString() }));
            }

            // The serial is requested last, after all configuration reads.
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetSerial));

            // notify host of GUI actions that have to be executed
            OnDataRequest(telegrams);
        }

        /// <summary>
        /// Transfers the settings made for a device to it.
        /// </summary>
        public void TransferSettingsToDevice()
        {
            // Stops before building anything while a first-tab field carries an error. The module
            // still answers at its present address, so every telegram below is built with it; the
            // SetAddr reply moves the device to the edited address.
            int address = _device.Address;
            if (!VerifyAndApplyValues()) return;
            _device.Address = address;

            List<Telegram> telegrams = new List<Telegram>();

            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetModID, new string[] { tIdentification.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetPsw, new string[] { tSMSPsw.Text }));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetAddr, new string[] { tAddress.Text }));

            // messages
            foreach (KeyValPair<int, string> i in _device.Messages)
            {
                // Each slot key and text is sent as a pair; the SetMsg reply updates the same slot
                // through DataUpdate.
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetMsg, new string[] { i.Key.ToString(), i.Value }));
            }
            // numbers
            foreach (KeyValPair<int, string> i in _device.Numbers)
            {
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetContact, new string[] { i.Key.ToString(), i.Value }));
            }

            //inputs
            foreach (Input inp in _device.GetInputs())
            {
                // Contacts are packed into a bitmask, one bit per contact slot. Contacts {0, 2}
                // give 1 | 4 = 5, which GetConfigIn decodes back to the same set.
                int nums = 0;
                for (int i = 0; i < inp.Contacts.Count; i++)
                {
                    nums |= (1 << (int)inp.Contacts[i]);
                }
                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.ConfigInput,
                                                     new string[] { inp.PhysicalPos.ToString(), ((byte)inp.Mode).ToString(),
                                                                    ((byte)inp.TriggerEdge).ToString(),
                                                                    nums.ToString(),inp.MsgNum.ToString()
                                                                  }));
            }

            // outputs
            {
                // save settings
                string[] modes = new string[_device.GetOutputs().Count * 2 + 1];
                // The array holds 1 + 2 × output count strings, for example 7 for three outputs.
                // It is prefilled with "0" so that no slot stays null.
                for (int i = 0; i < modes.Length; i++)
                    modes[i] = "0";

                // The count goes first, followed by mode and pulse-time pairs in GetOutputs()
                // order, as GetCfgOutputs expects on the way back.
                modes[0] = _device.GetOutputs().Count.ToString();

                int num = 0;
                foreach (Output o in _device.GetOutputs())
                {
                    modes[1 + num * 2]     = ((byte)o.SwitchMode).ToString();
                    modes[1 + num * 2 + 1] = ((int)o.PulseTime).ToString();

                    ++num;
                }

                telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.ConfigOutputs, modes));

            }

            // SaveSettings comes last, after every setting telegram has been queued before it.
            telegrams.Add(new ModControlTelegram( _device.Address,EModControlCommand.SaveSettings));

            OnDataRequest(telegrams);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Fordert UI auf, alle eingetragenen Werte zu überprüfen. 
        /// Gültige Werte den internen Variablen zuweisen.
        /// </summary>
        public bool VerifyAndApply()
        {

            // Returns the result of VerifyAndApplyValues, including its side effects: the tab
            // switch and focus on failure, and the device fields written on success.
            if (!VerifyAndApplyValues()) return false;

            return true;
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Delegate called when data is to be requested from the device.
        /// </summary>
        public event MultiRequestHandler Request;
        /// <summary>
        /// Notifies the UI to stop all communications with the device (e.g. if the UI is closed previous to all 
        /// communication requests are sent to the device).
        /// </summary>
        public event EventHandler CancelAllRequests;

        /// <summary>
        /// Notifies the host that a telegram is to be sent to the device.
        /// </summary>
        private void OnDataRequest(Telegram telegram)
        {
            List<Telegram> teleList = new List<Telegram>();
            teleList.Add(telegram);

            OnDataRequest(teleList);
        }

        /// <summary>
        /// Notifies the host that telegrams are to be sent to the device.
        /// </summary>
        private void OnDataRequest(List<Telegram> telegrams)
        {
            // Without a subscribed host nothing is sent and the telegrams are dropped.
            MultiRequestHandler handler = Request;

            if (handler != null)
            {
                Request(this, telegrams);
            }
        }

        /// <summary>
        /// Only reads the module clock; the time fields are filled when the reply reaches
        /// DataUpdate.
        /// </summary>
        private void bTimeRefresh_Click(object sender, EventArgs e)
        {
            ModControlTelegram t = new ModControlTelegram(_device.Address, EModControlCommand.GetUTC);
            OnDataRequest(t);
        }

        private void bTimeSync_Click(object sender, EventArgs e)
        {
            // Sends the local time through UTC.GetUTC and then queues a read, so the reply
            // refreshes the shown time and delta right after the set.
            Int64 utc = UTC.GetUTC(DateTime.Now);

            List<Telegram> telegrams = new List<Telegram>();

            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.SetUTC, new string[] {utc.ToString()}));
            telegrams.Add(new ModControlTelegram(_device.Address, EModControlCommand.GetUTC));

            OnDataRequest(telegrams);
        }

        #endregion

        private void bGetCounterValue_Click(object sender, EventArgs e)
        {
            // Counter values belong to a selected input; without one the user gets a hint and
            // nothing is sent.
            object sel = olvInputs.GetSelectedObject();

            if (sel == null)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Bitte_zuerst_einen_Eingang_auswählen_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Input inp = (Input)sel;
            ModControlTelegram t = new ModControlTelegram(_device.Address, EModControlCommand.GetCounterValue, new string[] { inp.PhysicalPos.ToString() });
            OnDataRequest(t);
        }

        private void bSetCounterValue_Click(object sender, EventArgs e)
        {
            object sel = olvInputs.GetSelectedObject();

            if (sel == null)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Bitte_zuerst_einen_Eingang_auswählen_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            uint value;
            try
            {
                // Convert.ToUInt32 throws on empty, non-numeric, negative or too-large text, so
                // the catch handles every invalid entry the same way.
                value = Convert.ToUInt32(tCounterValue.Text);
            }
            catch
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Der_eingegebene_Wert_ist_ungültig_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                tCounterValue.SelectAll();
                return;
            }

            Input inp = (Input)sel;
            // InitCounter carries the input's physical position and the new value; the reply shows
            // up in tCounterValue through DataUpdate.
            ModControlTelegram t = new ModControlTelegram(_device.Address, EModControlCommand.InitCounter, new string[] { inp.PhysicalPos.ToString(), value.ToString() });
            OnDataRequest(t);
        }

        private void bSwitchOn_Click(object sender, EventArgs e)
        {
            object sel = olvOutputs.GetSelectedObject();

            if (sel == null)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Bitte_zuerst_einen_Ausgang_auswählen_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Output outp = (Output)sel;
            // The UI only changes when the SetOutState reply updates IsSwitchedOn in DataUpdate,
            // not when the button is clicked.
            ModControlTelegram t = new ModControlTelegram(_device.Address, EModControlCommand.SetOutState, new string[] { outp.PhysicalPos.ToString(), "1" });
            OnDataRequest(t);
        }

        private void bSwitchOff_Click(object sender, EventArgs e)
        {
            object sel = olvOutputs.GetSelectedObject();

            if (sel == null)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Bitte_zuerst_einen_Ausgang_auswählen_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Output outp = (Output)sel;
            ModControlTelegram t = new ModControlTelegram(_device.Address, EModControlCommand.SetOutState, new string[] { outp.PhysicalPos.ToString(), "0" });
            OnDataRequest(t);
        }

        private void bPulse_Click(object sender, EventArgs e)
        {
            // Pulse mode sends the same switch-on telegram as bSwitchOn_Click; any pulse timing
            // comes from the output's configured settings.
            bSwitchOn_Click(sender, e);
        }

        private void olvInputs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection hides both detail panels, so no panel edits a stale input.
            if (olvInputs.GetSelectedObject() == null)
            {
                panCounter.Visible = false;
                panTrigger.Visible = false;
                return;
            }

            Input input;

            Cursor.Current = Cursors.WaitCursor;

            input = olvInputs.GetSelectedObject() as Input;

            Cursor.Current = Cursors.Default;

            if (input.Mode == Input.InputMode.Trigger)
            {
                // Detaching the handler keeps the programmatic checks below from running the
                // contact-editing logic.
                olvNumbers.ItemChecked -= olvNumbers_ItemChecked;

                // Telephone Numbers
                olvNumbers.SetObjects(_device.Numbers);

                // A row's index is treated as the contact slot number, so the row order of Numbers
                // must match contact numbering. Checking the message row then runs
                // olvMessages_ItemCheck, which clears every other row.
                foreach (ListViewItem item in olvNumbers.Items)
                {
                    if (input.Contacts.Contains((uint)item.Index))
                    {
                        item.Checked = true;
                    }
                }
                
                // Select trigger message
                olvMessages.Items[input.MsgNum].Checked = true;
                
                // From here on, user clicks in the numbers list change the selected input's
                // Contacts again.
                olvNumbers.ItemChecked += olvNumbers_ItemChecked;

                panCounter.Visible = false;
                panTrigger.Visible = true;
            }
            else
            {
                // Setting Value raises nPulsePerUnit_ValueChanged, which writes the same scale
                // back to this input. The other fields come from the input's unit-cost template.
                nPulsePerUnit.Value = input.UnitScale;
                tUnit.Text = input.UnitCostTemplate.UnitName;
                tPricePerUnit.Text = input.UnitCostTemplate.UnitCost.ToString();
                tUnitCostTempl.Text = input.UnitCostTemplate.Name;
                panCounter.Visible = true;
                panTrigger.Visible = false;
            }
        }

        private void nPulsePerUnit_ValueChanged(object sender, EventArgs e)
        {
            // Changes go straight into the selected input. Trigger inputs are skipped because the
            // counter panel does not apply to them.
            Input input = olvInputs.GetSelectedObject() as Input;
            if (input != null && input.Mode != Input.InputMode.Trigger)
                input.UnitScale = (int)nPulsePerUnit.Value;
        }

        private void olvOutputs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olvOutputs.SelectedObject == null)
            {
                pOutput.Visible = false;
                return;
            }

            Output output = olvOutputs.SelectedObject as Output;

            // Switch mode shows the on and off controls with the state indicator; every other mode
            // shows only the pulse button.
            if (output.SwitchMode == Output.EOutputSwitchMode.Switch)
            {
                pOutSwitch.Visible = true;
                pOutPulse.Visible = false;
            }
            else
            {
                pOutSwitch.Visible = false;
                pOutPulse.Visible = true;
            }

            pOutput.Visible = true;
            UpdateSwitchStateIndicator();
        }

        /// <summary>
        /// Keeps the selected input's Contacts in step with the checkboxes: the row index is the
        /// contact slot, and the list gets no duplicates.
        /// </summary>
        void olvNumbers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            object sel = olvInputs.SelectedObject;

            if (sel == null)
                return;

            Input input = sel as Input;

            if (e.Item.Checked)
            {
                if (!input.Contacts.Contains((uint)e.Item.Index))
                    input.Contacts.Add((uint)e.Item.Index);
            }
            else
            {
                if (input.Contacts.Contains((uint)e.Item.Index))
                    input.Contacts.Remove((uint)e.Item.Index);
            }
        }

        private void olvNumbers_CellEditFinishing(object sender, BrightIdeasSoftware.ObjectListView.CellEditEventArgs e)
        {
            // An empty number is rejected, and cancelling keeps the previous value in the row.
            if (e.Column == olvColNumber && e.Control.Text.Length < 1)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Ungültiges_Format_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK,MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void olvMessages_CellEditFinishing(object sender, BrightIdeasSoftware.ObjectListView.CellEditEventArgs e)
        {
            if (e.Column == olvColMessage && e.Control.Text.Length < 1)
            {
                MessageBox.Show(SoltaRo.Properties.Resources.Str_Ungültiges_Format_, SoltaRo.Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void olvMessages_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Makes the message list behave like radio buttons. A checked row cannot be unchecked
            // directly, so one message stays selected once chosen.
            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                e.NewValue = CheckState.Checked;
                return;
            }

            // Before the new row is checked, all rows are cleared with both handlers detached.
            // Otherwise clearing them would re-enter this handler and send unchecks to
            // olvMessages_ItemChecked.
            olvMessages.ItemCheck -= olvMessages_ItemCheck;
            olvMessages.ItemChecked -= olvMessages_ItemChecked;
            foreach (ListViewItem item in olvMessages.Items)
            {
                item.Checked = false;
            }

            olvMessages.ItemCheck += olvMessages_ItemCheck;
            olvMessages.ItemChecked += olvMessages_ItemChecked;
        }

        /// <summary>
        /// Only a row becoming checked matters; its index becomes the selected input's message
        /// slot, and unchecks are ignored.
        /// </summary>
        private void olvMessages_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if ( e.Item.Checked == true )
            {
                // item is now really checked
                object sel = olvInputs.SelectedObject;

                if (sel == null) return;

                Input input = sel as Input;
                input.MsgNum = e.Item.Index;
            }
        }

        /// <summary>
        /// Shows the state of the selected output only: green when it is on, red when it is off.
        /// With no selection the picture keeps its last colour.
        /// </summary>
        private void UpdateSwitchStateIndicator()
        {
            if (olvOutputs.SelectedObject == null)
            {
                return;
            }

            Output o = olvOutputs.SelectedObject as Output;

            if (o.IsSwitchedOn == true)
            {
                pbSwitchState.BackColor = Color.ForestGreen;
            }
            else
            {
                pbSwitchState.BackColor = Color.Red;
            }
        }

        private bool VerifyAndApplyValues()
        {
            // Fields are checked in a fixed order of identification, password, then address. The
            // first one that still carries an error from tabPage1_Validating switches to the first
            // tab, takes focus, and stops the apply.
            if (epFields.GetError(tIdentification) != "")
            {
                tabControl1.SelectedTab = tabPage1;
                tIdentification.Focus();
                return false;
            }

            if (epFields.GetError(tSMSPsw) != "")
            {
                tabControl1.SelectedTab = tabPage1;
                tSMSPsw.Focus();
                return false;
            }

            if (epFields.GetError(tAddress) != "")
            {
                tabControl1.SelectedTab = tabPage1;
                tAddress.Focus();
                return false;
            }

            _device.Identification = tIdentification.Text;
            _device.Password = tSMSPsw.Text;
            // This depends on tabPage1_Validating having accepted the address text as a number in
            // range.
            _device.Address = Convert.ToInt32(tAddress.Text);

            return true;
        }

        private void bSelectUnitCostTempl_Click(object sender, EventArgs e)
        {
            // This requires a selected input, which holds because the button sits on panCounter
            // and that panel is only shown for one. Cancelling the dialog leaves the current
            // template unchanged.
            using (ModControlNew.UI.UnitCostSelector f = new ModControlNew.UI.UnitCostSelector(((Input)olvInputs.SelectedObject).UnitCostTemplate))
            {
                f.ShowDialog();
                if (f.SelectedUnitCostTemplate != null)
                {
                    ((Input)olvInputs.SelectedObject).UnitCostTemplate = f.SelectedUnitCostTemplate;
                }
            }
            // Running the selection handler again refreshes the unit, price and template fields
            // from the possibly changed template.
            olvInputs_SelectedIndexChanged(olvInputs, new EventArgs());
        }

        private void olvInputs_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void tabPage1_Validating(object sender, CancelEventArgs e)
        {
            // Identification must be 1 to 30 characters long. Each check sets or clears its own
            // error, and any failure cancels the event, so AutoValidate.EnablePreventFocusChange
            // keeps focus on the tab.
            if (tIdentification.Text.Length > 0 && tIdentification.Text.Length <= 30)
            {
                epFields.SetError(tIdentification, "");
            }
            else
            {
                epFields.SetError(tIdentification, String.Format(SoltaRo.Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_,1,30));
                e.Cancel = true;
            }

            ushort value;
            // NumberStyles.None accepts digits only, so " 12" or "+12" fails to parse. The
            // accepted range is 1 to 10000 except 43, so "0043" parses but is rejected.
            bool parsed = ushort.TryParse(tAddress.Text, System.Globalization.NumberStyles.None, null, out value);
            if (parsed == true && value >= 1 && value <= 10000 && value != 43)
            {
                epFields.SetError(tAddress, "");
            }
            else
            {
                epFields.SetError(tAddress, SoltaRo.Properties.Resources.Str_Adresse_ungültig + " (1..42, 44..10000)");
                e.Cancel = true;
            }

            // The password must be 5 to 10 characters long; "abcd" fails and "abcde" passes.
            if (tSMSPsw.Text.Length >= 5 && tSMSPsw.Text.Length <= 10)
            {
                epFields.SetError(tSMSPsw, "");
            }
            else
            {
                epFields.SetError(tSMSPsw, String.Format(SoltaRo.Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_, 5, 10));
                e.Cancel = true;
            }
        }
    }
}
