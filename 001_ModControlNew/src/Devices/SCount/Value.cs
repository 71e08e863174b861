/*
 * Holds a timestamp paired with a count that cannot change after construction, and compares such
 * pairs by acting as its own equality comparer.
 */
using System;
using System.Collections.Generic;

namespace ModControlNew.Devices.SCount
{
    [Serializable]
    internal class Value : IEqualityComparer<Value>
    {
        private DateTime _TimeStamp;
        private int _Count;

        public Value(DateTime timestamp, int count)
        {
            _TimeStamp = timestamp;
            _Count = count;
        }

        public DateTime TimeStamp
        {
            get
            {
                return _TimeStamp;
            }
        }
        public int Count
        {
            get
            {
                return _Count;
            }
        }

        /// <summary>
        /// Compares raw ticks, so two times with the same ticks but a different Kind count as
        /// equal; a null x or y throws.
        /// </summary>
        public bool Equals(Value x, Value y)
        {
            return ((x._TimeStamp.Ticks == y.TimeStamp.Ticks) && (x.Count == y._Count));
        }
        public int GetHashCode(Value obj)
        {
            // Equal values give equal ticks and counts, so their hashes match as the comparer
            // requires.
            return obj._TimeStamp.Ticks.GetHashCode() ^ obj._Count;
        }
    }
}
