/*
 * Builds a database filter that matches objects whose _Name field contains the text passed to the
 * constructor.
 */
namespace ModControlNew.DbQueries
{
    class FindUnitCostTemplate : Dorsario.Data.ObjectDb.DbBasicFilter
    {
        public FindUnitCostTemplate(string Description)
        {
            this.CompareKind = Dorsario.Data.ObjectDb.ECompareKind.Contains;
            this.FieldName = "_Name";
            this.Value = Description;
        }
    }
}
