/*
 * Persisted template pairing a cost name with a unit name and a cost per unit. The parameterless
 * constructor fills in placeholder names and a cost of 1.0, and every field can be changed through
 * its property.
 */
using System;
using Dorsario.Data.ObjectDb;

namespace ModControlNew.DbData
{
    class UnitCostTemplate: DbObject
    {
        #region Attribute

        [DataField]
        private string _Name;
        [DataField]
        private string _UnitName;
        [DataField]
        private double _UnitCost;

        #endregion

        #region Constructors/Destructor

        public UnitCostTemplate()
        {
            _Name = SoltaRo.Properties.Resources.Str_Unbenannt; //die genaue Bezeichnung für die Kosten
            _UnitCost = 1.0;
            _UnitName = SoltaRo.Properties.Resources.Str_Unbenannt;
        }

        public UnitCostTemplate(string description, string unitName, uint unitCost)
        {
            _Name = description;
            // The uint cost widens to double, so only whole-number costs can come in through this
            // constructor; for example, 3 becomes 3.0.
            _UnitCost = unitCost;
            _UnitName = unitName;
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string UnitName
        {
            get { return _UnitName; }
            set { _UnitName = value; }

        }

        public double UnitCost
        {
            get { return _UnitCost; }
            set { _UnitCost = value; }
        }
        #endregion
    }
}
