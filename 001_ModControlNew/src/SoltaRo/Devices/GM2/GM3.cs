/*
 * Sets up a three-channel variant of the GM2 device: after the base initialisation it overrides
 * name, identification and description, then replaces the inputs and messages with three new
 * entries each.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;
using ModControlNew.Comm.Protocols;
using ModControlNew.Interfaces;
using ModControlNew.Tools;
using SoltaRo.Properties;
using ModControlNew.Devices.SCount;
using ModControlNew.Devices.GM2;

namespace SoltaRo.Devices.GM2
{
    /// <summary>
    ///  Klasse für das Devices modType3.
    /// </summary>
    [Serializable]
    class GM3 : ModControlNew.Devices.GM2.GM2
    {
        #region ctor

        public GM3()
        {
            // Werte Initialisieren.
            InitValues();
        }

        #endregion

        #region Methoden

        public void InitValues()
        {
            // Base values are set first so the lines below overwrite its name, inputs and messages
            // instead of being overwritten by them.
            base.InitValues();
            string name = "RVM-3 ";
            _Name = name;
            _Identification = name;
            _Description = name + String.Format(Resources.Str__n_Kanal_Logger_und_Störmeldemodul_, 3);
            _Inputs.Clear();
            for (uint i = 0; i < 3; i++)
            {
                Input input = new Input(i, false);
                // Inputs are numbered 0, 1 and 2, each with UnitScale 0.
                input.UnitScale = 0;
                _Inputs.Add(input);
            }
            Messages.Clear();
            for (int i = 0; i < 3; i++)
            {
                Messages.Add(new KeyValPair<int, string>(i, "---"));
            }
        }

        #endregion
    }
}
