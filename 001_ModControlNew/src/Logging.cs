using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorsario.Data.ObjectDb;

namespace ModControlNew
{
    /// <summary>
    /// Application trace kept in its own SQLite store; every entry is a LogInfo.
    /// </summary>
    class Logging : IDisposable
    {
        #region ================= FIELDS =================
        private readonly SqLiteDb _Db;
        private readonly object _Lock = new object();
        #endregion FIELDS

        #region ================= METHODS =================
        public Logging(SqLiteDb db)
        {
            _Db = db;
            _Db.OpenOrCreate();
            _Db.RegisterType<LogInfo>();
        }

        public void Write(TraceLevel level, string message)
        {
            lock (_Lock)
            {
                _Db.StoreObject(new LogInfo(level, message));
            }
        }

        /// <summary>
        /// Returns the entries of one level in the order they were written.
        /// </summary>
        public List<LogInfo> Get(TraceLevel level)
        {
            lock (_Lock)
            {
                return _Db.Select<LogInfo>(new DbBasicFilter("_Level", (int)level));
            }
        }

        public void Dispose()
        {
            lock (_Lock)
            {
                _Db.Close();
            }
        }
        #endregion METHODS
    }
}
