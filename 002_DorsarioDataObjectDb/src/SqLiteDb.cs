using System;
using System.Globalization;
using System.IO;
using System.Data;
using System.Reflection;
using System.Collections;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.SqlTypes;

namespace Dorsario.Data.ObjectDb
{
    /// <summary>
    /// SQLite implementation with one table per DbObject type and one column per data field. Every
    /// command runs under a lock on the connection object.
    /// </summary>
    public class SqLiteDb : IDorsarioDatabase
    {
        private bool _Disposed;
        private string _connectionString;
        private SQLiteConnection _connection;
        /// <summary>
        /// This is set only by TransactionBegin. StoreObjects opens its own transaction and does
        /// not use this field.
        /// </summary>
        private SQLiteTransaction _tran;
        private bool _isTransactionPending;
        private bool _EventsEnabled = true;
        /// <summary>
        /// Prepared UPDATE commands, keyed by the runtime Type. Each is built from the first object
        /// stored and reused with new parameter values until Dispose.
        /// </summary>
        private readonly Hashtable _cachedUpdateCommands = new Hashtable();
        /// <summary>
        /// Prepared INSERT commands, keyed and reused the same way as the UPDATE cache.
        /// </summary>
        private readonly Hashtable _cachedInsertCommands = new Hashtable();
        
        /// <summary>
        /// The constructor does not connect. OpenOrCreate must be called before any query.
        /// </summary>
        public SqLiteDb(string fileName, bool overwriteExisting)
        {
            PrepareDb(fileName, overwriteExisting, null);
        }

        public SqLiteDb(string fileName, bool overwriteExisting, string connectionString)
        {
            PrepareDb(fileName, overwriteExisting, connectionString);
        }

        private void PrepareDb(string fileName, bool overwriteExisting, string connectionString)
        {
            Close();
            _isTransactionPending = false;
            if (String.IsNullOrEmpty(connectionString))
            {
                // For example, "data.db" gives "Data Source=data.db;Version=3;".
                ConnectionString = "Data Source=" + fileName + ";Version=3;";
            }
            else
            {
                ConnectionString = connectionString;
            }
            // The overwrite check always uses fileName, even when a custom connection string is
            // given.
            if (File.Exists(fileName))
            {
                if (overwriteExisting)
                {
                    // The file is deleted before any connection exists, so OpenOrCreate starts
                    // from a new empty file.
                    File.Delete(fileName);
                }
            }
        }

        private string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                // Changing the string closes an open connection so it is never kept under old
                // settings. OpenOrCreate must be called again afterwards.
                if (_connectionString != value && _connection != null)
                {
                    Close();
                }
                _connectionString = value;
            }
        }

        #region DB-Object-Events
        /// <summary>
        /// raised every time an object changed in database
        /// </summary>
        public event ObjectChangedDelegate DbObjectChanged;  
  
        /// <summary>
        /// raised every time an object was removed from database
        /// </summary>
        public event ObjectDeletedDelegate DbObjectDeleted;         

        /// <summary>
        /// raises the database changed event
        /// </summary>
        /// <param name="obj"></param>
        private void OnDbObjectChanged(DbObject obj)
        {
            // Changes made while events are off are not raised later.
            if (!_EventsEnabled) return; 
       
            
            var handler = DbObjectChanged;
            if (handler != null)
                DbObjectChanged(obj);
        }

        /// <summary>
        /// raises the database deleted event
        /// </summary>
        /// <param name="obj"></param>
        private void OnDbObjectDeleted(DbObject obj)
        {
            if (!_EventsEnabled) return;
            var handler = DbObjectDeleted;
            if (handler != null)
                DbObjectDeleted(obj);
        }

        /// <summary>
        /// if true database events of object changes will be raised
        /// </summary>
        public bool EventsEnabled
        {
            get { return _EventsEnabled; }
            set { _EventsEnabled = value; }
        }
        #endregion

        #region static utility-methods
        /// <summary>
        /// Gets the definition of a field for creating a table.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="fieldName">The name of the field.</param>
        /// <returns>The definition for a table-creation.</returns>
        private static string GetFieldDefinition(Type t, string fieldName)
        {
            var fInfo = Common.GetDataFields(t).Find(f => f.Name == fieldName);
         
            string def = fieldName + " ";
            Type fType = fInfo.FieldType;
            // An enum is stored by its underlying integer type, so an int-based enum becomes an
            // INTEGER column.
            if (fInfo.FieldType.IsEnum)
                fType = Enum.GetUnderlyingType(fInfo.FieldType);
          
            // Full type names are compared in lower case. Any type not listed, such as arrays or
            // classes, becomes BLOB.
            switch (fType.ToString().ToLower())
            {
                case "system.string":
                case "system.char":
                // DateTime is stored as TEXT. Filters write dates as "yyyy-MM-dd HH:mm:ss.FFFFFFF"
                // so that they compare as text.
                case "system.datetime":
                    def += "TEXT ";
                    break;
                case "system.byte":
                case "system.int16":
                case "system.int32":
                case "system.int64":
                case "system.uint16":
                case "system.uint32":
                case "system.uint64":
                    def += "INTEGER ";
                    break;
                // BOOL is not a native SQLite type. The column gets numeric affinity, and filters
                // compare it with 1 or 0.
                case "system.boolean":
                    def += "BOOL ";
                    break;
                case "system.double":
                case "system.single":
                case "system.decimal":
                    def += "REAL ";
                    break;
                default:
                    def += "BLOB ";
                    break;
            }
            // Attributes are appended in the order PRIMARY KEY, UNIQUE, AUTOINCREMENT. SQLite
            // accepts AUTOINCREMENT only on an INTEGER PRIMARY KEY, for example "Id INTEGER
            // PRIMARY KEY AUTOINCREMENT ".
            if (fInfo.GetCustomAttributes(typeof(PrimaryKeyAttribute), true).Length > 0)
            {
                def += "PRIMARY KEY ";
            }
            if (fInfo.GetCustomAttributes(typeof(UniqueAttribute), true).Length > 0)
            {
                def += "UNIQUE ";
            }
            if (fInfo.GetCustomAttributes(typeof(AutoIncrementAttribute), true).Length > 0)
            {
                def += "AUTOINCREMENT ";
            }
            // The trailing space is kept. Callers append "," or ";" directly after it.
            return def;
        }

        /// <summary>
        /// Checks if a table for a given type exists in the database.
        /// </summary>
        private bool TableExists(Type t)
        {
            // Matching on tbl_name also counts the table's index rows, so the count can exceed 1.
            // Only count > 0 matters.
            var tableExistsQuery =
                    "SELECT count(*) FROM sqlite_master WHERE tbl_name='" + Common.GetTableName(t) + "';";
            long count;
            // Most public calls reach the connection through this check first, so a closed
            // database fails here with a SQLiteException.
            if (_connection == null)
            {
               throw new SQLiteException("Database not open / connection error.");
            }
            // Every method locks the same connection object, so commands from different threads
            // run one at a time.
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = tableExistsQuery;
                    // COUNT(*) comes back as Int64, which is why the cast is to long.
                    count = (long)cmd.ExecuteScalar();
                }
            }
            return count > 0;
        }
       
        /// <summary>
        /// Creates the SQL-condition for the filter-statement of a db-query
        /// </summary>
        /// <param name="basicFilter">The filter</param>
        /// <returns>The SQL-String represantation of the filter.</returns>
        private string DbFilterToSql(DbBasicFilter basicFilter)
        {
            // An empty string means "no condition". Callers then omit the WHERE clause.
            if (basicFilter == null || basicFilter.FieldName == "")
            {
                return "";
            }
            // Each term is wrapped in parentheses, so AND, OR and NOT combine without relying on
            // precedence.
            string q = "(" + basicFilter.FieldName;
            switch (basicFilter.CompareKind)
            {
                case ECompareKind.Smaller:
                    q += " < ";
                    break;
                case ECompareKind.SmallerOrEqual:
                    q += " <= ";
                    break;
                case ECompareKind.Greater:
                    q += " > ";
                    break;
                case ECompareKind.GreaterOrEqual:
                    q += " >= ";
                    break;
                case ECompareKind.Equal:
                    q += " = ";
                    break;
                // The three LIKE kinds differ only in where % goes: Contains gives '%v%', EndsWith
                // gives '%v', StartsWith gives 'v%'.
                case ECompareKind.Contains:
                    q += " LIKE ";
                    break;
                case ECompareKind.EndsWith:
                    q += " LIKE ";
                    break;
                case ECompareKind.StartsWith:
                    q += " LIKE ";
                    break;
                default:
                    throw new NotImplementedException(basicFilter.CompareKind + " not implemented.");
            }
            q += "'";
            if (basicFilter.CompareKind == ECompareKind.Contains || basicFilter.CompareKind == ECompareKind.EndsWith)
            {
                q += "%";
            }
            // The value is written as SQLite stores it: booleans as 1/0, dates as ISO text, numbers without the culture's separators
            object filterValue = basicFilter.Value;
            if (filterValue is bool)
            {
                filterValue = (bool)filterValue ? 1 : 0;
            }
            if (filterValue is DateTime)
            {
                filterValue = ((DateTime)filterValue).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            string value = Convert.ToString(filterValue, CultureInfo.InvariantCulture);
            // Doubling single quotes keeps the value inside one SQL literal. For example, O'Neil
            // becomes 'O''Neil'.
            q += value.Replace("'", "''");
            if (basicFilter.CompareKind == ECompareKind.Contains || basicFilter.CompareKind == ECompareKind.StartsWith)
            {
                q += "%";
            }
            q += "'";
            q += ")";
            if (basicFilter.Not)
            {
                // For example, a negated equality gives "(NOT(Name = 'x'))".
                q = "(NOT" + q + ")";
            }
            return q;
        }
        
        /// <summary>
        /// Converts a given db filter into a SQL-filter-condition-string.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>SQL-filter-condition-string.</returns>
        private string DbFilterBaseToSql(DbFilter filter)
        {
            // A null filter yields "", which callers read as no WHERE clause.
            if (filter == null)
            {
                return "";
            }
            if (filter is DbBasicFilter)
            {
                return DbFilterToSql(filter as DbBasicFilter);
            }
            if (filter is DbNestedQueryFilter)
            {
                return DbNestedQueryFilterToSql(filter as DbNestedQueryFilter);
            }
            if (filter is DbFilterCombination)
            {
                return DbFilterCombinationToSql(filter as DbFilterCombination);
            }
            throw new NotSupportedException("Filtertyp wird nicht unterstützt. " + filter.GetType());
        }
        
        /// <summary>
        /// Converts a DbNestedQueryFilter into a SQL-query
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private string DbNestedQueryFilterToSql(DbNestedQueryFilter filter)
        {
            if (filter == null)
            {
                return "";
            }
            // For example, OuterField OwnerId, InnerField Id and inner table Person give "(OwnerId
            // IN (SELECT Id FROM Person WHERE ...))". The inner filter is converted recursively,
            // so nesting can go to any depth.
            string q = "(" + filter.OuterField + " IN (SELECT " + filter.InnerField;
            q += " FROM " + Common.GetTableName(filter.InnerType);
            if (filter.InnerFilter != null)
            {
                string innerFilter = DbFilterBaseToSql(filter.InnerFilter);
                // An empty inner filter leaves out WHERE, so the subquery returns every inner row.
                if (innerFilter != "")
                {
                    q += " WHERE " + innerFilter;
                }
            }
            q += "))";
            if (filter.Not)
            {
                q = "(NOT" + q + ")";
            }
            return q;
        }

        /// <summary>
        /// Converts the combination filter into a SQL-query.
        /// </summary>
        /// <param name="combination"></param>
        /// <returns></returns>
        private string DbFilterCombinationToSql(DbFilterCombination combination)
        {
            string left = DbFilterBaseToSql(combination.Left);
            string right = DbFilterBaseToSql(combination.Right);

            // When both sides are empty the result is "", and any NOT on the combination is
            // dropped with it.
            if (String.IsNullOrEmpty(left) && String.IsNullOrEmpty(right))
            {
                return "";
            }

            String q;
            // When one side is empty, the other side is used alone and the operator is ignored.
            if (string.IsNullOrEmpty(left))
            {
                q = right;
            }
            else if (string.IsNullOrEmpty(right))
            {
                q = left;
            }
            else
            {
                q = "(" + left;
                switch (combination.Operator)
                {
                    case ECombinationKind.And:
                        q += " AND ";
                        break;
                    case ECombinationKind.Or:
                        q += " OR ";
                        break;
                }
                q += right + ")";
            }
            if (combination.Not)
            {
                q = "(NOT" + q + ")";
            }
            return q;
        }

        /// <summary>
        /// Converts an order rule into a SQL-ORDER-BY-statement.
        /// </summary>
        /// <param name="rule">The order-rule.</param>
        /// <returns>The SQL-ORDER-BY-statement.</returns>
        private string DbOrderRuleToSql(DbOrderRule rule)
        {
            if (rule == null)
            {
                return "";
            }
            DbOrderRule curRule;
            string q = "";
            // This follows the SubOrderRule chain, with one sort key per rule. For example, Name
            // ascending then Id descending gives "Name ASC, Id DESC".
            for (curRule = rule; curRule != null; curRule = curRule.SubOrderRule)
            {
                q += curRule.FieldName;
                // Any direction other than Ascending sorts descending.
                if (curRule.Direction == ESortDirection.Ascending)
                {
                    q += " ASC, ";
                }
                else
                {
                    q += " DESC, ";
                }
            }
            if (q.EndsWith(", "))
            {
                q = q.Remove(q.Length - 2, 2);
            }
            return q;
        }

        private string DbCreateGroupString(string[] groupFields)
        {
            string q = "";
            if (groupFields != null && groupFields.Length > 0)
            {
                foreach(string field in groupFields)
                {
                    q += field + ", ";
                }
                // This strips the last ", ". For example, {"A","B"} gives "A, B".
                return q.Remove(q.Length - 2, 2);
            }
            return "";
        }
        
        /// <summary>
        /// Executes a select query on the database.
        /// </summary>
        /// <param name="t"> </param>
        /// <param name="query">The query-string.</param>
        /// <returns>A list of the result objects</returns>
        private List<DbObject> ExecSelectQuery(Type t, string query)
        {
            var result = new List<DbObject>();
            
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = query;
                    SQLiteDataReader r = null;
                    try
                    {
                        r = cmd.ExecuteReader();
                        while (r.Read())
                        {
                            // t must have a parameterless constructor.
                            Object obj = Activator.CreateInstance(t);
                            for (int i = 0; i < r.FieldCount; i++)
                            {
                                try
                                {
                                    // Columns map to fields by name. A column with no matching
                                    // field is skipped, such as one left in the table after its
                                    // field was removed from the class.
                                    Common.SetDataFieldValue(obj, r.GetName(i), r[i]);
                                }
                                catch (MissingFieldException)
                                {
                                }
                            }
                            result.Add(obj as DbObject);
                        }
                        r.Close();
                        r.Dispose();
                    }
                    catch (Exception)
                    {
                        // The reader is closed before rethrowing so the connection can run its
                        // next command.
                        if (r != null)
                        {
                            r.Close();
                            r.Dispose();
                        }
                        throw;
                    }
                }
            }
            return result;
        }
        #endregion

        #region Open / Close
        /// <summary>
        /// Connects to the database and saves the connection.
        /// </summary>
        public void OpenOrCreate()
        {
            // Reopening closes the previous connection first. Cached commands are rebound to the
            // new connection when they are next used.
            if (_connection != null) 
                _connection.Close();
            
            // SQLite creates the database file when it is missing, hence "OpenOrCreate".
            _connection = new SQLiteConnection(_connectionString);
            _connection.Open();
        }

        /// <summary>
        /// Closes the connection to the database.
        /// </summary>
        public void Close()
        {
            if (_connection == null)
            {
                return;
            }
            _connection.Close();
            _connection.Dispose();
            // After this, calls that go through TableExists fail with "Database not open" instead
            // of touching a disposed connection.
            _connection = null;
        }

        /// <summary>
        /// gets value indicating if conenction to database is open
        /// </summary>
        public bool IsOpen
        {
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }


        /// <summary>
        /// Begins a transaction with the current connection.
        /// </summary>
        public void TransactionBegin(IsolationLevel isolationLevel)
        {
            // This does nothing when the database is not open. IsTransactionPending keeps its
            // previous value.
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                return;
            }
            // SQLite transactions are per connection, so commands created later on this connection
            // run inside this one.
            _tran = _connection.BeginTransaction(isolationLevel);
            _isTransactionPending = true;
        }

        /// <summary>
        /// Rolls back a transaction from a pending state.
        /// </summary>
        public void TransactionRollback()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                return;
            }
            // Without a started transaction, this only clears the pending flag.
            if (_tran != null)
            {
                _tran.Rollback();
                _tran.Dispose();
                _tran = null;
            }
            _isTransactionPending = false;
        }

        /// <summary>
        /// Commits the current transaction with pending changes.
        /// </summary>
        public void TransactionFinish()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                return;
            }
            if (_tran != null)
            {
                _tran.Commit();
                _tran.Dispose();
                _tran = null;
            }
            _isTransactionPending = false;
        }

        /// <summary>
        /// indicates if transaction was started and not yet committed or rolled back
        /// </summary>
        public bool IsTransactionPending
        {
            get { return _isTransactionPending; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Count entreies with a filter-string for a given type
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        /// <param name="filterStr">Filter-String to restrict-condition</param>
        /// <returns>Number of all coherent filter-entries in the database.</returns>
        public ulong Count<T>(string filterStr) where T : DbObject
        {
            Type t = typeof(T);
            // A missing table counts as 0 instead of throwing.
            if (!TableExists(t))
            {
                return 0;
            }
            string tableName = Common.GetTableName(t);
            string cQuery = "SELECT COUNT(" + Common.GetPrimaryKeyName(t) + ") FROM " + tableName;
            // An empty filterStr means no WHERE clause.
            if (filterStr != "")
            {
                cQuery += " WHERE " + filterStr;
            }

            object result;
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = cQuery;
                    // COUNT always returns exactly one row.
                    SQLiteDataReader rd = cmd.ExecuteReader(CommandBehavior.SingleRow);
                    if (rd.Read())
                    {
                        result = rd[0];
                    }
                    else
                    {
                        rd.Close();
                        return 0;
                    }
                    rd.Close();
                    rd.Dispose();
                }
            }
            ulong count;
            try
            {
                // Any result that fails to convert makes the count 0.
                count = Convert.ToUInt32(result);
            }
            catch
            {
                count = 0;
            }
            return count;
        }

        /// <summary>
        /// Counts all entries with a dbfilter setup for a given type
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        /// <param name="filter">DbFilter for the restrict-condition</param>
        /// <returns>Number of all coherent filter-entries in the database.</returns>
        public ulong Count<T>(DbFilter filter) where T : DbObject
        {
            string filterStr = DbFilterBaseToSql(filter);
            return Count<T>(filterStr);
        }

        /// <summary>
        /// Counts all entries that are featuered on the database.
        /// </summary>
        /// <typeparam name="T">DataType to take in account</typeparam>
        public ulong Count<T>() where T : DbObject
        {
            return Count<T>("");
        }

        /// <summary>
        /// get all column names of a database table
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private List<string> GetColumns(Type t)
        {
            var cols = new List<string>();
            // The restriction array is {catalog, schema, table}; only the table name is set.
            var schema = _connection.GetSchema("Columns", new string[3] { null, null, Common.GetTableName(t) });
            foreach (DataRow row in schema.Rows)
            {
                cols.Add((string)row["column_name"]);
            }
            return cols;
        }

        /// <summary>
        /// Creates a table for a new type in the database.
        /// </summary>
        public void RegisterType(Type t)
        {
            string tableName = Common.GetTableName(t);
            // A new table is created with every data field. An existing table only gets the
            // columns it is missing.
            if (!TableExists(t))
            {

                string query = "CREATE TABLE IF NOT EXISTS " + tableName;
            
                try
                {
                    // This call is made only for its exception. A type without a primary key fails
                    // here, before any SQL runs.
                    Common.GetPrimaryKeyName(t);
                }
                catch (Exception e)
                {
                    throw new SQLiteException(e.Message);
                }

                query += "(";
                foreach (FieldInfo fi in Common.GetDataFields(t))
                {
                    query += GetFieldDefinition(t, fi.Name) + ",";
                }

                // This removes the trailing comma after the last column definition.
                query = query.Remove(query.Length - 1, 1);
                query += ");";
                lock (_connection)
                {
                    using (var cmd = _connection.CreateCommand())
                    {
                        cmd.CommandText = query;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                var columns = GetColumns(t);
                foreach (FieldInfo fi in Common.GetDataFields(t))
                {
                    bool exists = false;
                    foreach (var col in columns)
                    {
                        // SQLite column names are case-insensitive, so the match ignores case.
                        if (String.Equals(col, fi.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        // SQLite's ADD COLUMN cannot add PRIMARY KEY or UNIQUE columns. A new
                        // field carrying those attributes makes this statement fail.
                        string alterQuery = "ALTER TABLE " + tableName + " ADD COLUMN " + GetFieldDefinition(t, fi.Name);
                        alterQuery += ";";

                        lock (_connection)
                        {
                            using (var cmd = _connection.CreateCommand())
                            {
                                cmd.CommandText = alterQuery;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a table for a new type in the database.
        /// </summary>
        public void RegisterType<T>() where T : DbObject
        {
            RegisterType(typeof(T));
        }

        /// <summary>
        /// Drops the table for a type.
        /// </summary>
        public void UnregisterType(Type t)
        {
            string tableName = Common.GetTableName(t);
            // IF EXISTS makes dropping an absent table a no-op.
            string cmdString = "DROP TABLE IF EXISTS " + tableName;
            
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = cmdString;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Drops the table for a type.
        /// </summary>
        public void UnregisterType<T>() where T : DbObject
        {
            UnregisterType(typeof(T));
        }

        /// <summary>
        /// Checks if a table for a given type exists in the database.
        /// </summary>
        public bool TypeRegistered<T>()
        {
            return TableExists(typeof(T));
        }

        /// <summary>
        /// Creates a table for storing object informations for a better access by a field.
        /// </summary>
        /// <param name="fieldName">The field.</param>
        /// <param name="unique">true if the index should be unique</param>
        public void CreateIndexTable<T>(string fieldName, bool unique) where T : DbObject
        {
            Type t = typeof(T);
            // For example, field Name gives the index name "IDXName".
            string indexName = "IDX" + fieldName;
            string tableName = Common.GetTableName(t);
            
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = "CREATE ";
                    if (unique)
                    {
                        cmd.CommandText += "UNIQUE ";
                    }
                    // IF NOT EXISTS makes repeat calls do nothing. An existing index of that name
                    // stays unchanged even if the unique flag differs.
                    cmd.CommandText += "INDEX IF NOT EXISTS " + indexName + " ON " + tableName + "(" + fieldName + ");";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Drops all the tables in the database.
        /// </summary>
        public void Clear()
        {
            // All names are read and the reader is closed before any drop, because SQLite refuses
            // to drop a table while a statement on the schema is still running.
            var getTableQuery = "SELECT * FROM sqlite_master WHERE type='table';";
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = getTableQuery;
                    
                    SQLiteDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                    var table = new List<string>();
                    while (rd.Read())
                    {
                        table.Add((string)rd["tbl_name"]);
                    }
                    rd.Close();
                    rd.Dispose();

                    foreach (var t in table)
                    {
                        // sqlite_sequence (kept by AUTOINCREMENT) belongs to SQLite and may not be dropped
                        if (t.StartsWith("sqlite_")) continue;
                        getTableQuery = "DROP TABLE " + t;
                        var dropCmd = _connection.CreateCommand();
                        dropCmd.CommandText = getTableQuery;
                        dropCmd.ExecuteNonQuery();
                        dropCmd.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Gets an object by id.
        /// </summary>
        /// <returns>The object or null.</returns>
        public T GetObject<T>(ulong objId) where T : DbObject
        {
            return GetObject(typeof (T), objId) as T;
        }

        /// <summary>
        /// The id goes through an Equal filter on the primary key as a quoted literal, for example
        /// "(Id = '5')".
        /// </summary>
        public DbObject GetObject(Type t, ulong objId)
        {
            var f = new DbBasicFilter
                        {
                            FieldName = Common.GetPrimaryKeyName(t),
                            Value = objId,
                            CompareKind = ECompareKind.Equal
                        };
            return GetObject(t, f);
        }

        /// <summary>
        /// Gets an object by a filter.
        /// </summary>
        /// <param name="filter">The filter to use.</param>
        /// <returns>An object if one was found, else null.</returns>
        public T GetObject<T>(DbFilter filter) where T : DbObject
        {
            return GetObject(typeof (T), filter) as T;
        }

        /// <summary>
        /// Gets an object by a filter.
        /// </summary>
        /// <param name="filter">The filter to use.</param>
        /// <param name="orderRule">The order rule to use. This decides which object to prefer if more than one was found.</param>
        /// <returns>An object if one was found, else null.</returns>
        public T GetObject<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject
        {
            return GetObject(typeof(T), filter, orderRule) as T;
        }

        /// <summary>
        /// Gets an object by a filter.
        /// </summary>
        /// <param name="t">The type to look for.</param>
        /// <param name="filter">The filter to use.</param>
        /// <returns>An object if one was found, else null.</returns>
        public DbObject GetObject(Type t, DbFilter filter)
        {
            return GetObject(t, filter, null);
        }

        /// <summary>
        /// Gets an object by a filter.
        /// </summary>
        /// <param name="t">The type to look for.</param>
        /// <param name="filter">The filter to use.</param>
        /// <param name="orderRule">The order rule to use. This decides which object to prefer if more than one was found.</param>
        /// <returns>An object if one was found, else null.</returns>
        public DbObject GetObject(Type t, DbFilter filter, DbOrderRule orderRule)
        {
            // A missing table gives null.
            if (!TableExists(t))
            {
                return null;
            }
            DbObject result = null;
            SQLiteDataReader rd = null;
            string tableName = Common.GetTableName(t);
            string filterString = DbFilterBaseToSql(filter);
            string orderString = DbOrderRuleToSql(orderRule);
            var q = new StringBuilder("SELECT * FROM ").Append(tableName);
            try
            {
                if (filterString != "")
                {
                    q.Append(" WHERE ").Append(filterString);
                }
                if (orderString != "")
                {
                    q.Append(" ORDER BY ").Append(orderString);
                }
                q.Append(';');
                lock (_connection)
                {
                    using (var cmd = _connection.CreateCommand())
                    {
                        cmd.CommandText = q.ToString();
                        cmd.Prepare();
                        // SingleRow reads only the first row. With an order rule, that is the
                        // first row by that order.
                        rd = cmd.ExecuteReader(CommandBehavior.SingleRow);
                        if (!rd.Read())
                        {
                            rd.Close();
                            rd.Dispose();
                            return null;
                        }
                        result = Activator.CreateInstance(t) as DbObject;
                        for (int i = 0; i < rd.FieldCount; i++)
                        {
                            try
                            {
                                Common.SetDataFieldValue(result, rd.GetName(i), rd[i]);
                            }
                            catch (MissingFieldException)
                            {
                            }
                        }
                    }
                }
            }
            catch (SQLiteException e)
            {
                // Only the message survives. Callers see a plain Exception, not a SQLiteException.
                throw new Exception(e.Message);
            }
            finally
            {
                // This closes the reader on every path, including the early return.
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
            return result;
        }
        #endregion
        #region Select
        /// <summary>
        /// SQL syntax requires the clause order WHERE, GROUP BY, ORDER BY.
        /// </summary>
        private List<DbObject> Select(Type t, string filterStr, string sortStr, string groupStr)
        {
            if (!TableExists(t))
            {
                return new List<DbObject>();
            }
            string tableName = Common.GetTableName(t);
            string selQuery = "SELECT ";
            selQuery += "* FROM " + tableName;
            if (!String.IsNullOrEmpty(filterStr))
            {
                selQuery += " WHERE " + filterStr;
            }
            if (!String.IsNullOrEmpty(groupStr))
            {
                selQuery += " GROUP BY " + groupStr;
            }
            if (!String.IsNullOrEmpty(sortStr))
            {
                selQuery += " ORDER BY " + sortStr;
            }
            selQuery += ";";
            return ExecSelectQuery(t, selQuery);
        }

        public List<T> Select<T>() where T : DbObject
        {
            // Nulls for every clause select the whole table.
            return Select(typeof(T), null, null, null).ConvertAll<T>(d => d as T);
            
        }

        public List<T> Select<T>(string filterStr) where T : DbObject
        {
            // filterStr is used verbatim as the WHERE condition.
            return Select(typeof(T), filterStr).ConvertAll<T>(e => e as T);
        }

        public List<T> Select<T>(DbFilter filter) where T : DbObject
        {
            return Select<T>(filter, null);
        }

        public List<T> Select<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject
        {
            return Select<T>(filter, orderRule, null);
        }

        public List<T> Select<T>(DbFilter filter, DbOrderRule orderRule, string[] groupby) where T : DbObject
        {
            var filterStr = DbFilterBaseToSql(filter);
            var groupStr = DbCreateGroupString(groupby);
            var sortStr = DbOrderRuleToSql(orderRule);
            return Select(typeof(T), filterStr, sortStr, groupStr).ConvertAll<T>(f => f as T);
        }

        /// <summary>
        /// Gets a list of all objects of a type.
        /// </summary>
        /// <param name="t">The type.</param>
        /// <returns>A list of all available objects for this type.</returns>
        public List<DbObject> Select(Type t)
        {
            return Select(t, null, null, null);
        }
        /// <summary>
        /// Gets a list of all objects of a type and filters them by a filter string.
        /// </summary>
        /// <param name="t">The type.</param>
        /// <param name="filterStr">The filter string to apply.</param>
        /// <returns>A list of all objects suiting the filter.</returns>
        public List<DbObject> Select(Type t, string filterStr)
        {
            return Select(t, filterStr, null, null);
        }
        /// <summary>
        /// Gets a list of all objects of a type and filters them by a filter object.
        /// </summary>
        /// <param name="t">The type</param>
        /// <param name="filter">The filter object to apply.</param>
        /// <returns>A list of all objects suiting the filter.</returns>
        public List<DbObject> Select(Type t, DbFilter filter)
        {
            string filterStr = DbFilterBaseToSql(filter);
            // Both "" and null mean no ORDER BY.
            return Select(t, filterStr, "", null);
        }
        #endregion
        #region Store
        /// <summary>
        /// Stores an object as a new object by inserting and setting the new id on the object.
        /// </summary>
        /// <param name="obj">The object to store</param>
        /// <returns>the new id of the object</returns>
        public ulong StoreAsNewObject(DbObject obj)
        {
            return StoreObject(obj, true);
        }

        /// <summary>
        /// Stores an object to the database, onyl if it has already been stored to it.
        /// </summary>
        /// <param name="obj">The object</param>
        /// <returns>the id</returns>
        public ulong StoreObject(DbObject obj)
        {
            return StoreObject(obj, false);
        }

        /// <summary>
        /// forceNewDbEntry inserts even when obj already has an id, and obj then gets the new id.
        /// </summary>
        private ulong StoreObject(DbObject obj, bool forceNewDbEntry)
        {
            if (obj == null)
            {
                throw new ArgumentException("Object can not be NULL.");
            }

            var query = new StringBuilder();
            var fieldList = new StringBuilder();
            var values = new StringBuilder();

            var tableName = Common.GetTableName(obj.GetType());
            var idField = Common.GetPrimaryKeyName(obj.GetType());
            ulong id;
            if (forceNewDbEntry)
            {
                id = 0;
            }
            else
            {
                // The key field must hold a ulong. An id of 0 means "not yet stored" and takes the
                // insert path.
                id = (ulong)Common.GetDataFieldValue(obj, idField);
            }

            var objType = obj.GetType();

            lock (_connection)
            {
                //make sure any side-effects from invokation of accessors finish before caching, otherwise filed list can change between caching and actual data binding
                var dataFields = Common.GetDataFields(objType);

                //check for cached command and initialize if necessary
                if (id > 0)
                {
                    SQLiteCommand cmd;
                    try
                    {
                        // The cache is keyed by the runtime type, so each derived type gets its
                        // own command.
                        cmd = _cachedUpdateCommands[objType] as SQLiteCommand;
                    }
                    catch (KeyNotFoundException) 
                    {
                        cmd = null;
                    }
                    SQLiteParameter param;
                    
                    if (cmd == null)
                    {
                        cmd = _connection.CreateCommand();
                        query.Append("UPDATE ").Append(tableName).Append(" SET ");
                        foreach (var dfield in dataFields)
                        {
                            if (dfield.Name != idField)
                            {
                                // For example, field Name adds "Name=@Name,".
                                fieldList.Append(dfield.Name).Append("=@").Append(dfield.Name).Append(",");
                                object value = Common.GetDataFieldValue(obj, dfield.Name);
                                // float and double are bound as strings with ',' replaced by '.'.
                                // A decimal-comma culture still yields, for example, "1.5".
                                if (value is float || value is double)
                                {
                                    value = value.ToString().Replace(",", ".");
                                }
                                param = new SQLiteParameter();
                                param.ParameterName = "@" + dfield.Name;
                                param.Value = value;
                                // Other non-string reference values, such as byte[], are bound as
                                // Binary for BLOB columns. The cached parameter keeps this DbType
                                // for later objects.
                                if (value is ValueType == false && value is string == false)
                                {
                                    param.DbType = DbType.Binary;
                                }
                                cmd.Parameters.Add(param);
                            }
                        }
                        fieldList.Length -= 1;
                        query.Append(fieldList).Append(" WHERE ").Append(idField).Append("=@")
                            .Append(idField)
                            .Append(";");
                        // The key parameter is added last. The UPDATE matches the row by primary
                        // key.
                        cmd.Parameters.Add(new SQLiteParameter("@" + idField, id));
                        cmd.CommandText = query.ToString();
                        cmd.Prepare();

                        // The field list of the cached statement is fixed by the first object of
                        // this type.
                        _cachedUpdateCommands.Add(objType, cmd);
                    }
                    else
                    {
                        //reuse cached statement
                        foreach (var dfield in dataFields)
                        {
                            if (dfield.Name != idField)
                            {
                                // After OpenOrCreate replaces the connection, the cached command
                                // is moved to the new one.
                                if(cmd.Connection != _connection)
                                    cmd.Connection = _connection;
                                object value = Common.GetDataFieldValue(obj, dfield.Name);
                                if (value is float || value is double)
                                {
                                    value = value.ToString().Replace(",", ".");
                                }
                                 cmd.Parameters["@" + dfield.Name].Value = value;
                            }
                        }
                        cmd.Parameters["@" + idField].Value = id;
                    }

                    cmd.ExecuteNonQuery();
                }
                else
                {
                    //check for cached command and initialize if necessary
                    SQLiteCommand cmd;
                    try
                    {
                        cmd = _cachedInsertCommands[objType] as SQLiteCommand;
                    }
                    catch (KeyNotFoundException) 
                    { 
                        cmd = null; 
                    }
                    if (cmd == null)
                    {
                        cmd = _connection.CreateCommand();
                        query.Append("INSERT INTO ").Append(tableName);
                        foreach (var dfield in dataFields)
                        {
                            if (dfield.Name != idField)
                            {
                                fieldList.Append(dfield.Name).Append(",");
                                values.Append("@").Append(dfield.Name).Append(",");
                                object value = Common.GetDataFieldValue(obj, dfield.Name);
                                if (value is float || value is double)
                                {
                                    value = value.ToString().Replace(",", ".");
                                }
                                var param = new SQLiteParameter();
                                param.ParameterName = "@" + dfield.Name;
                                param.Value = value;
                                if (value is ValueType == false && value is string == false)
                                {
                                    param.DbType = DbType.Binary;
                                }
                                cmd.Parameters.Add(param);
                            }
                        }
                        if (fieldList.Length > 0 && values.Length > 0)
                        {
                            fieldList.Length -= 1;
                            values.Length -= 1;
                            // The key column is left out so SQLite assigns the rowid. The result
                            // looks like "INSERT INTO T(Name,Age) VALUES(@Name,@Age);SELECT
                            // last_insert_rowid();". ExecuteScalar returns the value from the
                            // SELECT.
                            query.Append("(").Append(fieldList).Append(")").Append(" VALUES(").Append(values).Append(");");
                            query.Append("SELECT last_insert_rowid();");
                        }
                        cmd.CommandText = query.ToString();
                        cmd.Prepare();

                        _cachedInsertCommands.Add(objType, cmd);
                    }
                    else
                    {
                        //reuse cached statement
                        foreach (var dfield in dataFields)
                        {
                            //connection changed?
                            if(cmd.Connection != _connection)
                              cmd.Connection = _connection;
                              
                            if (dfield.Name != idField)
                            {
                                object value = Common.GetDataFieldValue(obj, dfield.Name);
                                if (value is float || value is double)
                                {
                                    value = value.ToString().Replace(",", ".");
                                }
                                cmd.Parameters["@" + dfield.Name].Value = value;
                            }
                        }
                    }
                    
                    id = Convert.ToUInt64(cmd.ExecuteScalar());
                   
                    // The new id is written back, so a later StoreObject on this object updates
                    // instead of inserting again.
                    Common.SetDataFieldValue(obj, idField, id);
                }
            }
            // The event is raised after the lock is released, so handlers do not hold up other
            // threads.
            OnDbObjectChanged(obj);
            return id;
        }


        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// </summary>
        public void StoreObjects(List<DbObject> dbObjects)
        {
            // A List<DbObject> is passed on with T = DbObject.
            StoreObjects<DbObject>(dbObjects);
        }

        /// <summary>
        /// Stores multiple object to the database in a transaction to improve performance.
        /// </summary>
        public void StoreObjects<T>(List<T> dbObjects) where T : DbObject
        {
            // One transaction wraps all stores, and each store joins it through the shared
            // connection. If a store throws, the transaction is disposed uncommitted and rolled
            // back. Events are raised per object before the commit.
            using (SQLiteTransaction tran = _connection.BeginTransaction())
            {
                foreach (T obj in dbObjects)
                {
                    StoreObject(obj);
                }
                tran.Commit();
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="obj">The object to delete.</param>
        public void DeleteObject(DbObject obj)
        {
            Type t = obj.GetType();
            string idField = Common.GetPrimaryKeyName(t);
            // The key field must hold a ulong.
            var id = (ulong)Common.GetDataFieldValue(obj, idField);
            string tableName = Common.GetTableName(t);
            string delQuery = "DELETE FROM " + tableName;
            // For example, this gives "DELETE FROM T WHERE Id='5';".
            delQuery += " WHERE " + idField + "='" + id + "';";
            
            lock (_connection)
            {
                using (var cmd = _connection.CreateCommand())
                {
                    cmd.CommandText = delQuery;
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                }
            }
            // The event fires after the row is gone, while obj still carries its id.
            OnDbObjectDeleted(obj); 
        }
        #endregion

        #region Exists
        
        /// <summary>
        /// Checks if an object with the given type and id exists in the database.
        /// </summary>
        /// <param name="id">The id of the object.</param>
        /// <returns>Returns true if the object exists, false otherwise.</returns>
        public bool ObjectExists<T>(ulong id) where T : DbObject
        {
            // True exactly when GetObject finds a row for this id.
            return GetObject<T>(id) != null;
        }

        /// <summary>
        /// Checks if an object with the given type and filter exists in the database.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>returns the id if found. 0 otherwise</returns>
        public ulong ObjectExists<T>(DbFilter filter) where T : DbObject
        {
            Type t = typeof(T);
            ulong found;
            SQLiteDataReader rd = null;
            try
            {
                string tableName = Common.GetTableName(t);
                // Only the key column is read. The result is the key of the first matching row.
                string query = "SELECT " + Common.GetPrimaryKeyName(t) + " FROM " + tableName;
                string filterString = DbFilterBaseToSql(filter);
                if (filterString != "")
                {
                    query += " WHERE " + filterString;
                }

                query += ";";
                // Unlike GetObject, this does not check for the table first. A missing table
                // surfaces as a plain Exception.
                lock (_connection)
                {
                    using (var cmd = _connection.CreateCommand())
                    {
                        cmd.CommandText = query;
                        rd = cmd.ExecuteReader(CommandBehavior.SingleRow);
                        if (!rd.Read())
                        {
                            rd.Close();
                            rd.Dispose();
                            // 0 is returned when no row matches.
                            return 0;
                        }
                        found = Convert.ToUInt64(rd[0]);
                        rd.Close();
                        rd.Dispose();
                    }
                }
            }
            catch (SQLiteException e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
            return found;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                // On the finalizer path (disposing false) no managed objects are touched, since
                // they may already have been finalized.
                if (disposing)
                {
                    // The transaction is disposed before its connection.
                    if (_tran != null)
                    {
                        _tran.Dispose();
                    }
                    if (_connection != null)
                    {
                        _connection.Close();
                        _connection.Dispose();
                    }

                    //cleanup command caches
                    foreach (DictionaryEntry d in _cachedInsertCommands)
                    {
                         ((SQLiteCommand)d.Value).Dispose();
                    }
                    foreach (DictionaryEntry d in _cachedUpdateCommands)
                    {
                        ((SQLiteCommand)d.Value).Dispose();
                    }
                }
                _Disposed = true;
            }
        }

        ~SqLiteDb()
        {
            Dispose(false);
        }


     
        #endregion
    }
}
