using System;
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
        /// Raised after an object is stored or updated, and only while EventsEnabled is true.
        /// </summary>
        event ObjectChangedDelegate   DbObjectChanged;
        event ObjectDeletedDelegate   DbObjectDeleted;
        bool                          EventsEnabled { get; set; }

        void               OpenOrCreate();
        void               Close();
        bool               IsOpen { get; }

        void               RegisterType<T>() where T : DbObject;
        void               RegisterType(Type t);
        void               UnregisterType<T>() where T : DbObject;
        void               UnregisterType(Type t);

        /// <summary> Returns the requested object. Returns null if not found. </summary>
        T GetObject<T>(ulong objId) where T : DbObject;

        /// <summary> Returns the first object to match the given filter. Returns null, if no object matches. </summary>
        T GetObject<T>(DbFilter filter) where T : DbObject;
        /// <summary>
        /// When several objects match, the order rule decides which one counts as first.
        /// </summary>
        T GetObject<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;

        /// <summary> Returns the requested object as a DbObject. Returns null, if not found. </summary>
        DbObject GetObject(Type t, ulong objId);
        /// <summary>
        /// Non-generic form for callers that only know the type at runtime; returns null when
        /// nothing matches.
        /// </summary>
        DbObject GetObject(Type t, DbFilter filter);

        /// <summary> Returns all objects with a type of T (incl. derived types). Returns an empty list if there are no objects to return. </summary>
        List<T> Select<T>() where T : DbObject;
        /// <summary>
        /// The filter is given as a string instead of a built DbFilter.
        /// </summary>
        List<T> Select<T>(string filterStr) where T : DbObject;
        List<T> Select<T>(DbFilter filter) where T : DbObject;
        List<T> Select<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject;

        /// <summary> Returns all objects with a type of T (incl. derived types) as a DbObject list. Returns an empty list if there are no objects to return. </summary>
        List<DbObject> Select(Type t);
        List<DbObject> Select(Type t, string filterStr);
        List<DbObject> Select(Type t, DbFilter filter);

        /// <summary> Returns the number of matching objects. </summary>
        ulong Count<T>(DbFilter filter) where T : DbObject;
        ulong Count<T>(string filterStr) where T : DbObject;
        ulong Count<T>() where T : DbObject;

        /// <summary>
        /// Stores the given object in the database.
        /// Returns the unique id of the sotred/updated object.
        /// </summary>
        ulong StoreObject  (DbObject obj);

        /// <summary>
        /// Stores the given object as a new object and returns its unique id.
        /// </summary>
        ulong StoreAsNewObject(DbObject obj);

        /// <summary>
        /// Stores the given objects in the database as fast as possible.
        /// Objects that already exist will be updated, new objects will be inserted.
        /// </summary>
        void StoreObjects(List<DbObject> dbObjects);

        /// <summary>
        /// Raises DbObjectDeleted with the removed object while EventsEnabled is true.
        /// </summary>
        void DeleteObject  (DbObject obj);
        void Clear     ();

        bool    ObjectExists<T>(ulong id) where T : DbObject;
        /// <summary>
        /// Returns a ulong instead of a bool, so the caller gets a number for the matching objects
        /// rather than a yes or no.
        /// </summary>
        ulong   ObjectExists<T>(DbFilter filter) where T : DbObject;
    }

    public delegate void ObjectChangedDelegate(DbObject changedObject);
    public delegate void ObjectDeletedDelegate(DbObject changedObject);
}
