using System;
using System.Data;
using System.Collections.Generic;

namespace Dorsario.Data.ObjectDb
{
    /// <summary>
    /// Storage contract for DbObject-derived types; a type is registered before its objects are
    /// stored or queried, and Dispose releases the connection.
    /// </summary>
    public interface IDorsarioDatabase : IDisposable 
    {
        /// <summary>
        /// if true database events of object changes will be raised
        /// </summary>
        bool EventsEnabled { get; set; }
        /// <summary>
        /// raised every time an object changed in database
        /// Raised after an object is stored or updated, and only while EventsEnabled is true.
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

        /// <summary>
        /// Creates the table for the type, or adds the columns its data fields lack when the table
        /// already exists. Columns are never removed or retyped here.
        /// </summary>
        void RegisterType(Type t);
        void RegisterType<T>() where T : DbObject;
        /// <summary>
        /// Drops the type's table and every object stored in it. A table that does not exist is not
        /// an error.
        /// </summary>
        void UnregisterType(Type t);
        void UnregisterType<T>() where T : DbObject;

        /// <summary>
        /// True when a table for T exists. T has no DbObject constraint, so any type can be asked
        /// about.
        /// </summary>
        bool TypeRegistered<T>();

        /// <summary>
        /// The index name is built only from the field name. A later call for another type with the
        /// same field name leaves the existing index as it is.
        /// </summary>
        void CreateIndexTable<T>(string fieldName, bool unique) where T : DbObject;

        /// <summary>
        /// Drops every table in the database, not only registered ones. SQLite's own sqlite_ tables
        /// are kept.
        /// </summary>
        void Clear();

        /// <summary> Returns the requested object. Returns null if not found. </summary>
        T GetObject<T>(ulong objId) where T : DbObject;
        /// <summary> Returns the requested object as a DbObject. Returns null, if not found. </summary>
        DbObject GetObject(Type t, ulong objId);

        /// <summary> Returns the first object to match the given filter. Returns null, if no object matches. </summary>
        T GetObject<T>(DbFilter filter) where T : DbObject;
        /// <summary>
        /// Non-generic form for callers that only know the type at runtime; returns null when
        /// nothing matches.
        /// </summary>
        DbObject GetObject(Type t, DbFilter filter);

        /// <summary>
        /// When several objects match, the order rule decides which one counts as first.
        /// </summary>
        T GetObject<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;
        /// <summary>
        /// Returns null both when the type's table is missing and when no row matches.
        /// </summary>
        DbObject GetObject(Type t, DbFilter filter, DbOrderRule orderRule);

        /// <summary> Returns all objects with a type of T (incl. derived types). Returns an empty list if there are no objects to return. </summary>
        List<T> Select<T>() where T : DbObject;
        /// <summary>
        /// The filter is given as a string instead of a built DbFilter.
        /// </summary>
        List<T> Select<T>(string filterStr) where T : DbObject;
        /// <summary>
        /// A null or empty filter selects every object of the type.
        /// </summary>
        List<T> Select<T>(DbFilter filter) where T : DbObject;
        List<T> Select<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;
        /// <summary>
        /// The groupby names are joined with commas into a GROUP BY clause. A null or empty array
        /// adds no grouping.
        /// </summary>
        List<T> Select<T>(DbFilter filter, DbOrderRule orderRule, string[] groupby) where T : DbObject;
        /// <summary> Returns all objects with a type of T (incl. derived types) as a DbObject list. Returns an empty list if there are no objects to return. </summary>
        List<DbObject> Select(Type t);
        /// <summary>
        /// filterStr is placed after WHERE exactly as written.
        /// </summary>
        List<DbObject> Select(Type t, string filterStr);
        List<DbObject> Select(Type t, DbFilter filter);

        /// <summary>
        /// Stores the given object as a new object and returns its unique id.
        /// </summary>
        ulong StoreAsNewObject(DbObject obj);
        /// <summary>
        /// Stores the given object in the database.
        /// Returns the unique id of the sotred/updated object.
        /// </summary>
        ulong StoreObject(DbObject obj);
        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// Objects that already exist will be updated, new objects will be inserted.
        /// </summary>
        void StoreObjects(List<DbObject> dbObjects);
        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// </summary>
        void StoreObjects<T>(List<T> dbObjects) where T : DbObject;
        /// <summary>
        /// Raises DbObjectDeleted with the removed object while EventsEnabled is true.
        /// </summary>
        void DeleteObject(DbObject obj);

        bool ObjectExists<T>(ulong id) where T : DbObject;
        /// <summary>
        /// Returns a ulong instead of a bool, so the caller gets a number for the matching objects
        /// rather than a yes or no.
        /// </summary>
        ulong ObjectExists<T>(DbFilter filter) where T : DbObject;
    }

    /// <summary>
    /// The argument is the instance that was stored, with its id already set.
    /// </summary>
    public delegate void ObjectChangedDelegate(DbObject changedObject);
    /// <summary>
    /// The argument is the instance that was deleted. It still holds its old id.
    /// </summary>
    public delegate void ObjectDeletedDelegate(DbObject changedObject);
}
