/*
 * Orders strings shorter-first and compares equal-length strings with culture-sensitive CompareTo,
 * so names like "COM2" sort before "COM10". Both arguments must be strings, so null also throws.
 */
using System;
using System.Collections;

namespace ModControlNew.Comm.Interfaces.UI
{
    // Implements the manual sorting of items by columns.
    class PortNameComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            if (!(x is string))
            {
                throw new ArgumentException("Argument must be of type String");
            }
            if (!(y is string))
            {
                throw new ArgumentException("Argument must be of type String");
            }

            var strX = x as string;
            var strY = y as string;
            // Example: "COM9" (4 chars) against "COM10" (5 chars) returns -1, whereas a plain
            // string comparison would put "COM10" first.
            if (strX.Length < strY.Length)
            {
                return -1;
            }
            else if (strX.Length > strY.Length)
            {
                return 1;
            }
            else
            {
                return strX.CompareTo(strY);
            }
        }
    }
}
