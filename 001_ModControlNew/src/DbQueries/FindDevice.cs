/*
 * Database filter on _IsTemplate: equal to "0" finds devices, and IsTemplate true negates it to
 * find templates.
 */
using Dorsario.Data.ObjectDb;

namespace ModControlNew.DbQueries
{
    public class FindDevice : DbBasicFilter
    {
        public FindDevice(bool IsTemplate)
        {
            CompareKind = ECompareKind.Equal;
            FieldName = "_IsTemplate";
            Value = "0";
            if (IsTemplate) Not = true;
        }
    }
}
