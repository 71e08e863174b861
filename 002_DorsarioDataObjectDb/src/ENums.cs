/*
 * Three enumerations name sort directions, ways to join conditions with And or Or, and comparison
 * kinds, with no logic.
 */
namespace Dorsario.Data.ObjectDb
{
    public enum ESortDirection
    {
        Ascending,
        Descending
    }

    public enum ECombinationKind
    {
        And,
        Or
    }

    public enum ECompareKind
    {
        Smaller,
        SmallerOrEqual,
        Greater,
        GreaterOrEqual,
        Equal,
        Contains,
        StartsWith,
        EndsWith
    }
}
