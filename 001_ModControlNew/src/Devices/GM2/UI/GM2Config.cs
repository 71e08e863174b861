/*
 * Provides a tabbed WinForms editor for a GM2-family device, including the GM3 and GM4 subclasses.
 * The constructor shows or hides rows by device type, and FillUI copies the device model into the
 * controls. RequestSettingsFromDevice and TransferSettingsToDevice build batches of
 * ModControlTelegram objects and hand them out through the Request event. Replies come back
 * through DataUpdate, which writes each value into both the device model and the matching
 * controls. Both batch methods run in two passes that share _RequestProtocol: the first pass only
 * asks for the protocol version, and the GetProtocolVer reply calls the method again, chosen by
 * _IsProtocolCheckFromTransfer, to send the real batch. Per-input settings are edited through
 * _activeInput, which the input radio buttons switch and the control event handlers write into
 * directly.
 */
using static ModControlNew.Core;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;
using ModControlNew.Devices;
using ModControlNew.Devices.SCount;
using ModControlNew.Interfaces;
using ModControlNew.Tools;

using SoltaRo.Devices.GM2;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using BrightIdeasSoftware;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using SoltaRo.Tools;
using System.ComponentModel;
using Properties = SoltaRo.Properties;

#pragma warning disable 67
namespace ModControlNew.Devices.GM2.UI
{
    /// <summary>
    /// Exposes the edited model through GetDevice and outgoing telegram batches through the Request
    /// event, and accepts incoming replies through DataUpdate.
    /// </summary>
    internal class GM2Config : UserControl, IDevConfigUI
    {
        /// <summary>
        /// Raised by OnDataRequest with this control as sender and a list of telegrams; with no
        /// subscriber attached, the requests go nowhere.
        /// </summary>
        public event MultiRequestHandler Request;
        /// <summary>
        /// Raised only by OnCancelAllRequests, with null event args.
        /// </summary>
        public event EventHandler CancelAllRequests;

        /// <summary>
        /// Identification length limits: the text box MaxLength is 25 for GM3/GM4 and 30 otherwise,
        /// while GM2Config_Validating always checks against MAX_IDENT.
        /// </summary>
        private const int MAX_IDENT = 30;
        private const int MAX_IDENT_GM3 = 25;

        /// <summary>
        /// Device model being edited, assigned by FillUI; nearly every handler reads or writes it,
        /// so it must be set before user events can fire.
        /// </summary>
        private GM2 _GMx;
        /// <summary>
        /// Input whose settings the Inputs tab currently shows. Edit handlers write into it, and
        /// DataUpdate compares incoming input numbers with its PhysicalPos to decide whether to
        /// refresh the visible controls.
        /// </summary>
        private Input _activeInput;
        /// <summary>
        /// Protocol version reported by the device; Unknown until a GetProtocolVer reply arrives.
        /// Both batch methods compare it against version values to gate features and message
        /// lengths.
        /// </summary>
        private ProtocolVersion _ProtocolVersion;
        /// <summary>
        /// Raw battery readings kept for the paint handlers; values up to 100 are treated as
        /// percent, larger ones as thousandths of a volt.
        /// </summary>
        private double _Batt1Value;
        private double _Batt2Value;
        /// <summary>
        /// Last network quality reading, drawn by lNetQualityBar_Paint on a 0–31 scale.
        /// </summary>
        private int _NetQuality;
        /// <summary>
        /// Records which batch method started the current protocol query, so that the
        /// GetProtocolVer reply resumes the right one.
        /// </summary>
        private bool _IsProtocolCheckFromTransfer;
        /// <summary>
        /// True when the next call to either batch method must first query the protocol version.
        /// Each method flips it, so calls alternate between a query pass and a real pass.
        /// </summary>
        private bool _RequestProtocol;

        /// <summary>
        /// Rejects anything but a GM2 or subclass, builds the controls, adapts them to the device's
        /// input count and type, and then fills them from the model.
        /// </summary>
        public GM2Config(Device device)
        {
            // check device
            if (!(device is GM2)) throw new ArgumentException("GM2 device expected", "device");
            GM2 hw = device as GM2;

            InitializeComponent();

            // Inputs 3 and 4 get radio buttons only when the device reports that many inputs;
            // inputs 1 and 2 are always shown.
            rInput3.Visible = (hw.GetInputs().Count >= 3);
            rInput4.Visible = (hw.GetInputs().Count >= 4);

            // GM3/4
            bool hasSerial = hw is GM3 || hw is GM4;

            // GM4
            bool hasPressure = hw is GM4;
            // The GM4 flag drives the pressure/temperature and signal-quality groups. GM4 also
            // hides the time-sync panel and the own-number field.
            bool hasQuality = hw is GM4;

            // set info rows
            tSerialNumber.Visible = hasSerial;
            lSerialNumber.Visible = hasSerial;
            gPressure.Visible = hasPressure;
            gSignalQuality.Visible = hasQuality;
            pTimeSync.Visible = !hasQuality;

            // devices without time sync -> hide 'My number' UI
            lMyNumber.Visible = !hasQuality;
            tMyNumber.Visible = !hasQuality;

            // GM3 and GM4 cap identification entry at 25 characters; plain GM2 caps it at 30.
            if (hasSerial)
                tIdentification.MaxLength = MAX_IDENT_GM3;
            else
                tIdentification.MaxLength = MAX_IDENT;

            // init vars
            _ProtocolVersion = ProtocolVersion.Unknown;
            // Starts with a query pass, so the first request or transfer asks for the protocol
            // version before anything else.
            _RequestProtocol = true;

            // init measurement vables
            _Batt1Value = 0;
            _Batt2Value = 0;
            _NetQuality = 0;

            // place pressure panels at the position of the edge and debounce panels
            pPressureInterval.Location = pEdgeSelection.Location;
            // The pressure panels take the positions of the edge and debounce panels.
            // rInput_CheckedChanged makes one pair visible and hides the other.
            pPressureLimit.Location = pDebounceDelay.Location;

            // fill UI with device data
            FillUI(hw);
        }

        /// <summary>
        /// Points the control at a device model and copies its values into the controls. After a
        /// device swap it keeps the same physical input selected when the new device has one at
        /// that position; otherwise it falls back to input 0. Pressure controls are filled only for
        /// GM4.
        /// </summary>
        private void FillUI(GM2 gm2)
        {
            // local
            _GMx = gm2;

            // use the first input if none is active, else the input at the same position of this device
            if (_activeInput == null || _GMx.GetInput(_activeInput.PhysicalPos) == null)
                _activeInput = _GMx.GetInput(0);
            else
                _activeInput = _GMx.GetInput(_activeInput.PhysicalPos);
            
            // UpdateInputUI reads _GMx.Numbers and _GMx.Messages, which is why _GMx is assigned
            // first.
            UpdateInputUI(_activeInput);

            // info
            tIdentification.Text = _GMx.Identification;
            tRevision.Text = _GMx.Revision;
            tMyNumber.Text = _GMx.MyNumber;

            // misc
            dtLastprofil.Value = _GMx.LogSMSTimeOfDay;
            
            // Changing these check boxes raises their CheckedChanged handlers, which write the
            // same values back into _GMx and enable or disable the e-mail box.
            cTimeSync.Checked = _GMx.TimeSyncActive;
            cEMailSMS.Checked = _GMx.EMailActive;
            cAlternateText.Checked = _GMx.UseAlternateText;

            tEMail.Text = _GMx.EMailAddress;

            // pressure control fill
            if (_GMx is GM4)
            {
                // The model stores the pressure limit as a positive count of thousandths, and the
                // control shows it negated in whole units, e.g. 250 becomes -0.25. The check
                // interval goes in unchanged.
                GM4 gm4 = _GMx as GM4;
                // checking time interval
                numPressureInterval.Value = gm4.PressureCheckInterval;
                // pressure limit
                numPressureLimit.Value = Math.Abs((decimal) gm4.PressureLimit/1000M)*-1;
            }
        }

        /// <summary>
        /// Applies one reply telegram to the model and the controls, dispatched on its command. Get
        /// and Set commands of one kind share a case and read the same Data layout. An exception
        /// inside a case is logged, and changes made earlier by that same telegram stay in place.
        /// </summary>
        public void DataUpdate(ModControlNew.Interfaces.Telegram telegram)
        {
            // Null telegrams or telegrams of another type are only logged.
            if ((telegram == null) || !(telegram is ModControlTelegram))
            {
                Log.Write(TraceLevel.Error, "DataUpdate() processing error! Telegram is NULL or not of type ModControlCommand");

                return;
            } // end if

            // process telegram
            ModControlTelegram recvTele = telegram as ModControlTelegram;
            try
            {
                
                // update coresponding fields
                switch (recvTele.Command)
                {
                    // Data[0] holds the version as a byte; an unparsable or missing value falls
                    // back to Unknown. The reply then re-enters whichever batch method started the
                    // query. That method has already cleared _RequestProtocol, so this second call
                    // sends the real batch.
                    case EModControlCommand.GetProtocolVer:
                        try
                        {
                            _ProtocolVersion = (ProtocolVersion)Convert.ToByte(recvTele.Data[0]);
                        }
                        catch (Exception)
                        {
                                _ProtocolVersion= ProtocolVersion.Unknown;
                        }
                        if (_IsProtocolCheckFromTransfer)
                        {
                            TransferSettingsToDevice();
                        }
                        else
                        {
                            RequestSettingsFromDevice();
                        }
                        break;

                    // The first field of a GetSerial reply is shown in the revision box; the
                    // serial-number box is filled from message slot 5 instead.
                    case EModControlCommand.GetSerial:
                        string rev = recvTele.Data[0];

                        tRevision.Text = rev;
                        break;

                    // The identification is truncated to the box's MaxLength, so a 30-character ID
                    // received from a GM3 shows as 25 characters.
                    case EModControlCommand.GetModID:
                    case EModControlCommand.SetModID:
                        tIdentification.Text = recvTele.Data[0].Truncate(tIdentification.MaxLength);
                        break;

                    // Data is [input number, mode, trigger edge, contact bitmask, message number].
                    // Bits 0–4 of the mask become contact indices 0–4: set bits are added once and
                    // clear bits are removed. E.g. mask 5 (binary 101) leaves contacts {0, 2}.
                    case EModControlCommand.ConfigInput:
                    case EModControlCommand.GetConfigIn:
                        int inpNo = Convert.ToInt32(recvTele.Data[0]);
                        // Indexing GetInputs() throws for an out-of-range input number, and the
                        // outer catch logs it.
                        Input item = _GMx.GetInputs()[inpNo];

                        item.Mode = (Input.InputMode) Convert.ToInt32(recvTele.Data[1]);
                        item.TriggerEdge = (Input.InputTriggerEdge) Convert.ToInt32(recvTele.Data[2]);
                        BitVector32 bits = new BitVector32(Convert.ToInt32(recvTele.Data[3]));
                        // bitcnt walks the masks 1, 2, 4, 8 and 16, which the BitVector32 indexer
                        // tests as bit masks, not bit positions.
                        int bitcnt = 1;
                        for (uint i = 0; i < 5; i++)
                        {
                            if (!bits[bitcnt])
                                item.Contacts.Remove(i);
                            else if (!item.Contacts.Contains(i))
                                item.Contacts.Add(i);
                            
                            bitcnt *= 2;
                        } // end for
                        // The message number is a row index into the message list; UpdateInputUI
                        // checks that row.
                        item.MsgNum = Convert.ToInt32(recvTele.Data[4]);

                        
                        // update ui on update of selected input
                        if (inpNo == _activeInput.PhysicalPos)
                            UpdateInputUI(item);
                        break;

                    // Data[0] is the device clock in the UTC helper's integer form; 0 means the
                    // device has no valid time yet and shows a retry hint. delta is computed
                    // before the zero check, so the colour step below still runs in that case. The
                    // background turns green for an offset up to 1 minute, orange up to 5 and red
                    // beyond.
                    case EModControlCommand.GetUTC:
                        long utc = Convert.ToInt64(recvTele.Data[0]);
                        DateTime gmxTime = UTC.GetDateTime(Convert.ToInt32(utc));
                        TimeSpan delta = UTC.GetTimeOffsetFromNow(gmxTime);

                        // update v/ ui
                        if (utc != 0)
                        {
                            tTimeMod.Text = gmxTime.ToShortDateString() + " " + gmxTime.ToLongTimeString();

                            // show negativ delta if GMx is ahead of PC
                            tTimeDelta.Text = "";
                            // A negative offset means the device is ahead of the PC. It is made
                            // positive and prefixed with '- ', so e.g. -90 seconds shows as '- 0d
                            // 0h 1m 30s'.
                            if (delta.Ticks < 0)
                            {
                                delta = delta.Negate();                                
                                tTimeDelta.Text += "- ";
                            } // end if
                            tTimeDelta.Text += String.Format("{0}d {1}h {2}m {3}s",
                                    delta.Days, delta.Hours, delta.Minutes, delta.Seconds);
                        } else
                        {
                            tTimeMod.Text = Properties.Resources.GM2Config_DataUpdate_Nicht_bereit__bitte_wiederholen___;
                            tTimeDelta.Text = "";
                        }

                        // With PC-time sync on, the local box is refreshed to the current time,
                        // the same value bTimeSync_Click would send.
                        if (cSyncPcTime.Checked)
                        {
                            tTimeLocal.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                        }
                        

                        // mark delta if error is great
                        if (Math.Abs(delta.TotalMinutes) <= 1)
                            tTimeDelta.BackColor = Color.LightGreen;
                        else
                            if (Math.Abs(delta.TotalMinutes) <= 5)
                                tTimeDelta.BackColor = Color.Orange;
                            else
                                tTimeDelta.BackColor = Color.Red;
                        break;

                    // Data is [counter channel, value]. The K1, K2 and S3 channels are input
                    // counters. The named PhysicalCounterInputs channels carry the batteries, log
                    // time, packed unit scales, pressure settings, signal quality and sensor
                    // readings.
                    case EModControlCommand.InitCounter:
                    case EModControlCommand.GetCounterValue:
                        // verify cross-reference
                        uint phyNumber = Convert.ToUInt32(recvTele.Data[0]);
                        uint val = Convert.ToUInt32(recvTele.Data[1]);

                        switch (phyNumber)
                        {
                            // An input counter is shown only when it belongs to the selected
                            // input, and stored only when the device has that many inputs.
                            case (uint)Input.PhysicalInputs.K1:
                            case (uint)Input.PhysicalInputs.K2:
                            case (uint)Input.PhysicalInputs.S3:
                                if (_activeInput.PhysicalPos == phyNumber)
                                    tCounterValue.Text = val.ToString();
                                if (_GMx.GetInputs().Count > phyNumber)
                                    _GMx.GetInput(phyNumber).Count = val;
                                break;
                            // Readings of 100 or less are percentages; larger ones are thousandths
                            // of a volt, e.g. 3700 shows as 3.7V. Invalidate repaints the bar from
                            // _Batt1Value.
                            case (uint)GM2.PhysicalCounterInputs.Battery1:
                                _Batt1Value = val;
                                if (val <= 100)
                                {
                                    lBatt1.Text = string.Format("{0:0}", val) + "%";
                                }
                                else
                                {
                                    lBatt1.Text = string.Format("{0:0.0}", (float) val / 1000) + "V";
                                }
                                lBattBar1.Invalidate();
                                break;
                            // Uses the same encoding as battery 1, but its bar is painted on a
                            // different volt range.
                            case (uint)GM2.PhysicalCounterInputs.Battery2:
                                _Batt2Value = val;
                                if (val <= 100)
                                {
                                    lBatt2.Text = string.Format("{0:0}", val) + "%";
                                }
                                else
                                {
                                    lBatt2.Text = string.Format("{0:0.0}", (float)val / 1000) + "V";
                                }
                                lBattBar2.Invalidate();
                                break;
                            // The value packs the time of day as hour*100 + minute, e.g. 1730
                            // gives 17:30, and the date part is fixed. An hour or minute out of
                            // range makes the DateTime constructor throw, and the outer catch logs
                            // it.
                            case (uint)GM2.PhysicalCounterInputs.Time:
                                uint hour = val / 100;
                                uint min = val % 100;
                                DateTime prof = new DateTime(2000, 01, 01, (int)hour, (int)min, 0);
                                dtLastprofil.Value = prof;
                                _GMx.LogSMSTimeOfDay = prof;
                                break;
                            // The value packs one unit-scale byte per input, input 0 in the lowest
                            // byte on a little-endian host. E.g. 0x00000301 gives input 0 scale 1
                            // and input 1 scale 3. The selected input's scale is then clamped into
                            // the numSendProfileDays range for display. Setting the control fires
                            // numSendProfileDays_ValueChanged, which writes the clamped value back
                            // into the selected input.
                            case (uint)GM2.PhysicalCounterInputs.LogSMSInterval:
                                List<byte> bytes = BitConverter.GetBytes(val).ToList();

                                // interpret bytes
                                _GMx.GetInput(0).UnitScale = bytes[0];
                                _GMx.GetInput(1).UnitScale = bytes[1];
                                // In compatibility mode, and on two-input devices, the byte for
                                // input 2 is not applied.
                                if (!cServiceCompatibilityMode.Checked && _GMx.GetInputs().Count > 2)
                                {
                                    _GMx.GetInput(2).UnitScale = bytes[2];
                                }
                                if (_GMx.GetInputs().Count > 3)
                                {
                                    _GMx.GetInput(3).UnitScale = bytes[3];
                                }

                                int currentScale = _GMx.GetInput(_activeInput.PhysicalPos).UnitScale;
                                if (currentScale > (int)numSendProfileDays.Maximum)
                                {
                                    currentScale = (int)numSendProfileDays.Maximum;
                                } 
                                else 
                                    if (currentScale < (int)numSendProfileDays.Minimum)
                                {
                                    currentScale = (int)numSendProfileDays.Minimum;
                                }
                                numSendProfileDays.Value = currentScale;
                                break;
                            // This counter channel belongs to input S4. It updates the counter box
                            // only while S4 is selected.
                            case (uint)GM2.PhysicalCounterInputs.S3:
                                if (_activeInput.PhysicalPos == (uint)Input.PhysicalInputs.S4)
                                    tCounterValue.Text = val.ToString();
                                if (_GMx.GetInputs().Count >= 3)
                                    _GMx.GetInput((uint)Input.PhysicalInputs.S4).Count = val;

                                break;
                            // On GM4 this channel holds the pressure check interval, which is
                            // copied to the model and to its control; other devices ignore it.
                            case (uint)GM2.PhysicalCounterInputs.PressureLimit:
                                if (_GMx is GM4)
                                {
                                    GM4 gm4 = _GMx as GM4;
                                    gm4.PressureCheckInterval = (UInt16)val;
                                    numPressureInterval.Value = val;
                                }
                                break;
                            // On GM4 this channel holds the pressure limit in thousandths, shown
                            // negated: 250 becomes -0.25.
                            case (uint)GM2.PhysicalCounterInputs.PressureTriggerValue:
                                if (_GMx is GM4)
                                {
                                    GM4 gm4 = _GMx as GM4;
                                    gm4.PressureLimit = (UInt16)val;
                                    numPressureLimit.Value = (decimal) val/-1000;
                                }
                                break;
                            // The raw signal quality is shown as a number and, through the
                            // repaint, as a line on the 0–31 bar.
                            case (uint)GM2.PhysicalCounterInputs.NetQuality:
                                _NetQuality = (int)val;
                                lNetQualityBar.Invalidate();
                                lRSSI.Text = val.ToString();
                                break;
                            // 0xFFFF marks a missing or failed sensor. Otherwise the value is
                            // offset by 1000 and scaled by 1/1000, e.g. 1250 gives +0.250 and 750
                            // gives -0.250; an exact 1000 prints as plain 0.
                            case (uint)GM2.PhysicalCounterInputs.Pressure:
                                if (val == 0xFFFF)
                                {
                                    lPressure.Text = Properties.Resources.GM2Config_DataUpdate_Drucksensor_nicht_vorhanden_oder_defekt;
                                }
                                else
                                {
                                    double pval = ((double) val - 1000)/1000;
                                    lPressure.Text = pval.ToString("+0.000;-0.000;0");
                                }
                                break;
                            // Temperature uses the same 0xFFFF marker and the same 1000 offset,
                            // but in tenths: 1235 shows +23.5 and 950 shows -5.0. The two branches
                            // keep the unsigned subtraction from going below zero.
                            case (uint)GM2.PhysicalCounterInputs.Temperature:
                                if (val == 0xFFFF)
                                {
                                    lTemperature.Text = Properties.Resources.GM2Config_DataUpdate_Temperatursensor_nicht_vorhanden_oder_defekt;
                                }
                                else
                                {
                                    double tval;
                                    if (val < 1000)
                                    {
                                        tval = (1000 - val)*-0.1;
                                    }
                                    else
                                    {
                                        tval = (val - 1000)*0.1;
                                    }
                                    lTemperature.Text = tval.ToString("+0.0;-0.0;0");
                                }
                                break;
                        } // end switch
                        
                        break;

                    // Data is [slot, text], and the slot decides how the text is used. Slots 0 and
                    // 1 are the first two messages, 2 the packed contact names, 3 the e-mail
                    // address, 4 and 6 extra messages, and 5 the serial number. Slots 4 and 6 are
                    // applied only when the model has a list entry for them.
                    case EModControlCommand.SetMsg:
                    case EModControlCommand.GetMsg:
                        int msgNum = Convert.ToInt32(recvTele.Data[0]);
                        string msgText = recvTele.Data[1];

                        // special handling of different transfer packets
                        if (msgNum <= 1)
                        {
                            // Slots 0 and 1 map directly onto message list entries 0 and 1.
                            _GMx.Messages[msgNum].Value = msgText;
                            olvMessages.RefreshObjects(_GMx.Messages);
                        }
                        else
                        if (msgNum == 2)
                        {
                            // Names arrive as four fixed 25-character fields padded with NUL, and
                            // the padding is trimmed. A text shorter than 100 characters throws in
                            // Substring, and the whole slot is logged and skipped.
                            string name0 = msgText.Substring(0, 25).TrimEnd('\0');
                            string name1 = msgText.Substring(25, 25).TrimEnd('\0');
                            string name2 = msgText.Substring(50, 25).TrimEnd('\0');
                            string name3 = msgText.Substring(75, 25).TrimEnd('\0');

                            _GMx.Numbers[0].Key = name0;
                            _GMx.Numbers[1].Key = name1;
                            _GMx.Numbers[2].Key = name2;
                            _GMx.Numbers[3].Key = name3;
                            olvNumbers.RefreshObjects(_GMx.Numbers);
                        }
                        else
                        if (msgNum == 3)
                        {
                            // The address is sent with '*' in place of '@' by
                            // TransferSettingsToDevice and is converted back here.
                            tEMail.Text = msgText.Replace('*', '@');
                            _GMx.EMailAddress = tEMail.Text;
                        }
                        else
                        if (msgNum == 4)
                        {
                            // pressure triggered message
                            if (_GMx.Messages.Count >= 3)
                            {
                                // Slot 4 fills message entry 2.
                                _GMx.Messages[2].Value = msgText;
                                olvMessages.RefreshObjects(_GMx.Messages);
                            }
                        }
                        else
                        if (msgNum == 5)
                        {
                            // get serial
                            tSerialNumber.Text = msgText;
                        }
                        else if (msgNum == 6 && _GMx.Messages.Count >= 4)
                        {
                            // Slot 6 fills message entry 3 when the model has four messages.
                            _GMx.Messages[3].Value = msgText;
                            olvMessages.RefreshObjects(_GMx.Messages);
                        }

                        break;

                    // Data is [contact slot, number]. Slot 4 is the device's own number; slots 0–3
                    // go into the contact list.
                    case EModControlCommand.SetContact:
                    case EModControlCommand.GetContact:
                        int conNum = Convert.ToInt32(recvTele.Data[0]);
                        string conNumbers = recvTele.Data[1];

                        if (conNum == 4)
                        {
                            tMyNumber.Text = conNumbers;
                            _GMx.MyNumber = conNumbers;
                        }
                        else
                            _GMx.Numbers[conNum].Value = conNumbers;
                        break;
                    // Data[0] gives the number of values, and value i is read from Data[2 + 2i],
                    // the layout TransferSettingsToDevice sends. Values 0/1 are the alert delays
                    // (CustomValue2) and 2/3 the debounce delays (CustomValue1) of inputs 0 and 1.
                    // Values 4/5 and 6/7 are the alert and then the debounce delay of inputs 2 and
                    // 3.
                    case EModControlCommand.ConfigOutputs:
                    case EModControlCommand.GetCfgOutputs:
                        int len = Convert.ToInt16(recvTele.Data[0]);
                        for (uint i = 0; i < len; i++)
                        {
                            int val2set = Convert.ToInt32(recvTele.Data[2 + i*2]);

                            switch (i)
                            {
                                case 0: // K1 alert delay
                                case 1:
                                    // Setting the control for the selected input also fires its
                                    // ValueChanged handler, which writes the same value to
                                    // _activeInput. A value outside the control's range makes the
                                    // NumericUpDown.Value setter throw, which ends the loop
                                    // through the outer catch.
                                    if (_activeInput.PhysicalPos == i)
                                        numAlertDelay.Value = val2set;
                                    _GMx.GetInput(i).CustomValue2 = val2set;
                                    break;
                                case 2: // K1 debounce delay
                                case 3:
                                    if (_activeInput.PhysicalPos == i - 2)
                                        numDebounceDelay.Value = val2set;
                                    _GMx.GetInput(i - 2).CustomValue1 = val2set;
                                    break;
                                // For inputs 2 and 3 the control is updated before the input-count
                                // check, and the model only when that input exists.
                                case 4:
                                    if (_activeInput.PhysicalPos == 2)
                                        numAlertDelay.Value = val2set;
                                    if (_GMx.GetInputs().Count < 3)
                                        break;
                                    _GMx.GetInput(2).CustomValue2 = val2set;
                                    break;
                                case 5:
                                    if (_activeInput.PhysicalPos == 2)
                                        numDebounceDelay.Value = val2set;
                                    if (_GMx.GetInputs().Count < 3)
                                        break;
                                    _GMx.GetInput(2).CustomValue1 = val2set;
                                    break;
                                case 6:
                                    if (_activeInput.PhysicalPos == 3)
                                        numAlertDelay.Value = val2set;
                                    if (_GMx.GetInputs().Count < 4)
                                        break;
                                    _GMx.GetInput(3).CustomValue2 = val2set;
                                    break;
                                case 7:
                                    if (_activeInput.PhysicalPos == 3)
                                        numDebounceDelay.Value = val2set;
                                    if (_GMx.GetInputs().Count < 4)
                                        break;
                                    _GMx.GetInput(3).CustomValue1 = val2set;
                                    break;
                            } // end switch
                        } // end for
                        break;
                        
                        // Data[0] is a flag string whose first three characters are '1' or not,
                        // for e-mail, time sync and alternate text. This is the same order
                        // TransferSettingsToDevice writes. A string shorter than three characters
                        // throws after the earlier boxes were already set.
                        case EModControlCommand.SetPsw:
                        case EModControlCommand.GetPsw:
                        cEMailSMS.Checked = recvTele.Data[0][0] == '1';
                        cTimeSync.Checked = recvTele.Data[0][1] == '1';
                        cAlternateText.Checked = recvTele.Data[0][2] == '1';
                        break;
                } // end if switch
            }
            catch (Exception ex)
            {
                Log.Write(TraceLevel.Error, "DataUpdate() processing error! Command: " + recvTele.Command + " / Ex: " + ex.Message);
            } // end catch
        }

        /// <summary>
        /// Copies one input's settings into the Inputs tab controls. Out-of-range unit scales are
        /// clamped only for display, while out-of-range delays are reset to the control minimum in
        /// the model itself, since NumericUpDown.Value throws for values outside its range. Contact
        /// check marks are applied with the ItemChecked handler detached, so rebuilding the list
        /// doesn't rewrite the input's contacts.
        /// </summary>
        private void UpdateInputUI(Input input)
        {
            // back to GUI
            int val = input.UnitScale;
            if (val > (int)numSendProfileDays.Maximum)
            {
                val = (int)numSendProfileDays.Maximum;
            } else if (val < (int)numSendProfileDays.Minimum)
            {
                val = (int)numSendProfileDays.Minimum;
            }
            numSendProfileDays.Value = val;
            // An edge value outside the three cases leaves the edge buttons as they were; checking
            // a button raises its handler, which stores the edge in _activeInput.
            switch (input.TriggerEdge)
            {
                case Input.InputTriggerEdge.Rising:
                    rEdgeRising.Checked = true;
                    break;
                case Input.InputTriggerEdge.Falling:
                    rEdgeFalling.Checked = true;
                    break;
                case Input.InputTriggerEdge.Both:
                    rEdgeBoth.Checked = true;
                    break;
            }

            // Checking a mode button runs rModeLogger_CheckedChanged. That handler clears the
            // message and contact checks the mode disallows and writes the mode into _activeInput.
            switch (input.Mode)
            {
                case Input.InputMode.Counter:
                    rModeLogger.Checked = true;
                    break;

                case Input.InputMode.Trigger:
                    rModeAlert.Checked = true;
                    break;
                case Input.InputMode.Special:
                    rModeAlertAndLogger.Checked = true;
                    break;
            } // end switch

            // update Smstargets
            olvNumbers.ItemChecked -= olvNumbers_ItemChecked;
            olvNumbers.SetObjects(_GMx.Numbers);
            foreach (ListViewItem item in olvNumbers.Items)
            {
                if (input.Contacts.Contains((uint)item.Index))
                    item.Checked = true;
            } // end if
            olvNumbers.ItemChecked += olvNumbers_ItemChecked;

            // update Messages
            olvMessages.SetObjects(_GMx.Messages);
            // A message row is checked only in the alert modes. MsgNum indexes olvMessages.Items
            // directly, so it must be below the row count. The check goes through
            // olvMessages_ItemCheck, which first unchecks the other rows.
            if (rModeAlert.Checked || rModeAlertAndLogger.Checked)
                olvMessages.Items[input.MsgNum].Checked = true;
            
            // update custom values
            if ((input.CustomValue2 > (int)numAlertDelay.Maximum) || (input.CustomValue2 < (int)numAlertDelay.Minimum))
            {
                // A stored alert delay outside the control range of 1–60000 is replaced by the
                // minimum in the model, because NumericUpDown.Value rejects out-of-range values.
                input.CustomValue2 = (int)numAlertDelay.Minimum;
            }
            numAlertDelay.Value = input.CustomValue2;
            if ((input.CustomValue1 > (int)numDebounceDelay.Maximum) || (input.CustomValue1 < (int)numDebounceDelay.Minimum))
            {
                // The debounce range is 20–1000, so e.g. a stored 0 becomes 20 in the model.
                input.CustomValue1 = (int)numDebounceDelay.Minimum;
            }
            numDebounceDelay.Value = input.CustomValue1;

            // counter value
            tCounterValue.Text = input.Count.ToString();
        }

        // setup IDevConfigUI
        public void SetDevice(Device device)
        {
            // Reloads all controls for another device, keeping the selected input position when
            // the new device has it.
            FillUI(device as GM2);
        }

        public Device GetDevice()
        {
            // Most edits reach the model as they are made. Identification, own number and e-mail
            // are copied in only by VerifyAndApplyValues, or when a device reply sets them.
            return _GMx;
        }

        /// <summary>
        /// Builds the read-back batch. The first call sends only GetProtocolVer and marks the query
        /// as coming from a read. The reply calls this method again, which sends the full batch and
        /// re-arms the query for next time. Outside compatibility mode, a GM3 below protocol 4 or a
        /// GM4 below protocol 5 stops with a warning, and nothing is sent.
        /// </summary>
        public void RequestSettingsFromDevice()
        {
            List<Telegram> requestTele = new List<Telegram>();
            if (_RequestProtocol)
            {
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetProtocolVer));
                _IsProtocolCheckFromTransfer = false;
                _RequestProtocol = false;
                OnDataRequest(requestTele);
            }
            else
            {
                // Re-armed before any early return, so the next read or transfer starts with a
                // fresh version query.
                _RequestProtocol = true;
                if (!cServiceCompatibilityMode.Checked)
                {
                    bool exitWithError = false;
                    if ((_GMx is GM3 && _ProtocolVersion < ProtocolVersion.Version4) ||
                        (_GMx is GM4 && _ProtocolVersion < ProtocolVersion.Version5))
                    {
                        MessageBox.Show(
                            string.Format(Properties.Resources.Str_Die_Geräteversion___0___wird_nicht_unterstützt_, _ProtocolVersion),
                            Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        exitWithError = true;
                    }
                    if (exitWithError)
                    {
                        return;
                    }
                }
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetSerial));
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCfgOutputs));

                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetModID));

                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetUTC));

                // request contacts and messages
                for (int i = 0; i < 4; i++)
                {
                    // Contact slots 0–3 and message slots 0–3 are fetched in pairs; message slots
                    // 2 and 3 bring back the packed names and the e-mail address.
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetContact, i.ToString()));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetMsg, i.ToString()));
                }

                // request special messages
                if (!cServiceCompatibilityMode.Checked)
                {
                    if (_GMx.Messages.Count >= 3)
                    {
                        // Extra message slots are requested only when the model has list entries
                        // to hold them.
                        requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetMsg, ((int)GM2.PhysicalMessages.PressureSensorExceeded).ToString()));
                    }
                    if (_GMx.Messages.Count >= 4)
                    {
                        requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetMsg, ((int)GM2.PhysicalMessages.StalePass).ToString()));
                    }
                }

                if (_ProtocolVersion >= ProtocolVersion.Version4)
                {
                    // Requested from protocol version 4 on, whether or not compatibility mode is
                    // on.
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetMsg, ((int)GM2.PhysicalMessages.BatteryLow).ToString()));
                }

                // request own number
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetContact, 4.ToString()));

                // Compatibility mode limits input config and counter reads to the first two
                // inputs, whatever the device's input count.
                int inputCount = _GMx.GetInputs().Count;
                if (cServiceCompatibilityMode.Checked)
                {
                    inputCount = 2;
                }
                // request input setup
                for (int i = 0; i < inputCount; i++)
                {
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetConfigIn, i.ToString()));
                }

                // counter 
                for (int i = 0; i < inputCount; i++)
                {
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, i.ToString()));
                }

                // Channels 3 and 4 are the same pair bUpdateBatt_Click fetches. Channels 5 and 6
                // are the ones TransferSettingsToDevice writes the log time and the packed unit
                // scales to.
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "3"));
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "4"));

                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "5"));

                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "6"));

                // GM4 also reads counter channels 7 through 12; 7 is the channel
                // bGetCounterValue_Click reads for input S4.
                if (_GMx is GM4)
                {
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "7"));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "8"));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "9"));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "10"));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "11"));
                    requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "12"));
                }

                // misc
                requestTele.Add(new ModControlTelegram(1, EModControlCommand.GetPsw));
                OnDataRequest(requestTele);
            }
        }

        /// <summary>
        /// Pushes the edited settings to the device. Like the read, it first sends only a protocol
        /// query, and the GetProtocolVer reply calls it again to send the real batch, which ends
        /// with SaveSettings. Each incompatibility found shows a message box, and then it returns
        /// without sending anything.
        /// </summary>
        public void TransferSettingsToDevice()
        {
            // check UI inputs
            if (!VerifyAndApplyValues())
                return;

            // prepare telegrams
            List<Telegram> transTele = new List<Telegram>();
            // The field check above runs on both passes, so a field error stops the transfer
            // before the version query is even sent.
            if (_RequestProtocol)
            {
                transTele.Add(new ModControlTelegram(1, EModControlCommand.GetProtocolVer));
                _IsProtocolCheckFromTransfer = true;
                _RequestProtocol = false;
                OnDataRequest(transTele);
                return;
            }
            // Re-armed before validation, so a transfer aborted below still begins with a fresh
            // version query next time.
            _RequestProtocol = true;
            // verify UI values against known limitations of device
            bool abort = false;
            // Limits by protocol: up to version 2 there is no alert+logger mode and no nonzero
            // profile-day setting. Version 3 allows message texts up to 50 characters, and version
            // 4 and later up to 20. A version that falls in none of these ranges is refused with
            // the unsupported warning.
            if (_ProtocolVersion <= ProtocolVersion.Version2)
            {
                if (rModeAlertAndLogger.Checked)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.Str_Die_Geräteversion___0___unterstützt_die_Funktion__Alarm___Logger__nicht_, _ProtocolVersion),
                        Properties.Resources.Str_Anpassung_erforderlich, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    abort = true;
                }
                else if (numSendProfileDays.Value != 0)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.Str_Die_Geräteversion___0___unterstützt_die_Funktion__Lastprofil_senden_alle_X_Tage__nicht_, _ProtocolVersion),
                        Properties.Resources.Str_Anpassung_erforderlich, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    abort = true;
                }
            }
            else if(_ProtocolVersion == ProtocolVersion.Version3)
            {
                bool isTooLong = false;
                foreach (var value in _GMx.Messages)
                {
                    if (value.Value.Length > 50)
                    {
                        isTooLong = true;
                        break;
                    }
                }
                if (isTooLong)
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.Str_Die_Geräteversion___0___unterstützt_nur_Mitteilungstexte_bis_50_Zeichen_, _ProtocolVersion),
                        Properties.Resources.Str_Anpassung_erforderlich, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    abort = true;
                }
            }
            else if (_ProtocolVersion >= ProtocolVersion.Version4)
            {
                bool isTooLong = false;
                foreach (var value in _GMx.Messages)
                {
                    if (value.Value.Length > 20)
                    {
                        isTooLong = true;
                        break;
                    }
                }
                if (isTooLong)
                {
                    // Reuses the 50-character text resource by replacing "50" with "20".
                    MessageBox.Show(
                        string.Format(Properties.Resources.Str_Die_Geräteversion___0___unterstützt_nur_Mitteilungstexte_bis_50_Zeichen_.Replace("50", "20"), _ProtocolVersion),
                        Properties.Resources.Str_Anpassung_erforderlich, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    abort = true;
                }
            }
            else
            {
                MessageBox.Show(
                    string.Format(Properties.Resources.Str_Die_Geräteversion___0___wird_nicht_unterstützt_, _ProtocolVersion),
                    Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                abort = true;
            }

            // The same GM3/GM4 minimum-version gate as in RequestSettingsFromDevice; it can add a
            // second warning to one shown above.
            if (!cServiceCompatibilityMode.Checked)
            {
                if ((_GMx is GM3 && _ProtocolVersion < ProtocolVersion.Version4) ||
                    (_GMx is GM4 && _ProtocolVersion < ProtocolVersion.Version5))
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.Str_Die_Geräteversion___0___wird_nicht_unterstützt_, _ProtocolVersion),
                        Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    abort = true;
                }
            }

            if (abort)
            {
                return;
            }

            // Ident
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetModID, tIdentification.Text));

            // log sms time of day
            transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, new string[]{"5", 
                dtLastprofil.Value.Hour * 100 + dtLastprofil.Value.Minute + "" }));

            // pack method interval in 4 bytes array, convert to unit32 to pass as counter value
            List<byte> skalaRaw = new List<byte>();
            // The log time above goes out on channel 5 as hour*100 + minute. Each input's unit
            // scale then becomes one byte, input 0 lowest, and absent inputs are zero-padded to
            // four bytes, read back as a uint. E.g. scales 1 and 3 on a two-input device give
            // bytes 01 03 00 00, sent as 769 on channel 6.
            skalaRaw.Add((byte)_GMx.GetInput(0).UnitScale);
            skalaRaw.Add((byte)_GMx.GetInput(1).UnitScale);
            if (_GMx.GetInputs().Count >= 3)
            {
                skalaRaw.Add((byte)_GMx.GetInput(2).UnitScale);
            }
            if (_GMx.GetInputs().Count >= 4)
            {
                skalaRaw.Add((byte)_GMx.GetInput(3).UnitScale);
            }
            while (skalaRaw.Count < 4)
            {
                skalaRaw.Add(0);
            }
            uint skala = BitConverter.ToUInt32(skalaRaw.ToArray(), 0);
            transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, "6", skala.ToString()));

            // messages
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, "0", _GMx.Messages[0].Value));
            // Message slots 0 and 1 always go out; the extra slots only when the model has entries
            // for them.
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, "1", _GMx.Messages[1].Value));
            // extended settings
            if (_GMx.Messages.Count >= 3)
            {
                transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, ((int)GM2.PhysicalMessages.PressureSensorExceeded).ToString(), _GMx.Messages[2].Value));
            }
            if (_GMx.Messages.Count >= 4)
            {
                transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, ((int)GM2.PhysicalMessages.StalePass).ToString(), _GMx.Messages[3].Value));
            }

            // mail
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, ((int)GM2.PhysicalMessages.EMail).ToString(), tEMail.Text.Replace('@', '*').PadRight(30, '\0')));

            // numbers
            string names = "";
            // The e-mail above is sent with '@' replaced by '*' and NUL-padded to 30 characters.
            // Each contact number goes out on its own slot. The names are concatenated as
            // 25-character NUL-padded fields into one Names message, e.g. four contacts make 100
            // characters, which DataUpdate's slot 2 case splits again.
            for (int i = 0; i < _GMx.Numbers.Count; i++)
            {
                KeyValPair<string, string> contact = _GMx.Numbers[i];

                transTele.Add(new ModControlTelegram(1, EModControlCommand.SetContact, i.ToString(), contact.Value));

                // finally append name for the grand setmsg 2 command
                names += contact.Key.PadRight(25, '\0');
            } // end foreach

            // my telenumber
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetContact, 4.ToString(), tMyNumber.Text));

            // names telegram
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetMsg, ((int)GM2.PhysicalMessages.Names).ToString(), names));

            // config each input at it's physical place
            foreach (var input in _GMx.GetInputs())
            {
                // Contact indices become a bitmask with index n setting bit n, e.g. contacts {0,
                // 2} give 5; DataUpdate decodes bits 0–4 of the same mask.
                int rawContacts = 0;
                foreach(uint num in input.Contacts)
                {
                    rawContacts |= 1 << (int)num;
                }

                // The fields follow the order DataUpdate reads for ConfigInput: position, mode,
                // edge, mask and message number.
                transTele.Add(new ModControlTelegram(1, EModControlCommand.ConfigInput, new string[] { input.PhysicalPos.ToString(),
                    ((int)input.Mode).ToString(), ((int)input.TriggerEdge).ToString(), rawContacts.ToString(), input.MsgNum.ToString() }));
            } // end foreach


            // gm2 dialup combination
            string flags = (cEMailSMS.Checked ? "1" : "0") + 
                (cTimeSync.Checked ? "1" : "0") + 
                (cAlternateText.Checked ? "1" : "0") + "\\0";
            // The flag string starts with three '0'/'1' characters for e-mail, time sync and
            // alternate text, the order DataUpdate reads back.
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SetPsw, new string[] { flags }));

            // outputs
            string[] outparams = new string[17];
            for (int i = 0; i < outparams.Length; i++)
                outparams[i] = "0"; // parameter that isn't used for now
            // [0] is the count 8, and each value sits at an even index after a "0" field. The
            // alert delays (CustomValue2) of inputs 0 and 1 go at 2 and 4, and the debounce delays
            // (CustomValue1) at 6 and 8. Then come the alert/debounce pairs for input 2 at 10/12
            // and for input 3 at 14/16. Slots for absent inputs keep "0".
            outparams[0] = "8";
            outparams[1] = "0";
            outparams[2] = _GMx.GetInput(0).CustomValue2.ToString();
            outparams[3] = "0";
            outparams[4] = _GMx.GetInput(1).CustomValue2.ToString();
            outparams[5] = "0";
            outparams[6] = _GMx.GetInput(0).CustomValue1.ToString();
            outparams[7] = "0";
            outparams[8] = _GMx.GetInput(1).CustomValue1.ToString();
            if (_GMx.GetInputs().Count >= 3)
            {
                outparams[9] = "0";
                outparams[10] = _GMx.GetInput(2).CustomValue2.ToString();
                outparams[11] = "0";
                outparams[12] = _GMx.GetInput(2).CustomValue1.ToString();
            }
            if (_GMx.GetInputs().Count >= 4)
            {
                outparams[13] = "0";
                outparams[14] = _GMx.GetInput(3).CustomValue2.ToString();
                outparams[15] = "0";
                outparams[16] = _GMx.GetInput(3).CustomValue1.ToString();
            }
            transTele.Add(new ModControlTelegram(1, EModControlCommand.ConfigOutputs, outparams));

            // sync counter values?
            if (cServiceSyncValues.Checked)
            {
                // Counter sync writes input counters 0–2 on channels 0–2 and input 3 on channel 7.
                int counterCount = _GMx.GetInputs().Count();
                if (counterCount >= 1)
                {
                    transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, "0", _GMx.GetInput(0).Count.ToString()));
                }
                if (counterCount >= 2)
                {
                    transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, "1", _GMx.GetInput(1).Count.ToString()));
                }
                if (counterCount >= 3)
                {
                    transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, "2", _GMx.GetInput(2).Count.ToString()));
                }
                if (counterCount >= 4)
                {
                    transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, "7", _GMx.GetInput(3).Count.ToString()));
                }
            }

            // sync device time?
            if (cSeviceSyncTime.Checked)
            {
                // Device time is set to the PC's current time and then read back, so DataUpdate
                // refreshes the time display.
                transTele.Add(new ModControlTelegram(1, EModControlCommand.SetUTC, UTC.GetUTC(DateTime.Now).ToString()));
                transTele.Add(new ModControlTelegram(1, EModControlCommand.GetUTC));
            }
            // pressure limits
            if (_GMx is GM4)
            {
                // The limit is sent as a positive count of thousandths, e.g. -0.25 in the control
                // becomes 250; the interval is sent unchanged.
                int presLimit = (int)Math.Abs(numPressureLimit.Value * 1000);
                transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, ((int)GM2.PhysicalCounterInputs.PressureLimit).ToString(), numPressureInterval.Value.ToString()));
                transTele.Add(new ModControlTelegram(1, EModControlCommand.InitCounter, ((int)GM2.PhysicalCounterInputs.PressureTriggerValue).ToString(), presLimit.ToString()));
            }
            // store settings in device flash
            transTele.Add(new ModControlTelegram(1, EModControlCommand.SaveSettings));
            

            OnDataRequest(transTele);
        }

        /// <summary>
        /// Public check for the interface caller. It fails while the error provider shows an error
        /// for the identification or the own number; otherwise it copies the three text fields into
        /// the model.
        /// </summary>
        public bool VerifyAndApply()
        {
            if (!VerifyAndApplyValues())
                return false;

            return true;
        }

        /// <summary>
        /// Raises CancelAllRequests with this control as sender and null event args.
        /// </summary>
        private void OnCancelAllRequests()
        {
            if (CancelAllRequests != null)
                CancelAllRequests(this, null);
        }

        /// <summary>
        /// Wraps one telegram in a list, so single requests travel the same event path as batches.
        /// </summary>
        private void OnDataRequest(Telegram telegram)
        {
            List<Telegram> telegrams = new List<Telegram>();
            telegrams.Add(telegram);
            OnDataRequest(telegrams);
        }

        private void OnDataRequest(List<Telegram> telegrams)
        {
            if (Request != null)
                Request(this, telegrams);
        }

            /// <summary> Time Refresh Click-Event </summary>
        private void bTimeRefresh_Click(object sender, EventArgs e)
        {
            // The reply is handled by DataUpdate's GetUTC case.
            OnDataRequest(new ModControlTelegram(1, EModControlCommand.GetUTC));
        }

        /// <summary> Time sync Click-Event </summary>
        private void bTimeSync_Click(object sender, EventArgs e)
        {
            // With PC-time sync on, the local box is overwritten with the current time. Otherwise
            // the typed text is parsed with the current culture, and an unparsable entry shows a
            // warning and sends nothing.
            if (cSyncPcTime.Checked)
            {
                tTimeLocal.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            }
            DateTime time;
            if (DateTime.TryParse(tTimeLocal.Text, out time))
            {
                long utc = UTC.GetUTC(time);
                List<Telegram> transTele = new List<Telegram>();
                // Set followed by Get, so the display shows the time the device accepted.
                transTele.Add(new ModControlTelegram(1, EModControlCommand.SetUTC, utc.ToString()));
                transTele.Add(new ModControlTelegram(1, EModControlCommand.GetUTC));

                OnDataRequest(transTele);
            }
            else
            {
                MessageBox.Show(Properties.Resources.Str_Der_eingegebene_Wert_ist_ungültig_, Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }

        /// <summary> GetCounterValue Click-Event </summary>
        private void bGetCounterValue_Click(object sender, EventArgs e)
        {
            // Input S4's counter is read from channel 7 rather than from its position number.
            if (_activeInput.PhysicalPos == (uint)Input.PhysicalInputs.S4)
            {
                OnDataRequest(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "7"));
            }
            else
            {
                OnDataRequest(new ModControlTelegram(1, EModControlCommand.GetCounterValue, _activeInput.PhysicalPos.ToString()));
            }
        }

        /// <summary> SetCounterValue Click-Event </summary>
        private void bSetCounterValue_Click(object sender, EventArgs e)
        {
            uint val;
            try
            {
                // Empty, negative, non-numeric or too-large text throws here. The error is
                // reported, and the text is selected for correction.
                val = Convert.ToUInt32(tCounterValue.Text);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.Str_Der_eingegebene_Wert_ist_ungültig_, Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                tCounterValue.SelectAll();
                return;
            }
            
            if (_activeInput.PhysicalPos == (uint)Input.PhysicalInputs.S4)
            {
                // For S4 the counter channel is its position plus 4; the other inputs use their
                // position directly.
                OnDataRequest(new ModControlTelegram(1, EModControlCommand.InitCounter, (_activeInput.PhysicalPos+4).ToString(), val.ToString()));
            }
            else
            {
                OnDataRequest(new ModControlTelegram(1, EModControlCommand.InitCounter, _activeInput.PhysicalPos.ToString(), val.ToString()));
            }
        }

        /// <summary> Contact Checkbox change event </summary>
        private void olvNumbers_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Keeps the selected input's contact list in step with the row check marks. The row
            // index is the contact index, and the Contains checks prevent duplicates.
            Input inp = _activeInput;
            if (e.Item.Checked)
            {
                // add to contacts
                if (!inp.Contacts.Contains((uint)e.Item.Index))
                    inp.Contacts.Add((uint)e.Item.Index);
            }
            else
            {
                // remove from contacts
                if (inp.Contacts.Contains((uint)e.Item.Index))
                    inp.Contacts.Remove((uint)e.Item.Index);
            }
        }

        /// <summary> Contact number check event </summary>
        private void olvNumbers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // prevent check if 4th external scountcontact is displayed
            if (e.Index == 4)
                e.NewValue = CheckState.Unchecked;
            
            // prevent check if logger mode is selected
            if (rModeLogger.Checked && e.Index != 0)
            {
                // In logger mode only row 0 may be checked, and checking another row is reverted
                // with a notice. Row 4, when present, is always forced unchecked above.
                if (e.NewValue == CheckState.Checked)
                {
                    MessageBox.Show(Properties.Resources.Str_Im_Logger_Modus_ist_diese_Funktion_nicht_verfügbar_,
                        Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.NewValue = CheckState.Unchecked;
                }
            }
        }

        /// <summary> CEll edit finishing of contacts </summary>
        private void olvNumbers_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.NewValue == null) // horrible hack, but somhow newValue is set to null instead of ""
                return;

            // Number edits: row 4 is read-only, spaces are stripped, and the text is cut to 20
            // characters. A number failing Common.IsValidTelNum cancels the edit with a notice.
            // Names are cut to 24 characters, which fits the 25-character field used when names
            // are packed for transfer.
            if (e.Column == olvColNumber)
            {
                if (e.ListViewItem.Index == 4)
                {
                    e.Cancel = true;
                    return;
                }
                e.NewValue = e.NewValue.ToString().Replace(" ", "");

                if (e.NewValue.ToString().Length > 20)
                {
                    e.NewValue = e.NewValue.ToString().Substring(0, 20);
                }

                // check number format
                if (!Common.IsValidTelNum(e.NewValue.ToString(), 1))
                {
                    MessageBox.Show(Properties.Resources.Str_Ungültiges_Format_, Properties.Resources.Str_Hinweis);
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (e.Column == olvColContactName)
                {
                    if (e.ListViewItem.Index == 4)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (e.NewValue.ToString().Length > 24)
                    {
                        e.NewValue = e.NewValue.ToString().Substring(0, 24);
                    }
                }
            } // end columns switch
        }

        /// <summary> CEll edit finishing of messages </summary>
        private void olvMessages_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.NewValue == null) // horrible hack, but somhow newValue is set to null instead of ""
                return;

            // Message text must be 1–140 characters; the 50- and 20-character protocol limits are
            // checked only at transfer.
            if (e.Column == olvColMessage)
            {
                if (e.NewValue.ToString().Length <= 0 || e.NewValue.ToString().Length > 140)
                {
                    MessageBox.Show(string.Format(
                        Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_,
                        1, 140), Properties.Resources.Str_Hinweis);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary> Message Checkbox check event </summary>
        private void olvMessages_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // prevent check if logger mode is selected
            if (rModeLogger.Checked)
            {
                // In logger mode no message may be checked, so a check is reverted with a notice.
                if (e.NewValue == CheckState.Checked)
                {
                    MessageBox.Show(Properties.Resources.Str_Im_Logger_Modus_ist_diese_Funktion_nicht_verfügbar_,
                        Properties.Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.NewValue = CheckState.Unchecked;
                }
                return;
            }

            // prevent uncheck manually (must deceid, not update)
            if(e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                // A checked row can't be unchecked by clicking, so a chosen message can only be
                // replaced, not cleared.
                e.NewValue = CheckState.Checked;
                return;
            }
            // RadioBox Characteristics
            olvMessages.ItemCheck -= olvMessages_ItemCheck;
            olvMessages.ItemChecked -= olvMessages_ItemChecked;
            foreach (ListViewItem item in olvMessages.Items)
            {
                item.Checked = false;
            }
            olvMessages.ItemCheck += olvMessages_ItemCheck;
            olvMessages.ItemChecked += olvMessages_ItemChecked;
        }

        /// <summary> Message Checkbox change event </summary>
        private void olvMessages_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                // Only a newly checked row changes MsgNum; unchecking leaves the previous number.
                _activeInput.MsgNum = e.Item.Index;
            }
        }

        /// <summary>
        /// Blocks when the error provider still holds a text for the identification or the own
        /// number, as set by GM2Config_Validating, and jumps to that field. Otherwise it copies the
        /// three text fields into the model; other settings reach the model through their own
        /// handlers.
        /// </summary>
        private bool VerifyAndApplyValues()
        {
            if (epFields.GetError(tIdentification) != "")
            {
                tabControl1.SelectedTab = tabMisc;
                tIdentification.Focus();
                return false;
            }
            if (epFields.GetError(tMyNumber) != "")
            {
                tabControl1.SelectedTab = tabMisc;
                tMyNumber.Focus();
                return false;
            }

            // apply window changes
            _GMx.Identification = tIdentification.Text;
            _GMx.MyNumber = tMyNumber.Text;
            _GMx.EMailAddress = tEMail.Text;

            return true;
        }

        /// <summary> Battery bar0 paint event </summary>
        private void lBatt1_Paint(object sender, PaintEventArgs e)
        {
            // As a percentage, battery 1 is drawn on 0–100 with the alarm mark at 25; in volts, on
            // a 1.6–3.9 V scale with the mark at 2.9 V.
            if (_Batt1Value <= 100)
            {
                DrawBatteryLabelGraph((Label)sender, e.Graphics, 0, 100, 25, _Batt1Value);
            }
            else
            {
                DrawBatteryLabelGraph((Label)sender, e.Graphics, 1.6, 3.9, 2.9, _Batt1Value/1000.0);
            }
        }

        /// <summary> Batterie bar1 paint event </summary>
        private void lBattBar2_Paint(object sender, PaintEventArgs e)
        {
            // Battery 2 in volts uses a 4–7.5 V scale with the alarm mark at 6 V.
            if (_Batt2Value <= 100)
            {
                DrawBatteryLabelGraph((Label) sender, e.Graphics, 0, 100, 25, _Batt2Value);
            }
            else
            {
                DrawBatteryLabelGraph((Label)sender, e.Graphics, 4, 7.5, 6, _Batt2Value/1000.0);
            }
        }

        /// <summary> Net quality bar paint event </summary>
        private void lNetQualityBar_Paint(object sender, PaintEventArgs e)
        {
            DrawSignalQualityLabelGraph((Label)sender, e.Graphics, _NetQuality);
        }

        /// <summary>
        /// Paints four coloured bands whose boundaries are fixed fractions of the width; multiplied
        /// by 31, these fractions give 9, 14 and 19, the quality values where the bands change. The
        /// black line sits at value/31 of the width, and out-of-range values draw at 0. E.g. value
        /// 20 on a 124-pixel label draws at x = 80.
        /// </summary>
        private void DrawSignalQualityLabelGraph(Label lab, Graphics graph, float value)
        {
            if (value < 0 || value > 31)
            {
                value = 0;
            }

            int sizex = lab.Width;
            int sizey = lab.Height;

            // draw colorful background
            float red = (sizex * 0.29032257f);
            float orange = (sizex * 0.45161290f);
            float yellow = (sizex * 0.61290324f);

            float xindicator = (value / 31) * sizex;

            Brush brush = new SolidBrush(Color.Red);
            graph.FillRectangle(brush, 0, 0, red, sizey);
            brush.Dispose();
            brush = new SolidBrush(Color.Orange);
            graph.FillRectangle(brush, red, 0, orange, sizey);
            brush.Dispose();
            brush = new SolidBrush(Color.Yellow);
            graph.FillRectangle(brush, orange, 0, yellow, sizey);
            brush.Dispose();
            brush = new SolidBrush(Color.Lime);
            graph.FillRectangle(brush, yellow, 0, sizex, sizey);
            brush.Dispose();

            // draw value indicator
            Pen pen = new Pen(Color.Black, 2.0f);
            graph.DrawLine(pen, xindicator, 0, xindicator, sizey);
            pen.Dispose();
        }

        /// <summary>
        /// Draws a red-to-lime gradient with a black line at the value and a red line at the alarm
        /// threshold, both mapped linearly from min..max onto the label width. E.g. 3.4 V on the
        /// 1.6–3.9 scale, 115 pixels wide, gives (3.4-1.6)/2.3*115 = 90. A line at or past the
        /// right edge is pulled back 2 pixels, and negative values draw nothing.
        /// </summary>
        private void DrawBatteryLabelGraph(Label lab, Graphics graph, double min, double max, double alarm, double value)
        {
            if (value < 0)
            {
                return;
            }

            int sizex = lab.Width;
            int sizey = lab.Height;

            // calc where to draw indicator
            double xindicator = (value - min) / (max - min) * sizex;
            double xalarm = (alarm - min) / (max - min) * sizex;
            if (xindicator >= sizex)
                xindicator -= 2;

            // draw colorful backgrounc
            Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                new Point(0, 0), new Point(sizex, sizey), Color.Red, Color.Lime);
            graph.FillRectangle(brush, 0, 0, sizex, sizey);
            brush.Dispose();
            
            // draw value indicator
            Pen pen = new Pen(Color.Black, 2.0f);
            graph.DrawLine(pen, (float) xindicator, 0, (float)xindicator, sizey);
            pen.Dispose();

            // and the alarm indicator
            pen = new Pen(Color.Red, 2.0f);
            graph.DrawLine(pen, (float)xalarm, 0, (float)xalarm, sizey);
            pen.Dispose();
        }

        /// <summary>
        /// Requests counter channels 3 and 4, whose replies update both battery readouts.
        /// </summary>
        private void bUpdateBatt_Click(object sender, EventArgs e)
        {
            List<Telegram> request = new List<Telegram>();
            request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "3"));
            request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, "4"));
            OnDataRequest(request);
        }

        /// <summary>
        /// Shared by the three mode buttons and acts only for the button becoming checked. Logger
        /// mode clears all message checks, and both logging modes clear every contact except row 0.
        /// The profile time and days are enabled for the logging modes and the alert delay for the
        /// alert modes. The chosen mode is then stored in _activeInput.
        /// </summary>
        private void rModeLogger_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if(rModeLogger.Checked)
                {
                    foreach (ListViewItem item in olvMessages.CheckedItems)
                    {
                        item.Checked = false; // removed forced checking of first msg
                    }
                }
                // if logging is set, allow alarm contact only
                if (rModeLogger.Checked || rModeAlertAndLogger.Checked)
                {
                    foreach (ListViewItem item in olvNumbers.CheckedItems)
                    {
                        if (item.Index != 0)
                            item.Checked = false;
                    }
                }

                // enable profile setting
                dtLastprofil.Enabled = rModeLogger.Checked || rModeAlertAndLogger.Checked;
                numSendProfileDays.Enabled = rModeLogger.Checked || rModeAlertAndLogger.Checked;

                // enable sms delay check
                numAlertDelay.Enabled = rModeAlert.Checked || rModeAlertAndLogger.Checked;

                if (rModeLogger.Checked)
                    _activeInput.Mode = Input.InputMode.Counter;
                else
                    if (rModeAlert.Checked)
                        _activeInput.Mode = Input.InputMode.Trigger;
                    else
                        _activeInput.Mode = Input.InputMode.Special;
            }
        }

        /// <summary>
        /// The delay controls write straight into the selected input: the alert delay is
        /// CustomValue2 and the debounce delay CustomValue1.
        /// </summary>
        private void numAlertDelay_ValueChanged(object sender, EventArgs e)
        {
            _activeInput.CustomValue2 = (int)numAlertDelay.Value;
        }

        /// <summary>
        /// Runs when the control validates, and AutoValidate blocks focus change while it fails.
        /// The identification must be 1–30 characters and the own number must pass
        /// Common.IsValidTelNum. Failures set the error provider text that VerifyAndApplyValues
        /// checks, and passing fields clear it.
        /// </summary>
        private void GM2Config_Validating(object sender, CancelEventArgs e)
        {
            // verify fields
            if (tIdentification.Text.Length <= 0 || tIdentification.Text.Length > MAX_IDENT)
            {
                epFields.SetError(tIdentification, string.Format(
                    Properties.Resources.Str_Eingabe_mit__0___1__Zeichen_Länge_erforderlich_,
                    1, MAX_IDENT));
                tabControl1.SelectedTab = tabMisc;
                tIdentification.Focus();
                e.Cancel = true;
            }
            else
            {
                epFields.SetError(tIdentification, "");
            }

            if (!Common.IsValidTelNum(tMyNumber.Text, 1))
            {
                epFields.SetError(tMyNumber, Properties.Resources.Str_Ungültiges_Format_);
                tabControl1.SelectedTab = tabMisc;
                tMyNumber.Focus();
                e.Cancel = true;
            }
            else
            {
                epFields.SetError(tMyNumber, "");
            }

        }

        private void numDebounceDelay_ValueChanged(object sender, EventArgs e)
        {
            _activeInput.CustomValue1 = (int)numDebounceDelay.Value;
        }

        /// <summary>
        /// Each edge button writes its edge straight into the selected input.
        /// </summary>
        private void rEdgeFalling_CheckedChanged(object sender, EventArgs e)
        {
            _activeInput.TriggerEdge = Input.InputTriggerEdge.Falling;
        }

        private void rEdgeBoth_CheckedChanged(object sender, EventArgs e)
        {
            _activeInput.TriggerEdge = Input.InputTriggerEdge.Both;
        }

        private void rEdgeRising_CheckedChanged(object sender, EventArgs e)
        {
            _activeInput.TriggerEdge = Input.InputTriggerEdge.Rising;
        }

        /// <summary>
        /// Device-wide flags go straight into the model; the e-mail box is enabled only while
        /// e-mail sending is on.
        /// </summary>
        private void cAlternateText_CheckedChanged(object sender, EventArgs e)
        {
            _GMx.UseAlternateText = cAlternateText.Checked;
        }

        private void cEMailSMS_CheckedChanged(object sender, EventArgs e)
        {
            tEMail.Enabled = cEMailSMS.Checked;
            _GMx.EMailActive = cEMailSMS.Checked;
        }

        private void cTimeSync_CheckedChanged(object sender, EventArgs e)
        {
            _GMx.TimeSyncActive = cTimeSync.Checked;
        }

        /// <summary>
        /// Stores the selected input's unit scale, limited by the control's 0–14 range.
        /// </summary>
        private void numSendProfileDays_ValueChanged(object sender, EventArgs e)
        {
            _activeInput.UnitScale = (int)numSendProfileDays.Value;
        }

        /// <summary>
        /// Shared by the four input buttons, and the event of the button being unchecked is
        /// ignored. Input 4 swaps the edge and debounce panels for the pressure panels at the same
        /// places. If the device has no input at the chosen position, the selection and controls
        /// stay on the previous input.
        /// </summary>
        private void rInput_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton) sender).Checked)
                return;

            uint selection = 0;
            if (sender == rInput1)
                selection = (uint) Input.PhysicalInputs.K1;
            else
                if (sender == rInput2)
                    selection = (uint) Input.PhysicalInputs.K2;
                else
                    if (sender == rInput3)
                        selection = (uint) Input.PhysicalInputs.S3;
                    else
                        if (sender == rInput4)
                            selection = (uint)Input.PhysicalInputs.S4;

            pPressureInterval.Visible = (sender == rInput4);
            pPressureLimit.Visible = pPressureInterval.Visible;
            pEdgeSelection.Visible = !pPressureInterval.Visible;
            pDebounceDelay.Visible = !pPressureInterval.Visible;

            // find input
            Input inp = _GMx.GetInput(selection);
            if (inp != null)
            {
                _activeInput = inp;
                UpdateInputUI(_activeInput);
            }
        }

        private void dtLastprofil_ValueChanged(object sender, EventArgs e)
        {
            _GMx.LogSMSTimeOfDay = dtLastprofil.Value;
        }

        /// <summary>
        /// The reply arrives on the NetQuality counter channel and updates both the number and the
        /// bar.
        /// </summary>
        private void bGetNetQuality_Click(object sender, EventArgs e)
        {
            List<Telegram> request = new List<Telegram>();
            request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, ((int) GM2.PhysicalCounterInputs.NetQuality).ToString()));
            OnDataRequest(request);
        }

        /// <summary>
        /// Both readings come back through DataUpdate's Pressure and Temperature cases.
        /// </summary>
        private void bUpdatePressure_Click(object sender, EventArgs e)
        {
            List<Telegram> request = new List<Telegram>();
            request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, ((int)GM2.PhysicalCounterInputs.Pressure).ToString()));
            request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, ((int)GM2.PhysicalCounterInputs.Temperature).ToString()));
            OnDataRequest(request);
        }

        /// <summary>
        /// Stores the control's negative value as a positive count of thousandths, e.g. -0.3
        /// becomes 300; ignored on devices other than GM4.
        /// </summary>
        private void numPressureLimit_ValueChanged(object sender, EventArgs e)
        {
            if (_GMx is GM4)
            {
                GM4 gm4 = _GMx as GM4;
                // pressure limit
                gm4.PressureLimit = (UInt16)Math.Abs(numPressureLimit.Value * 1000);
            }
        }

        private void numPressureInterval_ValueChanged(object sender, EventArgs e)
        {
            if (_GMx is GM4)
            {
                GM4 gm4 = _GMx as GM4;
                gm4.PressureCheckInterval = (UInt16)numPressureInterval.Value;
            }
        }

        /// <summary>
        /// The local time box can be typed into only while PC-time sync is off.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            tTimeLocal.Enabled = !cSyncPcTime.Checked;
        }

        /// <summary> Component designer generated code </summary>
        private System.ComponentModel.IContainer components;
        private TextBox tRevision;
        private Label label9;
        private TextBox tTimeDelta;
        private Button bTimeSync;
        private Button bTimeRefresh;
        private TextBox tTimeLocal;
        private TextBox tTimeMod;
        private Label label8;
        private Label label5;
        /// <summary>
        /// Four tabs: misc info, time, inputs and extended. VerifyAndApplyValues and the validator
        /// switch to tabMisc to show a field error.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabMisc;
        private TabPage tabInputs;
        private TextBox tIdentification;
        private Label label4;
        private Label label6;
        /// <summary>
        /// The list views show _GMx.Messages and _GMx.Numbers, and a row index equals the message
        /// number or the contact index.
        /// </summary>
        private ObjectListView olvMessages;
        private OLVColumn olvColMessage;
        private ObjectListView olvNumbers;
        private OLVColumn olvColNumber;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private Button bGetCounterValue;
        private Button bSetCounterValue;
        private GroupBox groupBox4;
        private TextBox tCounterValue;
        /// <summary>
        /// Holds the field error texts that VerifyAndApplyValues reads.
        /// </summary>
        private ErrorProvider epFields;
        private GroupBox groupBox5;
        private Label label12;
        private Label label11;
        private Label lBattBar2;
        private Label lBattBar1;
        private RadioButton rEdgeFalling;
        private RadioButton rEdgeRising;
        private RadioButton rModeLogger;
        private RadioButton rModeAlert;
        private Panel pEdgeSelection;
        private RadioButton rEdgeBoth;
        private Label label7;
        private Label label18;
        private Label label17;
        /// <summary>
        /// Alert delay range is 1–60000 and debounce range 20–1000, as set in InitializeComponent.
        /// </summary>
        private NumericUpDown numAlertDelay;
        private Label lAlarmDelayUnit;
        private Label label1;
        private NumericUpDown numDebounceDelay;
        private Label label2;
        private DateTimePicker dtLastprofil;
        private Label label13;

        /// <summary> Clean up any resources being used </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the error provider, which InitializeComponent
            // created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// The name column binds to each contact's Key, and olvColNumber binds to its Value.
        /// </summary>
        private OLVColumn olvColContactName;
        private CheckBox cAlternateText;
        private TextBox tEMail;
        private CheckBox cEMailSMS;
        private TabPage tabTime;
        private TabPage tabExtended;
        private Label label10;
        private Label label15;
        private PictureBox pictureBox2;
        private Label label14;
        private PictureBox pictureBox1;
        private Button bGetBattery;
        private GroupBox groupBox1;
        private Label label16;
        private RadioButton rModeAlertAndLogger;
        private Label label23;
        private NumericUpDown numSendProfileDays;
        private Label label21;
        private Label lBatt2;
        private Label lBatt1;
        private RadioButton rInput1;
        private RadioButton rInput3;
        private RadioButton rInput2;
        private Label label24;
        private Panel panel1;
        private TextBox tSerialNumber;
        private Label lSerialNumber;
        private GroupBox groupBox2;
        /// <summary>
        /// Service options: compatibility mode limits reads to two inputs and skips the GM3/GM4
        /// version gates, and the two sync boxes add counter and clock writes to a transfer.
        /// </summary>
        private CheckBox cServiceCompatibilityMode;
        private CheckBox cServiceSyncValues;
        private CheckBox cSeviceSyncTime;
        private RadioButton rInput4;
        private Label label29;
        private Label label27;
        /// <summary>
        /// numPressureLimit ranges from -1 to 0 in steps of 0.1 with two decimals;
        /// numPressureInterval ranges 0–65535 with a default of 60.
        /// </summary>
        private NumericUpDown numPressureLimit;
        private Label label19;
        private NumericUpDown numPressureInterval;
        private Label label25;
        private Panel pPressureInterval;
        private Panel pAlarmDelay;
        private Panel pDebounceDelay;
        private Panel pPressureLimit;
        private Panel pLoggerMode;
        private GroupBox gSignalQuality;
        private Button bGetNetQuality;
        private Label label28;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Label lNetQualityBar;
        private Label label31;
        private Label label30;
        private Label label26;
        private Label label3;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private GroupBox gPressure;
        private Label lTemperature;
        private Label lPressure;
        private Label label33;
        private Label label32;
        private Button bUpdatePressure;
        private TextBox tMyNumber;
        private Label lMyNumber;
        private CheckBox cTimeSync;
        private Panel pTimeSync;
        private Label label35;
        private Label lRSSI;
        private Label label34;
        private CheckBox cSyncPcTime;
        private GroupBox groupBox6;
        private GroupBox groupBox3;

        #endregion

        /// <summary>
        /// Builds the control tree, applies the localized layout from resources and wires the event
        /// handlers. Initial values set here, such as the checked first input, PC-time sync and the
        /// numeric defaults, are assigned before their handlers are attached, so they don't touch
        /// the model.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GM2Config));
            this.tRevision = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tTimeDelta = new System.Windows.Forms.TextBox();
            this.bTimeSync = new System.Windows.Forms.Button();
            this.bTimeRefresh = new System.Windows.Forms.Button();
            this.tTimeLocal = new System.Windows.Forms.TextBox();
            this.tTimeMod = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.gPressure = new System.Windows.Forms.GroupBox();
            this.bUpdatePressure = new System.Windows.Forms.Button();
            this.lTemperature = new System.Windows.Forms.Label();
            this.lPressure = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.gSignalQuality = new System.Windows.Forms.GroupBox();
            this.lRSSI = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.bGetNetQuality = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lNetQualityBar = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lBatt2 = new System.Windows.Forms.Label();
            this.lBatt1 = new System.Windows.Forms.Label();
            this.bGetBattery = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lBattBar2 = new System.Windows.Forms.Label();
            this.lBattBar1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tMyNumber = new System.Windows.Forms.TextBox();
            this.lMyNumber = new System.Windows.Forms.Label();
            this.tSerialNumber = new System.Windows.Forms.TextBox();
            this.lSerialNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tIdentification = new System.Windows.Forms.TextBox();
            this.tabTime = new System.Windows.Forms.TabPage();
            this.cSyncPcTime = new System.Windows.Forms.CheckBox();
            this.pTimeSync = new System.Windows.Forms.Panel();
            this.cTimeSync = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabInputs = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pLoggerMode = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.rModeLogger = new System.Windows.Forms.RadioButton();
            this.rModeAlert = new System.Windows.Forms.RadioButton();
            this.rModeAlertAndLogger = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pPressureLimit = new System.Windows.Forms.Panel();
            this.numPressureLimit = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.pEdgeSelection = new System.Windows.Forms.Panel();
            this.rEdgeBoth = new System.Windows.Forms.RadioButton();
            this.rEdgeRising = new System.Windows.Forms.RadioButton();
            this.rEdgeFalling = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.dtLastprofil = new System.Windows.Forms.DateTimePicker();
            this.pPressureInterval = new System.Windows.Forms.Panel();
            this.numPressureInterval = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pAlarmDelay = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.numAlertDelay = new System.Windows.Forms.NumericUpDown();
            this.lAlarmDelayUnit = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pDebounceDelay = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numDebounceDelay = new System.Windows.Forms.NumericUpDown();
            this.numSendProfileDays = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rInput4 = new System.Windows.Forms.RadioButton();
            this.rInput1 = new System.Windows.Forms.RadioButton();
            this.rInput3 = new System.Windows.Forms.RadioButton();
            this.rInput2 = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.bSetCounterValue = new System.Windows.Forms.Button();
            this.bGetCounterValue = new System.Windows.Forms.Button();
            this.tCounterValue = new System.Windows.Forms.TextBox();
            this.tabExtended = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cServiceCompatibilityMode = new System.Windows.Forms.CheckBox();
            this.cServiceSyncValues = new System.Windows.Forms.CheckBox();
            this.cSeviceSyncTime = new System.Windows.Forms.CheckBox();
            this.tEMail = new System.Windows.Forms.TextBox();
            this.cAlternateText = new System.Windows.Forms.CheckBox();
            this.cEMailSMS = new System.Windows.Forms.CheckBox();
            this.epFields = new System.Windows.Forms.ErrorProvider(this.components);
            this.olvNumbers = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColContactName = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvMessages = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColMessage = new BrightIdeasSoftware.OLVColumn();
            this.tabControl1.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.gPressure.SuspendLayout();
            this.gSignalQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabTime.SuspendLayout();
            this.pTimeSync.SuspendLayout();
            this.tabInputs.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pLoggerMode.SuspendLayout();
            this.pPressureLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimit)).BeginInit();
            this.pEdgeSelection.SuspendLayout();
            this.pPressureInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureInterval)).BeginInit();
            this.pAlarmDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlertDelay)).BeginInit();
            this.pDebounceDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebounceDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSendProfileDays)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabExtended.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // tRevision
            // 
            resources.ApplyResources(this.tRevision, "tRevision");
            this.tRevision.Name = "tRevision";
            this.tRevision.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tTimeDelta
            // 
            resources.ApplyResources(this.tTimeDelta, "tTimeDelta");
            this.tTimeDelta.Name = "tTimeDelta";
            this.tTimeDelta.ReadOnly = true;
            // 
            // bTimeSync
            // 
            resources.ApplyResources(this.bTimeSync, "bTimeSync");
            this.bTimeSync.Name = "bTimeSync";
            this.bTimeSync.UseVisualStyleBackColor = true;
            this.bTimeSync.Click += new System.EventHandler(this.bTimeSync_Click);
            // 
            // bTimeRefresh
            // 
            resources.ApplyResources(this.bTimeRefresh, "bTimeRefresh");
            this.bTimeRefresh.Name = "bTimeRefresh";
            this.bTimeRefresh.UseVisualStyleBackColor = true;
            this.bTimeRefresh.Click += new System.EventHandler(this.bTimeRefresh_Click);
            // 
            // tTimeLocal
            // 
            resources.ApplyResources(this.tTimeLocal, "tTimeLocal");
            this.tTimeLocal.Name = "tTimeLocal";
            // 
            // tTimeMod
            // 
            resources.ApplyResources(this.tTimeMod, "tTimeMod");
            this.tTimeMod.Name = "tTimeMod";
            this.tTimeMod.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMisc);
            this.tabControl1.Controls.Add(this.tabTime);
            this.tabControl1.Controls.Add(this.tabInputs);
            this.tabControl1.Controls.Add(this.tabExtended);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabMisc
            // 
            this.tabMisc.Controls.Add(this.gPressure);
            this.tabMisc.Controls.Add(this.gSignalQuality);
            this.tabMisc.Controls.Add(this.groupBox5);
            this.tabMisc.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabMisc, "tabMisc");
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.UseVisualStyleBackColor = true;
            // 
            // gPressure
            // 
            this.gPressure.Controls.Add(this.bUpdatePressure);
            this.gPressure.Controls.Add(this.lTemperature);
            this.gPressure.Controls.Add(this.lPressure);
            this.gPressure.Controls.Add(this.label33);
            this.gPressure.Controls.Add(this.label32);
            resources.ApplyResources(this.gPressure, "gPressure");
            this.gPressure.Name = "gPressure";
            this.gPressure.TabStop = false;
            // 
            // bUpdatePressure
            // 
            resources.ApplyResources(this.bUpdatePressure, "bUpdatePressure");
            this.bUpdatePressure.Name = "bUpdatePressure";
            this.bUpdatePressure.UseVisualStyleBackColor = true;
            this.bUpdatePressure.Click += new System.EventHandler(this.bUpdatePressure_Click);
            // 
            // lTemperature
            // 
            resources.ApplyResources(this.lTemperature, "lTemperature");
            this.lTemperature.Name = "lTemperature";
            // 
            // lPressure
            // 
            resources.ApplyResources(this.lPressure, "lPressure");
            this.lPressure.Name = "lPressure";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // gSignalQuality
            // 
            resources.ApplyResources(this.gSignalQuality, "gSignalQuality");
            this.gSignalQuality.Controls.Add(this.lRSSI);
            this.gSignalQuality.Controls.Add(this.label34);
            this.gSignalQuality.Controls.Add(this.label31);
            this.gSignalQuality.Controls.Add(this.label30);
            this.gSignalQuality.Controls.Add(this.label26);
            this.gSignalQuality.Controls.Add(this.label3);
            this.gSignalQuality.Controls.Add(this.pictureBox7);
            this.gSignalQuality.Controls.Add(this.pictureBox6);
            this.gSignalQuality.Controls.Add(this.pictureBox5);
            this.gSignalQuality.Controls.Add(this.bGetNetQuality);
            this.gSignalQuality.Controls.Add(this.label28);
            this.gSignalQuality.Controls.Add(this.pictureBox3);
            this.gSignalQuality.Controls.Add(this.pictureBox4);
            this.gSignalQuality.Controls.Add(this.lNetQualityBar);
            this.gSignalQuality.Name = "gSignalQuality";
            this.gSignalQuality.TabStop = false;
            // 
            // lRSSI
            // 
            resources.ApplyResources(this.lRSSI, "lRSSI");
            this.lRSSI.Name = "lRSSI";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Lime;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Yellow;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Orange;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // bGetNetQuality
            // 
            resources.ApplyResources(this.bGetNetQuality, "bGetNetQuality");
            this.bGetNetQuality.Name = "bGetNetQuality";
            this.bGetNetQuality.UseVisualStyleBackColor = true;
            this.bGetNetQuality.Click += new System.EventHandler(this.bGetNetQuality_Click);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Black;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Red;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // lNetQualityBar
            // 
            resources.ApplyResources(this.lNetQualityBar, "lNetQualityBar");
            this.lNetQualityBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lNetQualityBar.Name = "lNetQualityBar";
            this.lNetQualityBar.Paint += new System.Windows.Forms.PaintEventHandler(this.lNetQualityBar_Paint);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.lBatt2);
            this.groupBox5.Controls.Add(this.lBatt1);
            this.groupBox5.Controls.Add(this.bGetBattery);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Controls.Add(this.lBattBar2);
            this.groupBox5.Controls.Add(this.lBattBar1);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // lBatt2
            // 
            resources.ApplyResources(this.lBatt2, "lBatt2");
            this.lBatt2.Name = "lBatt2";
            // 
            // lBatt1
            // 
            resources.ApplyResources(this.lBatt1, "lBatt1");
            this.lBatt1.Name = "lBatt1";
            // 
            // bGetBattery
            // 
            resources.ApplyResources(this.bGetBattery, "bGetBattery");
            this.bGetBattery.Name = "bGetBattery";
            this.bGetBattery.UseVisualStyleBackColor = true;
            this.bGetBattery.Click += new System.EventHandler(this.bUpdateBatt_Click);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Red;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lBattBar2
            // 
            resources.ApplyResources(this.lBattBar2, "lBattBar2");
            this.lBattBar2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lBattBar2.Name = "lBattBar2";
            this.lBattBar2.Paint += new System.Windows.Forms.PaintEventHandler(this.lBattBar2_Paint);
            // 
            // lBattBar1
            // 
            resources.ApplyResources(this.lBattBar1, "lBattBar1");
            this.lBattBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lBattBar1.Name = "lBattBar1";
            this.lBattBar1.Paint += new System.Windows.Forms.PaintEventHandler(this.lBatt1_Paint);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tMyNumber);
            this.groupBox4.Controls.Add(this.lMyNumber);
            this.groupBox4.Controls.Add(this.tSerialNumber);
            this.groupBox4.Controls.Add(this.lSerialNumber);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tRevision);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.tIdentification);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tMyNumber
            // 
            resources.ApplyResources(this.tMyNumber, "tMyNumber");
            this.tMyNumber.Name = "tMyNumber";
            // 
            // lMyNumber
            // 
            resources.ApplyResources(this.lMyNumber, "lMyNumber");
            this.lMyNumber.Name = "lMyNumber";
            // 
            // tSerialNumber
            // 
            resources.ApplyResources(this.tSerialNumber, "tSerialNumber");
            this.tSerialNumber.Name = "tSerialNumber";
            this.tSerialNumber.ReadOnly = true;
            // 
            // lSerialNumber
            // 
            resources.ApplyResources(this.lSerialNumber, "lSerialNumber");
            this.lSerialNumber.Name = "lSerialNumber";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tIdentification
            // 
            resources.ApplyResources(this.tIdentification, "tIdentification");
            this.tIdentification.Name = "tIdentification";
            // 
            // tabTime
            // 
            this.tabTime.Controls.Add(this.cSyncPcTime);
            this.tabTime.Controls.Add(this.pTimeSync);
            this.tabTime.Controls.Add(this.label5);
            this.tabTime.Controls.Add(this.tTimeLocal);
            this.tabTime.Controls.Add(this.tTimeMod);
            this.tabTime.Controls.Add(this.tTimeDelta);
            this.tabTime.Controls.Add(this.bTimeRefresh);
            this.tabTime.Controls.Add(this.label9);
            this.tabTime.Controls.Add(this.label8);
            this.tabTime.Controls.Add(this.bTimeSync);
            resources.ApplyResources(this.tabTime, "tabTime");
            this.tabTime.Name = "tabTime";
            this.tabTime.UseVisualStyleBackColor = true;
            // 
            // cSyncPcTime
            // 
            resources.ApplyResources(this.cSyncPcTime, "cSyncPcTime");
            this.cSyncPcTime.Checked = true;
            this.cSyncPcTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cSyncPcTime.Name = "cSyncPcTime";
            this.cSyncPcTime.UseVisualStyleBackColor = true;
            this.cSyncPcTime.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // pTimeSync
            // 
            this.pTimeSync.Controls.Add(this.cTimeSync);
            this.pTimeSync.Controls.Add(this.label35);
            resources.ApplyResources(this.pTimeSync, "pTimeSync");
            this.pTimeSync.Name = "pTimeSync";
            // 
            // cTimeSync
            // 
            resources.ApplyResources(this.cTimeSync, "cTimeSync");
            this.cTimeSync.Name = "cTimeSync";
            this.cTimeSync.UseVisualStyleBackColor = true;
            this.cTimeSync.CheckedChanged += new System.EventHandler(this.cTimeSync_CheckedChanged);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // tabInputs
            // 
            this.tabInputs.Controls.Add(this.groupBox6);
            this.tabInputs.Controls.Add(this.groupBox3);
            this.tabInputs.Controls.Add(this.panel1);
            this.tabInputs.Controls.Add(this.label24);
            this.tabInputs.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabInputs, "tabInputs");
            this.tabInputs.Name = "tabInputs";
            this.tabInputs.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pLoggerMode);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.pPressureLimit);
            this.groupBox6.Controls.Add(this.pEdgeSelection);
            this.groupBox6.Controls.Add(this.dtLastprofil);
            this.groupBox6.Controls.Add(this.pPressureInterval);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.pAlarmDelay);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.pDebounceDelay);
            this.groupBox6.Controls.Add(this.numSendProfileDays);
            this.groupBox6.Controls.Add(this.label23);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // pLoggerMode
            // 
            this.pLoggerMode.Controls.Add(this.label18);
            this.pLoggerMode.Controls.Add(this.rModeLogger);
            this.pLoggerMode.Controls.Add(this.rModeAlert);
            this.pLoggerMode.Controls.Add(this.rModeAlertAndLogger);
            resources.ApplyResources(this.pLoggerMode, "pLoggerMode");
            this.pLoggerMode.Name = "pLoggerMode";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // rModeLogger
            // 
            resources.ApplyResources(this.rModeLogger, "rModeLogger");
            this.rModeLogger.Name = "rModeLogger";
            this.rModeLogger.UseVisualStyleBackColor = true;
            this.rModeLogger.CheckedChanged += new System.EventHandler(this.rModeLogger_CheckedChanged);
            // 
            // rModeAlert
            // 
            resources.ApplyResources(this.rModeAlert, "rModeAlert");
            this.rModeAlert.Name = "rModeAlert";
            this.rModeAlert.UseVisualStyleBackColor = true;
            this.rModeAlert.CheckedChanged += new System.EventHandler(this.rModeLogger_CheckedChanged);
            // 
            // rModeAlertAndLogger
            // 
            resources.ApplyResources(this.rModeAlertAndLogger, "rModeAlertAndLogger");
            this.rModeAlertAndLogger.Name = "rModeAlertAndLogger";
            this.rModeAlertAndLogger.UseVisualStyleBackColor = true;
            this.rModeAlertAndLogger.CheckedChanged += new System.EventHandler(this.rModeLogger_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pPressureLimit
            // 
            this.pPressureLimit.Controls.Add(this.numPressureLimit);
            this.pPressureLimit.Controls.Add(this.label19);
            this.pPressureLimit.Controls.Add(this.label27);
            resources.ApplyResources(this.pPressureLimit, "pPressureLimit");
            this.pPressureLimit.Name = "pPressureLimit";
            // 
            // numPressureLimit
            // 
            this.numPressureLimit.DecimalPlaces = 2;
            this.numPressureLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numPressureLimit, "numPressureLimit");
            this.numPressureLimit.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPressureLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numPressureLimit.Name = "numPressureLimit";
            this.numPressureLimit.ValueChanged += new System.EventHandler(this.numPressureLimit_ValueChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // pEdgeSelection
            // 
            this.pEdgeSelection.Controls.Add(this.rEdgeBoth);
            this.pEdgeSelection.Controls.Add(this.rEdgeRising);
            this.pEdgeSelection.Controls.Add(this.rEdgeFalling);
            this.pEdgeSelection.Controls.Add(this.label7);
            resources.ApplyResources(this.pEdgeSelection, "pEdgeSelection");
            this.pEdgeSelection.Name = "pEdgeSelection";
            // 
            // rEdgeBoth
            // 
            resources.ApplyResources(this.rEdgeBoth, "rEdgeBoth");
            this.rEdgeBoth.Name = "rEdgeBoth";
            this.rEdgeBoth.TabStop = true;
            this.rEdgeBoth.UseVisualStyleBackColor = true;
            this.rEdgeBoth.CheckedChanged += new System.EventHandler(this.rEdgeBoth_CheckedChanged);
            // 
            // rEdgeRising
            // 
            resources.ApplyResources(this.rEdgeRising, "rEdgeRising");
            this.rEdgeRising.Name = "rEdgeRising";
            this.rEdgeRising.TabStop = true;
            this.rEdgeRising.UseVisualStyleBackColor = true;
            this.rEdgeRising.CheckedChanged += new System.EventHandler(this.rEdgeRising_CheckedChanged);
            // 
            // rEdgeFalling
            // 
            resources.ApplyResources(this.rEdgeFalling, "rEdgeFalling");
            this.rEdgeFalling.Name = "rEdgeFalling";
            this.rEdgeFalling.TabStop = true;
            this.rEdgeFalling.UseVisualStyleBackColor = true;
            this.rEdgeFalling.CheckedChanged += new System.EventHandler(this.rEdgeFalling_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dtLastprofil
            // 
            resources.ApplyResources(this.dtLastprofil, "dtLastprofil");
            this.dtLastprofil.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLastprofil.Name = "dtLastprofil";
            this.dtLastprofil.ShowUpDown = true;
            this.dtLastprofil.ValueChanged += new System.EventHandler(this.dtLastprofil_ValueChanged);
            // 
            // pPressureInterval
            // 
            this.pPressureInterval.Controls.Add(this.numPressureInterval);
            this.pPressureInterval.Controls.Add(this.label25);
            this.pPressureInterval.Controls.Add(this.label29);
            resources.ApplyResources(this.pPressureInterval, "pPressureInterval");
            this.pPressureInterval.Name = "pPressureInterval";
            // 
            // numPressureInterval
            // 
            resources.ApplyResources(this.numPressureInterval, "numPressureInterval");
            this.numPressureInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPressureInterval.Name = "numPressureInterval";
            this.numPressureInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numPressureInterval.ValueChanged += new System.EventHandler(this.numPressureInterval_ValueChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pAlarmDelay
            // 
            this.pAlarmDelay.Controls.Add(this.label17);
            this.pAlarmDelay.Controls.Add(this.numAlertDelay);
            this.pAlarmDelay.Controls.Add(this.lAlarmDelayUnit);
            resources.ApplyResources(this.pAlarmDelay, "pAlarmDelay");
            this.pAlarmDelay.Name = "pAlarmDelay";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // numAlertDelay
            // 
            resources.ApplyResources(this.numAlertDelay, "numAlertDelay");
            this.numAlertDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numAlertDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAlertDelay.Name = "numAlertDelay";
            this.numAlertDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAlertDelay.ValueChanged += new System.EventHandler(this.numAlertDelay_ValueChanged);
            // 
            // lAlarmDelayUnit
            // 
            resources.ApplyResources(this.lAlarmDelayUnit, "lAlarmDelayUnit");
            this.lAlarmDelayUnit.Name = "lAlarmDelayUnit";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // pDebounceDelay
            // 
            this.pDebounceDelay.Controls.Add(this.label2);
            this.pDebounceDelay.Controls.Add(this.label1);
            this.pDebounceDelay.Controls.Add(this.numDebounceDelay);
            resources.ApplyResources(this.pDebounceDelay, "pDebounceDelay");
            this.pDebounceDelay.Name = "pDebounceDelay";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numDebounceDelay
            // 
            resources.ApplyResources(this.numDebounceDelay, "numDebounceDelay");
            this.numDebounceDelay.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDebounceDelay.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numDebounceDelay.Name = "numDebounceDelay";
            this.numDebounceDelay.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numDebounceDelay.ValueChanged += new System.EventHandler(this.numDebounceDelay_ValueChanged);
            // 
            // numSendProfileDays
            // 
            resources.ApplyResources(this.numSendProfileDays, "numSendProfileDays");
            this.numSendProfileDays.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numSendProfileDays.Name = "numSendProfileDays";
            this.numSendProfileDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSendProfileDays.ValueChanged += new System.EventHandler(this.numSendProfileDays_ValueChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.olvNumbers);
            this.groupBox3.Controls.Add(this.olvMessages);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rInput4);
            this.panel1.Controls.Add(this.rInput1);
            this.panel1.Controls.Add(this.rInput3);
            this.panel1.Controls.Add(this.rInput2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rInput4
            // 
            resources.ApplyResources(this.rInput4, "rInput4");
            this.rInput4.Name = "rInput4";
            this.rInput4.UseVisualStyleBackColor = true;
            this.rInput4.CheckedChanged += new System.EventHandler(this.rInput_CheckedChanged);
            // 
            // rInput1
            // 
            resources.ApplyResources(this.rInput1, "rInput1");
            this.rInput1.Checked = true;
            this.rInput1.Name = "rInput1";
            this.rInput1.TabStop = true;
            this.rInput1.UseVisualStyleBackColor = true;
            this.rInput1.CheckedChanged += new System.EventHandler(this.rInput_CheckedChanged);
            // 
            // rInput3
            // 
            resources.ApplyResources(this.rInput3, "rInput3");
            this.rInput3.Name = "rInput3";
            this.rInput3.UseVisualStyleBackColor = true;
            this.rInput3.CheckedChanged += new System.EventHandler(this.rInput_CheckedChanged);
            // 
            // rInput2
            // 
            resources.ApplyResources(this.rInput2, "rInput2");
            this.rInput2.Name = "rInput2";
            this.rInput2.UseVisualStyleBackColor = true;
            this.rInput2.CheckedChanged += new System.EventHandler(this.rInput_CheckedChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.bSetCounterValue);
            this.groupBox1.Controls.Add(this.bGetCounterValue);
            this.groupBox1.Controls.Add(this.tCounterValue);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // bSetCounterValue
            // 
            resources.ApplyResources(this.bSetCounterValue, "bSetCounterValue");
            this.bSetCounterValue.Name = "bSetCounterValue";
            this.bSetCounterValue.UseVisualStyleBackColor = true;
            this.bSetCounterValue.Click += new System.EventHandler(this.bSetCounterValue_Click);
            // 
            // bGetCounterValue
            // 
            resources.ApplyResources(this.bGetCounterValue, "bGetCounterValue");
            this.bGetCounterValue.Name = "bGetCounterValue";
            this.bGetCounterValue.UseVisualStyleBackColor = true;
            this.bGetCounterValue.Click += new System.EventHandler(this.bGetCounterValue_Click);
            // 
            // tCounterValue
            // 
            resources.ApplyResources(this.tCounterValue, "tCounterValue");
            this.tCounterValue.Name = "tCounterValue";
            // 
            // tabExtended
            // 
            this.tabExtended.Controls.Add(this.groupBox2);
            this.tabExtended.Controls.Add(this.tEMail);
            this.tabExtended.Controls.Add(this.cAlternateText);
            this.tabExtended.Controls.Add(this.cEMailSMS);
            resources.ApplyResources(this.tabExtended, "tabExtended");
            this.tabExtended.Name = "tabExtended";
            this.tabExtended.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cServiceCompatibilityMode);
            this.groupBox2.Controls.Add(this.cServiceSyncValues);
            this.groupBox2.Controls.Add(this.cSeviceSyncTime);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cServiceCompatibilityMode
            // 
            resources.ApplyResources(this.cServiceCompatibilityMode, "cServiceCompatibilityMode");
            this.cServiceCompatibilityMode.Name = "cServiceCompatibilityMode";
            this.cServiceCompatibilityMode.UseVisualStyleBackColor = true;
            // 
            // cServiceSyncValues
            // 
            resources.ApplyResources(this.cServiceSyncValues, "cServiceSyncValues");
            this.cServiceSyncValues.Name = "cServiceSyncValues";
            this.cServiceSyncValues.UseVisualStyleBackColor = true;
            // 
            // cSeviceSyncTime
            // 
            resources.ApplyResources(this.cSeviceSyncTime, "cSeviceSyncTime");
            this.cSeviceSyncTime.Name = "cSeviceSyncTime";
            this.cSeviceSyncTime.UseVisualStyleBackColor = true;
            // 
            // tEMail
            // 
            resources.ApplyResources(this.tEMail, "tEMail");
            this.tEMail.Name = "tEMail";
            // 
            // cAlternateText
            // 
            resources.ApplyResources(this.cAlternateText, "cAlternateText");
            this.cAlternateText.Name = "cAlternateText";
            this.cAlternateText.UseVisualStyleBackColor = true;
            this.cAlternateText.CheckedChanged += new System.EventHandler(this.cAlternateText_CheckedChanged);
            // 
            // cEMailSMS
            // 
            resources.ApplyResources(this.cEMailSMS, "cEMailSMS");
            this.cEMailSMS.Name = "cEMailSMS";
            this.cEMailSMS.UseVisualStyleBackColor = true;
            this.cEMailSMS.CheckedChanged += new System.EventHandler(this.cEMailSMS_CheckedChanged);
            // 
            // epFields
            // 
            this.epFields.ContainerControl = this;
            // 
            // olvNumbers
            // 
            this.olvNumbers.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.olvNumbers, "olvNumbers");
            this.olvNumbers.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvNumbers.CheckBoxes = true;
            this.olvNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn2,
            this.olvColContactName,
            this.olvColNumber});
            this.olvNumbers.FullRowSelect = true;
            this.olvNumbers.GridLines = true;
            this.olvNumbers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvNumbers.MultiSelect = false;
            this.olvNumbers.Name = "olvNumbers";
            this.olvNumbers.Scrollable = false;
            this.olvNumbers.ShowGroups = false;
            this.olvNumbers.UseCompatibleStateImageBehavior = false;
            this.olvNumbers.View = System.Windows.Forms.View.Details;
            this.olvNumbers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvNumbers_ItemChecked);
            this.olvNumbers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.olvNumbers_ItemCheck);
            this.olvNumbers.CellEditFinishing += new BrightIdeasSoftware.ObjectListView.CellEditEventHandler(this.olvNumbers_CellEditFinishing);
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = null;
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.MaximumWidth = 25;
            this.olvColumn2.MinimumWidth = 25;
            resources.ApplyResources(this.olvColumn2, "olvColumn2");
            // 
            // olvColContactName
            // 
            this.olvColContactName.AspectName = "Key";
            resources.ApplyResources(this.olvColContactName, "olvColContactName");
            // 
            // olvColNumber
            // 
            this.olvColNumber.AspectName = "Value";
            resources.ApplyResources(this.olvColNumber, "olvColNumber");
            // 
            // olvMessages
            // 
            this.olvMessages.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.olvMessages, "olvMessages");
            this.olvMessages.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvMessages.CheckBoxes = true;
            this.olvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColMessage});
            this.olvMessages.FullRowSelect = true;
            this.olvMessages.GridLines = true;
            this.olvMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvMessages.MultiSelect = false;
            this.olvMessages.Name = "olvMessages";
            this.olvMessages.Scrollable = false;
            this.olvMessages.ShowGroups = false;
            this.olvMessages.UseCompatibleStateImageBehavior = false;
            this.olvMessages.View = System.Windows.Forms.View.Details;
            this.olvMessages.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvMessages_ItemChecked);
            this.olvMessages.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.olvMessages_ItemCheck);
            this.olvMessages.CellEditFinishing += new BrightIdeasSoftware.ObjectListView.CellEditEventHandler(this.olvMessages_CellEditFinishing);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = null;
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.MaximumWidth = 25;
            this.olvColumn1.MinimumWidth = 25;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            // 
            // olvColMessage
            // 
            this.olvColMessage.AspectName = "Value";
            resources.ApplyResources(this.olvColMessage, "olvColMessage");
            // 
            // GM2Config
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(433, 487);
            this.Name = "GM2Config";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.GM2Config_Validating);
            this.tabControl1.ResumeLayout(false);
            this.tabMisc.ResumeLayout(false);
            this.gPressure.ResumeLayout(false);
            this.gPressure.PerformLayout();
            this.gSignalQuality.ResumeLayout(false);
            this.gSignalQuality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabTime.ResumeLayout(false);
            this.tabTime.PerformLayout();
            this.pTimeSync.ResumeLayout(false);
            this.pTimeSync.PerformLayout();
            this.tabInputs.ResumeLayout(false);
            this.tabInputs.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.pLoggerMode.ResumeLayout(false);
            this.pLoggerMode.PerformLayout();
            this.pPressureLimit.ResumeLayout(false);
            this.pPressureLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureLimit)).EndInit();
            this.pEdgeSelection.ResumeLayout(false);
            this.pEdgeSelection.PerformLayout();
            this.pPressureInterval.ResumeLayout(false);
            this.pPressureInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPressureInterval)).EndInit();
            this.pAlarmDelay.ResumeLayout(false);
            this.pAlarmDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlertDelay)).EndInit();
            this.pDebounceDelay.ResumeLayout(false);
            this.pDebounceDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDebounceDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSendProfileDays)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabExtended.ResumeLayout(false);
            this.tabExtended.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
