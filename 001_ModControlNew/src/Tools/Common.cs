/*
 * Pairs a type and id that together locate a stored DbObject with helpers that fetch the object
 * and check phone-number text.
 */
using System;
using System.Text.RegularExpressions;
using Dorsario.Data.ObjectDb;
using System.ComponentModel;

namespace ModControlNew.Tools
{
    [Serializable]
    class DbObjectLocation
    {
        public Type Type;
        public UInt64 Id;

        public DbObjectLocation(Type type, UInt64 id)
        {
            Type = type;
            Id = id;
        }

        /// <summary>
        /// Its null checks call the overloaded == below, which compares references, so they do not
        /// recurse.
        /// </summary>
        public static bool operator !=(DbObjectLocation a, DbObjectLocation b)
        {
            if (a == null && b == null) return false;
            if (a == null || b == null) return true;
            return (a.Type != b.Type) || (a.Id != b.Id);
        }

        public static bool operator ==(DbObjectLocation a, DbObjectLocation b)
        {
            // The casts to object force a reference null check; comparing directly would call this
            // operator again and recurse without end.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null || (object)b == null) return false;
            return (a.Type == b.Type) && (a.Id == b.Id);
        }
    }

    static class Common
    {
        public static DbObject GetDbObject(DbObjectLocation location)
        {
            // Location must not be null, since its fields are read directly.
            return Core.Db.GetObject(location.Type, location.Id);
        }

        [Localizable(false)]
        public static bool IsValidTelNum(string text, int minLen)
        {
            // With minLen 3 the pattern is ^(\+?)([0-9]{3,})$: "+123" and "123" match, but "12"
            // and "1 23" do not.
            return Regex.IsMatch(text,@"^(\+?)([0-9]{"+ minLen + @",})$");
        }
    }
}
