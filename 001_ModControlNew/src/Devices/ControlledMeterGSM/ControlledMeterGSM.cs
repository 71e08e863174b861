/*
 * Holds the settings of a meter device: each DataField field is one setting, and the properties
 * read and write it without any check. The constructor sets the default protocol, comm device and
 * interface types (ModControl, a direct connection, RS232) and the default values.
 * CreateConfigControl hands this same object to its configuration panel, which edits it through
 * the properties. The unit cost template is kept only as a name and resolved against the database
 * on each read, with a fresh default template as fallback.
 */
using System;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm.Devices;
using ModControlNew.DbData;
using ModControlNew.DbQueries;
using ModControlNew.Devices.ControlledMeterGSM.UI;
using ModControlNew.Interfaces;

namespace ModControlNew.Devices.ControlledMeterGSM
{
    /// <summary>
    /// Meter with GSM module, load limit and manipulation protection, configured through
    /// ControlledMeterGSMConfig.
    /// </summary>
    [Serializable]
    class ControlledMeterGSM : Device
    {
        #region Attributes

        /// <summary>
        /// The setters below accept any value, so ranges are kept only by whoever writes these
        /// fields.
        /// </summary>
        [DataField]
        protected int _Address;
        [DataField]
        protected string _Password;
        [DataField]
        protected string _Serial;
        /// <summary>
        /// Backs the Identification property.
        /// </summary>
        [DataField]
        protected string _Idenfication;
        [DataField]
        protected string _ManipMessage;
        [DataField]
        protected string _VccMessage;
        [DataField]
        protected bool _ManipActive;
        [DataField]
        protected bool _ConfirmActive;
        [DataField]
        protected string _SMSContactNumber;
        [DataField]
        protected float _LoadLimit;
        [DataField]
        protected bool _LoadLimitActive;
        [DataField]
        protected int _UnitScale;
        /// <summary>
        /// The template is kept by name, as SCount inputs do, and looked up on every read.
        /// </summary>
        [DataField]
        protected string _UnitCostTemplateName;

        #endregion

        #region Constructors / Destructor

        public ControlledMeterGSM()
        {
            _Name = "Controlled Meter GSM";
            _Description = "Zähler mit GSM-Modul, Lastbegrenzung und Manipulationsschutz";
            // Used when no other protocol, comm device or interface is chosen for the device.
            _DefaultDeviceProtocolType = typeof(Comm.Protocols.ModControl);
            _DefaultCommDeviceType = typeof(TransparentCommDevice);
            _DefaultCommInterfaceType = typeof(Comm.Interfaces.RS232);

            // Defaults lie within the panel's checks and ranges (password 3..10 characters,
            // identification 1..30, message 1..60, load limit 0.5..22, unit scale 1..10000).
            _Address = 1;
            _Password = "Dorsario";
            _Serial = "0000-0000-0000";
            // Depends on _Name having been set above.
            _Idenfication = _Name;
            _ManipMessage = "---";
            _VccMessage = "---";
            _ManipActive = false;
            _ConfirmActive = false;
            _SMSContactNumber = "";
            _LoadLimit = 20.0f;
            _LoadLimitActive = false;
            _UnitScale = 100;
            // An empty name makes the UnitCostTemplate getter skip the database and return the
            // default.
            _UnitCostTemplateName = "";
        }

        #endregion

        #region Properties

        public int Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string Serial
        {
            get { return _Serial; }
            set { _Serial = value; }
        }

        public string Identification
        {
            get { return _Idenfication; }
            set { _Idenfication = value; }
        }

        public string ManipMessage
        {
            get { return _ManipMessage; }
            set { _ManipMessage = value; }
        }

        public string VccMessage
        {
            get { return _VccMessage; }
            set { _VccMessage = value; }
        }

        public bool ManipActive
        {
            get { return _ManipActive; }
            set { _ManipActive = value; }
        }

        public bool ConfirmActive
        {
            get { return _ConfirmActive; }
            set { _ConfirmActive = value; }
        }

        public string SMSContactNumber
        {
            get { return _SMSContactNumber; }
            set { _SMSContactNumber = value; }
        }

        public float LoadLimit
        {
            get { return _LoadLimit; }
            set { _LoadLimit = value; }
        }

        public bool LoadLimitActive
        {
            get { return _LoadLimitActive; }
            set { _LoadLimitActive = value; }
        }

        public int UnitScale
        {
            get { return _UnitScale; }
            set { _UnitScale = value; }
        }

        /// <summary>
        /// Without a stored template of exactly that name a default "kWh" template is returned, never null.
        /// An empty name is not looked up.
        /// </summary>
        public UnitCostTemplate UnitCostTemplate
        {
            get
            {
                UnitCostTemplate ret = null;
                // Exact match only: with "Tariff A" stored, the name "Tariff A" finds it, while
                // "Tariff" does not and falls through to the default.
                if (!String.IsNullOrEmpty(_UnitCostTemplateName))
                    ret = Core.Db.GetObject<UnitCostTemplate>(new FindUnitCostTemplate(_UnitCostTemplateName) { CompareKind = ECompareKind.Equal });
                if (ret == null)
                    ret = new UnitCostTemplate(SoltaRo.Properties.Resources.Str_Standard, "kWh", 1);
                return ret;
            }
            // Only the Name is kept, so other changes to a template are not stored through this
            // property; null clears the name, and the next read gives the default.
            set { _UnitCostTemplateName = (value == null ? "" : value.Name); }
        }

        #endregion

        #region Public methods

        public override IDevConfigUI CreateConfigControl()
        {
            // The panel works on this instance, not on a copy.
            return new ControlledMeterGSMConfig(this);
        }

        #endregion
    }
}
