/*
 * Declares a callback signature that takes no arguments and returns nothing.
 */
namespace ModControlNew
{
#pragma warning disable CS1591

    internal delegate void EmptyDelegate();
#pragma warning restore CS1591
}
