/*
 * Device with two inputs, keeping its inputs, message texts, SMS target numbers, e-mail settings
 * and time-sync settings as stored fields. The constructor calls InitValues, which fills in those
 * defaults. GM4 derives from this class and runs InitValues again before widening inputs and
 * messages to four. The two enums number the counters and messages that come after the per-input
 * ones. The Create methods build the overview and config controls around this device.
 */
using System;
using System.Collections.Generic;
using ModControlNew.Tools;
using ModControlNew.Devices.SCount;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Comm.Devices;
using Dorsario.Data.ObjectDb;
using ModControlNew.Interfaces;
using ModControlNew.Devices.GM2.UI;

namespace ModControlNew.Devices.GM2
{
    [Serializable]
    class GM2 : Device
    {
        /// <summary>
        /// Counter numbers beyond the input counters 0 to 2. The count of input S4 is counter 7
        /// (named S3 here); 8 to 12 exist on GM4 only.
        /// </summary>
        public enum PhysicalCounterInputs
        {
            Battery1 = 3,
            Battery2 = 4,
            Time = 5,
            LogSMSInterval = 6,
            S3 = 7,
            PressureLimit = 8,
            PressureTriggerValue = 9,
            NetQuality = 10,
            Pressure = 11,
            Temperature = 12
        }

        /// <summary>
        /// Message numbers beyond the input messages 0 and 1. The reply to BatteryLow (5) carries
        /// the serial number.
        /// </summary>
        public enum PhysicalMessages
        {
            Names = 2,
            EMail = 3,
            PressureSensorExceeded = 4,
            BatteryLow = 5,
            StalePass = 6
        }

        #region Attributes

        [DataField]
        protected string _Identification;
        /// <summary>
        /// GetInput matches inputs by their PhysicalPos, not by list index.
        /// </summary>
        [DataField]
        protected List<Input> _Inputs;
        [DataField]
        protected List<KeyValPair<int, string>> _Messages;
        [DataField]
        protected List<KeyValPair<string, string>> _Numbers;
        [DataField]
        protected string _Revision;
        [DataField]
        protected string _MyNumber;
        [DataField]
        protected bool _EMailActive;
        [DataField]
        protected string _EMailAddress;
        [DataField]
        protected bool _TimeSyncActive;
        [DataField]
        protected bool _UseAlternateText;
        [DataField]
        protected DateTime _LogSMSTimeOfDay;

        #endregion

        #region Constructors / Destructor

        public GM2()
        {
            // This calls GM2's own InitValues. It is not virtual, so a GM4 is first filled with
            // GM2 defaults.
            InitValues();
        }

        /// <summary>
        /// Calling this again on an existing device replaces the input, message and number lists
        /// with new defaults, dropping earlier entries.
        /// </summary>
        public void InitValues()
        {
            string name = "RVM-2 ";
            _Name = name;
            _Description = name + String.Format(SoltaRo.Properties.Resources.Str__n_Kanal_Logger_und_Störmeldemodul_, 2);
            _DefaultDeviceProtocolType = typeof(Comm.Protocols.ModControl);
            _DefaultCommDeviceType = typeof(TransparentCommDevice);
            _DefaultCommInterfaceType = typeof(Comm.Interfaces.RS232);
            _Identification = name;
            _Revision = "0";
            _MyNumber = "0";
            _EMailActive = false;
            _EMailAddress = "";
            _TimeSyncActive = false;
            // The default sending time of day is 23:15; the date component is a fixed value.
            _LogSMSTimeOfDay = new DateTime(2000, 1, 1, 23, 15, 0);

            _Inputs = new List<Input>();
            // Inputs get physical positions 0 and 1 and UnitScale 0, so GetInput(0) and
            // GetInput(1) find them.
            for (uint i = 0; i < 2; i++)
            {
                Input input = new Input(i, false);
                input.UnitScale = 0;
                _Inputs.Add(input);
            }

            _Messages = new List<KeyValPair<int, string>>();
            _Numbers = new List<KeyValPair<string, string>>();

            // Four SMS targets are created, each with a placeholder name and number "0". The
            // Numbers getter cuts the list back when it reaches five entries.
            for (int i = 0; i < 4; i++)
            {
                _Numbers.Add(new KeyValPair<string, string>(SoltaRo.Properties.Resources.Str_Unbenannt, "0"));

            }

            // Message keys 0 and 1 belong to the two inputs; PhysicalMessages numbering continues
            // at 2.
            for (int i = 0; i < 2; i++)
            {
                _Messages.Add(new KeyValPair<int, string>(i, "---"));
            }

        }

        #endregion

        #region Properties

        /// <summary>
        /// Determines whether or not time synchronisation is active
        /// </summary>
        public bool TimeSyncActive
        {
            get { return _TimeSyncActive; }
            set { _TimeSyncActive = value; }
        }

        /// <summary>
        /// Anstatt des Kanalnamens wird ein alternativer Text verwendet
        /// </summary>
        public bool UseAlternateText
        {
            get { return _UseAlternateText; }
            set { _UseAlternateText = value; }
        }

        /// <summary>
        /// Determines weather or not emails are sent to client
        /// </summary>
        public bool EMailActive
        {
            get { return _EMailActive; }
            set { _EMailActive = value; }
        }

        /// <summary>
        /// Der Client EMail Empfänger
        /// </summary>
        public string EMailAddress
        {
            get { return _EMailAddress; }
            set { _EMailAddress = value; }
        }

        /// <summary>
        /// Die vom Benutzer definierte Seriennummer
        /// </summary>
        public string Identification
        {
            get { return _Identification; }
            set { _Identification = value; }
        }

        /// <summary>
        /// Die Software Revision
        /// </summary>
        public string Revision
        {
            get { return _Revision; }
            set { _Revision = value; }
        }

        /// <summary>
        /// The SMS sending time
        /// </summary>
        public DateTime LogSMSTimeOfDay
        {
            get { return _LogSMSTimeOfDay; }
            set { _LogSMSTimeOfDay = value; }
        }
        
        /// <summary>
        /// Die eigene Rufnummer
        /// </summary>
        public string MyNumber
        {
            get { return _MyNumber; }
            set { _MyNumber = value; }
        }

        public Input GetInput(uint physicalAddress)
        {
            // Linear search that returns the first input with that physical position, or null when
            // none has it; for example, GetInput(5) on a new GM2 returns null.
            foreach (Input input in _Inputs)
            {
                if (input.PhysicalPos == physicalAddress) return input;
            }
            return null;
        }

        public List<Input> GetInputs()
        {
            // Returns the stored list itself, so changes made by callers change this device's
            // inputs.
            return _Inputs;
        }

        /// <summary>
        /// Enthält die Meldungen
        /// </summary>
        public List<KeyValPair<int, string>> Messages
        {
            // The getter hands out the stored list, so GM4 clears and refills it through this
            // property.
            get { return _Messages; }
            set { _Messages = value; }
        }

        /// <summary>
        /// Enthält die 4 SMS-Ziele
        /// </summary>
        public List<KeyValPair<string, string>> Numbers
        {
            get 
            {
                // Reading the property changes the stored list. When it holds five or more
                // entries, only the entry at index 4 is removed: five entries become four, and six
                // become five.
                if (_Numbers.Count >= 5)
                {
                    _Numbers.RemoveAt(4);
                }
                return _Numbers; 
            }
            set { _Numbers = value; }
        }

        #endregion

        #region Public methods

        public override IDevOverviewUI CreateOverviewControl()
        {
            // These overrides replace Device's empty overview and config controls with GM2
            // controls built around this instance.
            return new GM2Overview(this);
        }

        public override ModControlNew.Interfaces.IDevConfigUI CreateConfigControl()
        {
            return new ModControlNew.Devices.GM2.UI.GM2Config(this);
        }

        #endregion
    }
}
