using System;
using System.Data;
using System.Collections.Generic;

namespace Dorsario.Data.ObjectDb
{
    public interface IDorsarioDatabase : IDisposable 
    {
        /// <summary>
        /// if true database events of object changes will be raised
        /// </summary>
        bool EventsEnabled { get; set; }
        /// <summary>
        /// raised every time an object changed in database
        /// </summary>
        event ObjectChangedDelegate DbObjectChanged;
        /// <summary>
        /// raised every time an object was removed from database
        /// </summary>
        event ObjectDeletedDelegate DbObjectDeleted;
        /// <summary>
        /// Connects to the database and saves the connection.
        /// </summary>
        void OpenOrCreate();

        /// <summary>
        /// Closes the connection to the database.
        /// </summary>
        void Close();

        /// <summary>
        /// gets value indicating if conenction to database is open
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// indicates if transaction was started and not yet committed or rolled back
        /// </summary>
        bool IsTransactionPending { get; }
        /// <summary>
        /// Begins a transaction with the current connection.
        /// </summary>
        void TransactionBegin(System.Data.IsolationLevel isolationLevel);

        /// <summary>
        /// Rolls back a transaction from a pending state.
        /// </summary>
        void TransactionRollback();

        /// <summary>
        /// Commits the current transaction with pending changes.
        /// </summary>
        void TransactionFinish();

        /// <summary>
        /// Count entreies with a filter-string for a given type
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        /// <param name="filterStr">Filter-String to restrict-condition</param>
        /// <returns></returns>
        ulong Count<T>(string filterStr) where T : DbObject;

        /// <summary>
        /// Counts all entries with a dbfilter setup for a given type
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        /// <param name="filter">DbFilter for the restrict-condition</param>
        /// <returns></returns>
        ulong Count<T>(DbFilter filter) where T : DbObject;

        /// <summary>
        /// Counts all entries that are featuered on the database.
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        /// <returns></returns>
        ulong Count<T>() where T : DbObject;

        void RegisterType(Type t);
        void RegisterType<T>() where T : DbObject;
        void UnregisterType(Type t);
        void UnregisterType<T>() where T : DbObject;

        bool TypeRegistered<T>();

        void CreateIndexTable<T>(string fieldName, bool unique) where T : DbObject;

        void Clear();

        T GetObject<T>(ulong objId) where T : DbObject;
        DbObject GetObject(Type t, ulong objId);

        T GetObject<T>(DbFilter filter) where T : DbObject;
        DbObject GetObject(Type t, DbFilter filter);

        T GetObject<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;
        DbObject GetObject(Type t, DbFilter filter, DbOrderRule orderRule);

        List<T> Select<T>() where T : DbObject;
        List<T> Select<T>(string filterStr) where T : DbObject;
        List<T> Select<T>(DbFilter filter) where T : DbObject;
        List<T> Select<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;
        List<T> Select<T>(DbFilter filter, DbOrderRule orderRule, string[] groupby) where T : DbObject;
        List<DbObject> Select(Type t);
        List<DbObject> Select(Type t, string filterStr);
        List<DbObject> Select(Type t, DbFilter filter);

        ulong StoreAsNewObject(DbObject obj);
        ulong StoreObject(DbObject obj);
        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// </summary>
        void StoreObjects(List<DbObject> dbObjects);
        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// </summary>
        void StoreObjects<T>(List<T> dbObjects) where T : DbObject;
        void DeleteObject(DbObject obj);

        bool ObjectExists<T>(ulong id) where T : DbObject;
        ulong ObjectExists<T>(DbFilter filter) where T : DbObject;
    }
}
