/*
 * Holds the configurable state of one device output: its on/off flag, display name, fixed physical
 * position, switch mode and pulse time. Every setter only stores its value.
 */
using System;
using BrightIdeasSoftware;
using SoltaRo.Properties;

namespace ModControlNew.Devices.SCount
{
    /// <summary>
    /// Serializable, so all five fields, including the readonly position, are carried through
    /// binary serialization.
    /// </summary>
    [Serializable]
    class Output
    {
        /// <summary>
        /// The EnumDescription attributes give ObjectListView the text it shows for each mode
        /// instead of the member name.
        /// </summary>
        public enum EOutputSwitchMode : byte
        {
            [BrightIdeasSoftware.ObjectListView.EnumDescription("Ein/Aus Schalter")]
            Switch = 0,
            [BrightIdeasSoftware.ObjectListView.EnumDescription("Einschaltpuls")]
            Pulse = 1
        }

        private bool _IsSwitchedOn;
        private string _Name;
        /// <summary>
        /// Readonly: the position is set once by the constructor and has no setter.
        /// </summary>
        private readonly UInt32 _PhysicalPos;
        private EOutputSwitchMode _SwitchMode;
        /// <summary>
        /// Kept separately from _SwitchMode, so changing the mode neither resets nor checks this
        /// value.
        /// </summary>
        private UInt32 _PulseTime;

        public Output(UInt32 physicalPosition)
        {
            _IsSwitchedOn = false;
            _Name = Resources.Str_Unbenannt;
            _PhysicalPos = physicalPosition;
            _SwitchMode = EOutputSwitchMode.Switch;
            // The default is 1000, and the setter accepts any unsigned value, including 0.
            _PulseTime = 1000;
        }

        public bool IsSwitchedOn
        {
            get
            {
                return _IsSwitchedOn;
            }

            set
            {
                _IsSwitchedOn = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        public UInt32 PhysicalPos
        {
            get
            {
                return _PhysicalPos;
            }
        }

        public EOutputSwitchMode SwitchMode
        {
            get
            {
                return _SwitchMode;
            }

            set
            {
                _SwitchMode = value;
            }
        }

        public UInt32 PulseTime
        {
            get
            {
                return _PulseTime;
            }

            set
            {
                _PulseTime = value;
            }
        }
    }
}
