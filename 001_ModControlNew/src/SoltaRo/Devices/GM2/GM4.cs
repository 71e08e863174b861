/*
 * Four-input variant of GM2 that adds two stored pressure settings. Its InitValues hides GM2's.
 * The GM2 constructor has already run GM2's version, and GM4's version runs it again through base
 * before replacing the name, inputs and messages, so the four SMS numbers stay as GM2 set them.
 */
using System;
using ModControlNew.Devices.SCount;
using Dorsario.Data.ObjectDb;

namespace SoltaRo.Devices.GM2
{
    [Serializable]
    class GM4 : ModControlNew.Devices.GM2.GM2
    {
        #region Attributes
        [DataField]
        protected UInt16 _PressureCheckInterval;
        [DataField]
        protected UInt16 _PressureLimit;
        #endregion

        #region Constructor

        public GM4()
        {
            InitValues();
        }

        #endregion

        #region properties

        /// <summary>Set the PressureCheckInterval</summary>
        public UInt16 PressureCheckInterval
        {
            get { return _PressureCheckInterval; }
            set { _PressureCheckInterval = value; }
        }
        /// <summary>Set the PressureLimit</summary>
        public UInt16 PressureLimit
        {
            get { return _PressureLimit; }
            set { _PressureLimit = value; }
        }
        #endregion
        #region Methods
        public void InitValues()
        {
            base.InitValues();
            string name = "RVM-4 ";
            _Name = name;
            _Identification = name;
            _Description = name + String.Format(SoltaRo.Properties.Resources.Str__n_Kanal_Logger_und_Störmeldemodul_,4);
            
            // The two inputs from GM2 are dropped and rebuilt at positions 0 to 3 with UnitScale
            // 0.
            _Inputs.Clear();
            for (uint i = 0; i < 4; i++)
            {
                Input input = new Input(i, false);
                input.UnitScale = 0;
                _Inputs.Add(input);
            }

            // Messages returns the stored list, so clearing it here empties _Messages before keys
            // 0 to 3 are added.
            Messages.Clear();

            for (int i = 0; i < 4; i++)
            {
                Messages.Add(new ModControlNew.Tools.KeyValPair<int, string>(i, "---"));
            }
            // These are set after base.InitValues, so calling GM4's InitValues again also resets
            // both pressure values.
            _PressureCheckInterval = 1800;
            _PressureLimit = 300;
        }
        #endregion
    }
}
