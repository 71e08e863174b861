/*
 * Models an S-Count Standard device: Init fills in the name, the default protocol, comm device and
 * interface types, the identity fields, and the input, output, message and number lists. Fields
 * marked with the DataField attribute carry the device's configurable state. Inputs and outputs
 * are found by physical position through linear scans. The two factory overrides build UI controls
 * that receive this instance.
 */
#region

using System;
using System.Collections.Generic;
using ObjectDb = Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Devices.SCount.UI;
using ModControlNew.Interfaces;
using ModControlNew.Tools;

#endregion

namespace ModControlNew.Devices.SCount {
    [Serializable]
    internal class SCountStandard : Device {
        [ObjectDb.DataField] private string _Identification;
        [ObjectDb.DataField] private int _Address;
        /// <summary>
        /// After Init this holds nine inputs: positions 0 to 7 built with false, then position 8
        /// built with true.
        /// </summary>
        [ObjectDb.DataField] private List<Input> _Inputs;
        [ObjectDb.DataField] private List<Output> _Outputs;
        [ObjectDb.DataField] private List<KeyValPair<int, string>> _Messages;
        [ObjectDb.DataField] private List<KeyValPair<int, string>> _Numbers;

        [ObjectDb.DataField] private string _Serial;
        [ObjectDb.DataField] private string _Password;

        /// <summary>
        /// Every new instance gets its defaults from Init, so a field keeps its default value until
        /// a setter changes it.
        /// </summary>
        public SCountStandard() {
            Init();
        }

        private void Init() {
            _Name = "S-Count Standard";
            _Description = "Standard S-Count (8 Eingänge, 8 Ausgänge)";
            _DefaultDeviceProtocolType = typeof (ModControl);
            _DefaultCommDeviceType = typeof (TransparentCommDevice);
            _DefaultCommInterfaceType = typeof (RS232);

            _Identification = "Dorsario SCount device";
            _Address = 1;
            _Serial = "0000-0000-0000";
            _Password = "Dorsario";

            _Inputs = new List<Input>();
            _Outputs = new List<Output>();
            // The outputs get positions 0 through 7 from this loop, so the device ends up with
            // eight outputs.
            for (uint i = 0; i < 8; i++) {
                _Inputs.Add(new Input(i, false));
                _Outputs.Add(new Output(i));
            }
            // This extra input is added outside the loop, so GetInput(8) finds an entry while
            // GetOutput(8) returns null.
            _Inputs.Add(new Input(8, true));

            _Messages = new List<KeyValPair<int, String>>();
            _Numbers = new List<KeyValPair<int, String>>();
            // Five message slots and five number slots share the keys 0 to 4 and start with the
            // placeholders "---" and "0".
            for (int i = 0; i < 5; i++) {
                _Messages.Add(new KeyValPair<int, string>(i, "---"));
                _Numbers.Add(new KeyValPair<int, string>(i, "0"));
            }
        }

        public String Identification {
            get {
                return _Identification;
            }
            set {
                _Identification = value;
            }
        }

        public int Address {
            get {
                return _Address;
            }
            set {
                _Address = value;
            }
        }

        public String Serial {
            get {
                return _Serial;
            }
            set {
                _Serial = value;
            }
        }

        public String Password {
            get {
                return _Password;
            }
            set {
                _Password = value;
            }
        }

        /// <summary>
        /// Returns the first input whose PhysicalPos matches, so a later duplicate is never
        /// reached, and returns null when none matches, so callers must check for null.
        /// </summary>
        public Input GetInput(uint physicalAddress) {
            foreach (Input inp in _Inputs) {
                if (inp.PhysicalPos == physicalAddress) {
                    return inp;
                }
            }
            return null;
        }

        /// <summary>
        /// The caller gets the field's own list, so any change made to it changes the device's
        /// inputs.
        /// </summary>
        public List<Input> GetInputs() {
            return _Inputs;
        }

        public Output GetOutput(uint physicalAddress) {
            foreach (Output outp in _Outputs) {
                if (outp.PhysicalPos == physicalAddress) {
                    return outp;
                }
            }
            return null;
        }

        public List<Output> GetOutputs() {
            return _Outputs;
        }

        /// <summary>
        /// The setter replaces the whole list without any check, so null can be assigned here.
        /// </summary>
        public List<KeyValPair<int, String>> Messages {
            get {
                return _Messages;
            }
            set {
                _Messages = value;
            }
        }

        public List<KeyValPair<int, String>> Numbers {
            get {
                return _Numbers;
            }
            set {
                _Numbers = value;
            }
        }

        /// <summary>
        /// Each call builds a new overview control that works on this same device instance.
        /// </summary>
        public override IDevOverviewUI CreateOverviewControl() {
            return new SCountStandardOverview(this);
        }

        public override IDevConfigUI CreateConfigControl() {
            return new SCountStandardConfig(this);
        }

    }
}
