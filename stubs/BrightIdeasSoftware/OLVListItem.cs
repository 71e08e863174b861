// Small replacement (stand-in) for the ObjectListView library, with only the members this project calls.
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>A list row that knows the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }
}
