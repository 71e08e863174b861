/*
 * Holds the settings and raw counter state of one device input: its mode, trigger edge, message
 * number, unscaled count, contacted device numbers, value lists, scaling, two custom integers and
 * a unit cost template. The class is serializable, and the cost template is kept only by its name,
 * which is looked up in the database on every read. An input built as trigger-only keeps Trigger
 * mode whatever is later assigned to Mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ModControlNew.DbData;
using Dorsario.Data.ObjectDb;
using ModControlNew.DbQueries;

namespace ModControlNew.Devices.SCount
{
    [Serializable()]
    class Input
    {
        /// <summary>
        /// Stored as a byte, and each member's EnumDescription gives the text ObjectListView shows
        /// for it.
        /// </summary>
        public enum InputMode : byte
        {
            [ObjectListView.EnumDescription("Zähler")]
            Counter = 0,
            [ObjectListView.EnumDescription("Trigger")]
            Trigger = 1,
            [ObjectListView.EnumDescription("Special")]
            Special = 2
        }


        public enum InputTriggerEdge : byte
        {
            [ObjectListView.EnumDescription("Fallende Flanke")]
            Falling = 0,
            [ObjectListView.EnumDescription("Steigende Flanke")]
            Rising = 1,
            [ObjectListView.EnumDescription("Beide Flanken")]
            Both = 2
        }

        /// <summary>
        /// Physical input positions of the RVM-2/3/4 modules (GM2Config): K1 and K2, then S3 and S4.
        /// </summary>
        public enum PhysicalInputs : uint
        {
            K1 = 0,
            K2 = 1,
            S3 = 2,
            S4 = 3
        }

        #region Properties

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Set only by the constructor, so an input's position cannot change after creation.
        /// </summary>
        private readonly uint _PhysicalPos;
        public uint PhysicalPos
        {
            get { return _PhysicalPos; }
        }

        private InputTriggerEdge _TriggerEdge;
        public InputTriggerEdge TriggerEdge
        {
            get { return _TriggerEdge; }
            set { _TriggerEdge = value; }
        }


        private InputMode _Mode;
        public InputMode Mode
        {
            get
            {
                return _Mode;
            }
            // For a trigger-only input the assigned value is ignored, so setting Counter or
            // Special still leaves Trigger.
            set
            {
                if (_IsTriggerOnly)
                {
                    _Mode = InputMode.Trigger;
                }
                else
                {
                    _Mode = value;
                }
            }
        }

        /// <summary>
        /// Only the constructor sets this, so the Mode restriction lasts for the input's whole
        /// lifetime.
        /// </summary>
        private bool _IsTriggerOnly;

        private int _MsgNum;
        //Modbusnummer
        public int MsgNum
        {
            get { return _MsgNum; }
            set { _MsgNum = value; }
        }


        /// <summary>
        /// Unsigned raw count; UnitScale is kept beside it and is not applied here.
        /// </summary>
        private uint _Count;
        //Zähler (unskaliert)
        public uint Count
        {
            get { return _Count; }
            set { _Count = value; }
        }


        /// <summary>
        /// The constructor always creates this list, but the setter accepts null, so callers that
        /// replace it must keep it non-null if readers expect a list.
        /// </summary>
        private List<uint> _Contacts;
        //Zu kontaktierende Geräte
        public List<uint> Contacts
        {
            get { return _Contacts; }
            set { _Contacts = value; }
        }

        private List<Value> _Values;
        //Wertliste
        public List<Value> Values
        {
            get { return _Values; }
            set { _Values = value; }
        }

        private List<Value> _DLValues;
        //Wertliste für Translog
        public List<Value> DLValues
        {
            get { return _DLValues; }
            set { _DLValues = value; }
        }

        private int _UnitScale;
        //Skalierung
        public int UnitScale
        {
            get { return _UnitScale; }
            set { _UnitScale = value; }
        }

        private int _CustomValue1;
        public int CustomValue1
        {
            get { return _CustomValue1; }
            set { _CustomValue1 = value; }
        }

        private int _CustomValue2;
        public int CustomValue2
        {
            get { return _CustomValue2; }
            set { _CustomValue2 = value; }
        }

        /// <summary>
        /// Only this name is serialized; the template object itself is never stored in the input.
        /// </summary>
        private string _UnitCostTemplateName;
        public UnitCostTemplate UnitCostTemplate
        {
            get
            {
                // Each read runs a database query for a template whose name equals the stored one,
                // so repeated reads repeat the query.
                UnitCostTemplate ret = Core.Db.GetObject<UnitCostTemplate>(new FindUnitCostTemplate(_UnitCostTemplateName) { CompareKind = ECompareKind.Equal });
                if (ret == null)
                {
                    // When nothing matches, for example after the name was cleared, a new default
                    // template is built from the standard resource name with unit "kWh" and a
                    // third argument of 1.
                    ret = new UnitCostTemplate(SoltaRo.Properties.Resources.Str_Standard, "kWh", 1);
                }
                return ret;
            }
            set
            {
                if (value == null)
                {
                    // Null becomes an empty string rather than null, so the lookup's argument
                    // stays a string.
                    _UnitCostTemplateName = "";
                }
                else
                {
                    _UnitCostTemplateName = value.Name;
                }
            }
        }

        #endregion

        #region Konstruktoren

        public Input(uint PhysicalPosition, bool IsTriggerOnly)
        {
            _Name = SoltaRo.Properties.Resources.Str_Unbenannt;
            _PhysicalPos = PhysicalPosition;
            _IsTriggerOnly = IsTriggerOnly;
            // A new input counts falling edges and starts as a Counter unless it is trigger-only.
            _TriggerEdge = InputTriggerEdge.Falling;
            if (_IsTriggerOnly)
            {
                _Mode = InputMode.Trigger;
            }
            else
            {
                _Mode = InputMode.Counter;
            }
            _MsgNum = 0;
            _Count = 0;
            _Contacts = new List<uint>();
            _Values = new List<Value>();
            _DLValues = new List<Value>();
            // The default scale is 100, while the message number and count both start at zero.
            _UnitScale = 100;
            _UnitCostTemplateName = "";
        }

        #endregion
    }
}
