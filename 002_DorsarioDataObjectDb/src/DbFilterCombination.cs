/*
 * Holds two filters and the kind that joins them, as a tree node; constructors store their
 * arguments unchecked.
 */
namespace Dorsario.Data.ObjectDb
{
    public class DbFilterCombination : DbFilter
    {
        public DbFilter Left;
        public DbFilter Right;
        public ECombinationKind Operator;

        /// <summary>
        /// Both sides stay null here, with And as the kind.
        /// </summary>
        public DbFilterCombination() : this(null, ECombinationKind.And, null)
        {

        }
        /// <summary>
        /// The filter becomes Left; Right stays null and the kind is And.
        /// </summary>
        public DbFilterCombination(DbFilter filter) : this(filter, ECombinationKind.And, null)
        {

        }

        public DbFilterCombination(DbFilter filter1, ECombinationKind combination, DbFilter filter2)
        {
            Left = filter1;
            Operator = combination;
            Right = filter2;
        }
    }
}
