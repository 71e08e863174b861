// Small replacement (stand-in) for the ObjectListView library, with only the members this project calls.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A column that reads its cells from the row objects: through AspectGetter, else the property or
    /// field named by AspectName.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            IsEditable = true;
            UseEnumDescriptions = true;
            MinimumWidth = -1;
            MaximumWidth = -1;
        }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }
        public GroupKeyToTitleConverterDelegate GroupKeyToTitleConverter { get; set; }
        public bool IsEditable { get; set; }
        /// <summary>-1 means no limit.</summary>
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        /// <summary>Enum values are shown by their EnumDescription attribute.</summary>
        public bool UseEnumDescriptions { get; set; }
        /// <summary>Without a GroupKeyGetter, rows are grouped by the first letter of the cell text.</summary>
        public bool UseInitialLetterForGroup { get; set; }

        /// <summary>A cell can be edited only when its value comes straight from the AspectName member.</summary>
        internal bool CanEdit
        {
            get { return IsEditable && AspectGetter == null && !string.IsNullOrEmpty(AspectName); }
        }

        internal object GetValue(object row)
        {
            if (AspectGetter != null)
                return AspectGetter(row);

            MemberInfo member = FindMember(row);
            if (member is PropertyInfo)
                return ((PropertyInfo)member).GetValue(row, null);
            if (member is FieldInfo)
                return ((FieldInfo)member).GetValue(row);
            return null;
        }

        /// <summary>Writes the value into the AspectName member, converted to the member's type.</summary>
        internal void PutValue(object row, object value)
        {
            MemberInfo member = FindMember(row);
            PropertyInfo property = member as PropertyInfo;
            FieldInfo field = member as FieldInfo;
            Type type = property != null ? property.PropertyType : field != null ? field.FieldType : null;
            if (type == null)
                return;

            if (value != null && !type.IsInstanceOfType(value))
                value = Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);

            if (property != null)
                property.SetValue(row, value, null);
            else
                field.SetValue(row, value);
        }

        internal string ValueToString(object value)
        {
            if (AspectToStringConverter != null)
                return AspectToStringConverter(value);
            if (value is Enum && UseEnumDescriptions)
                return ObjectListView.EnumDescriptionAttribute.GetDescription(value);
            return value == null ? "" : value.ToString();
        }

        internal object GetGroupKey(object row)
        {
            if (GroupKeyGetter != null)
                return GroupKeyGetter(row);

            object value = GetValue(row);
            if (UseInitialLetterForGroup)
            {
                string text = ValueToString(value);
                return text.Length > 0 ? text.Substring(0, 1).ToUpper() : "";
            }
            return value;
        }

        internal string GetGroupTitle(object key)
        {
            return GroupKeyToTitleConverter != null ? GroupKeyToTitleConverter(key) : ValueToString(key);
        }

        /// <summary>Looks through the base classes too, so protected fields such as _Id are found.</summary>
        private MemberInfo FindMember(object row)
        {
            if (row == null || string.IsNullOrEmpty(AspectName))
                return null;

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = row.GetType(); type != null; type = type.BaseType)
            {
                MemberInfo member = (MemberInfo)type.GetProperty(AspectName, flags) ?? type.GetField(AspectName, flags);
                if (member != null)
                    return member;
            }
            return null;
        }
    }
}
