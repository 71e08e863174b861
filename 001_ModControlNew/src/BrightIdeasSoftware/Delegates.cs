/*
 * Declares callback signatures that let callers supply per-row behaviour: reading and writing a
 * row's value, turning values into text, grouping, images, custom drawing, row formatting,
 * fetching a row by index and sorting; it also declares an enum naming rectangle sides.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate void AspectPutterDelegate(object rowObject, object newValue);

    public delegate string AspectToStringConverterDelegate(object value);

    public delegate object GroupKeyGetterDelegate(object rowObject);

    public delegate string GroupKeyToTitleConverterDelegate(object groupKey);

    public delegate object ImageGetterDelegate(object rowObject);

    public delegate void RenderDelegate(DrawListViewSubItemEventArgs e, Graphics g, Rectangle r, object rowObject);

    public delegate void RowFormatterDelegate(OLVListItem olvItem);

    public delegate object RowGetterDelegate(int rowIndex);

    public delegate void SortDelegate(OLVColumn column, SortOrder sortOrder);

    public enum Sides
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3,
        /// <summary>
        /// Single sides run from 0 to 3, and All is simply the next integer, not a bitwise
        /// combination of them.
        /// </summary>
        All = 4,
    }
}
