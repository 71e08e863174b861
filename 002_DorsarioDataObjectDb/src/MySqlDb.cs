using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// Die Klasse MySqlDb implementiert das IDorsarioDatabase-Interface
	/// für eine MySQL Datenbank
	/// </summary>
	public class MySqlDb : IDorsarioDatabase, IDisposable
	{
		private bool _Disposed;                     // Dispose wurde aufgerufen/nicht aufgerufen
		private string _connectionString;           // Verbinungsstring
		private MySqlConnection _connection;        // DB-Connection
		private MySqlTransaction _tran;             // laufende Transaktion
		private bool _isTransactionPending;         // Transaktion begonnen und noch offen

		/// <summary>
		/// Der Konstruktor
		/// </summary>
		/// <param name="dbName">Der Datenbankname</param>
        /// <param name="deleteIfExists">true wenn die Datenbank wenn vorhanden gelöscht werden soll</param>
        /// <param name="connectionString">Verbindungsparameter</param>
        public MySqlDb(string dbName, bool deleteIfExists, string connectionString)
        {
            PrepareDb(dbName, deleteIfExists, connectionString);
		}

        public MySqlDb(string dbName, bool deleteIfExists, string server, string port, string user, string password)
        {
            // No database is named here, because it may not exist yet; PrepareDb creates it.
            string connectionString = string.Format("Server={0};Port={1};Uid={2};Pwd={3};",
                                                    server, port, user, password);
            PrepareDb(dbName, deleteIfExists, connectionString);
        }

        private void PrepareDb(string dbName, bool deleteIfExists, string connectionString)
        {
            // In the constructors _connection is still null, so this only matters when PrepareDb
            // runs on an existing instance.
            if (_connection != null)
            {
                _connection.Close();
            }

            _connectionString = connectionString;
            _connection = new MySqlConnection(_connectionString);
            _connection.Open();

            // Den Datenbanknamen als Bezeichner maskieren
            string quotedDbName = "`" + dbName.Replace("`", "``") + "`";

            // ggf. die bestehende Datenbank löschen
            if (deleteIfExists)
            {
                var cmd0 = _connection.CreateCommand();
                cmd0.CommandText = "DROP DATABASE IF EXISTS " + quotedDbName;
                cmd0.ExecuteNonQuery();
            }

            // Die Datenbank anlegen
            var cmd1 = _connection.CreateCommand();
            cmd1.CommandText = "CREATE DATABASE IF NOT EXISTS " + quotedDbName;
            cmd1.ExecuteNonQuery();

            // Die Datenbank selektieren
            var cmd2 = _connection.CreateCommand();
            cmd2.CommandText = "USE " + quotedDbName;
            cmd2.ExecuteNonQuery();

            // USE only holds for this connection; the connections OpenOrCreate opens name the database themselves
            _connectionString = new MySqlConnectionStringBuilder(_connectionString) { Database = dbName }.ConnectionString;

            // The connection object is kept but left closed. OpenOrCreate has to reopen it before
            // any query runs.
            _connection.Close();
        }

		/// <summary>
		/// Die Feld-Definition für die MySQL-Database erzeugen.
		/// </summary>
		/// <param name="t">Der Datentyp des Feldes.</param>
		/// <param name="fieldName">Der Name des Feldes.</param>
		/// <returns>Die Feld-Definition.</returns>
		private string GetFieldDefinition(Type t, string fieldName)
		{
			// Das Datenfeld suchen, auch ein privates einer Basisklasse
			FieldInfo f = Common.GetDataFields(t).Find(d => d.Name == fieldName);

			// FeldName SQL-Type
			string fieldDef = fieldName + " ";

			Type fieldType = f.FieldType;
			// Enums are stored as their underlying integer type.
			if (f.FieldType.IsEnum)
			{
				// Enums entsprechend ihrem Unterlying-Type serialisieren
				fieldType = Enum.GetUnderlyingType(f.FieldType);
			}

			// Jetzt den TypName
			switch (fieldType.ToString().ToLower())
			{
				case "system.string":
					fieldDef += "TEXT ";
					break;
				case "system.datetime":
					fieldDef += "DATETIME ";
					break;
				case "system.byte":
				case "system.int16":
				case "system.int32":
				case "system.int64":
					fieldDef += "BIGINT ";
					break;
				case "system.uint16":
				case "system.uint32":
				case "system.uint64":
					fieldDef += "BIGINT UNSIGNED ";
					break;
				case "system.boolean":
					fieldDef += "BOOL ";
					break;
				case "system.double":
				case "system.single":
				case "system.decimal":
					fieldDef += "DOUBLE ";
					break;
				default:
					// Every type not listed becomes a BLOB. StoreObject sends such values as
					// binary parameters to match.
					fieldDef += "BLOB ";
					break;
			}

			// Attribut "PrimaryKeyAttribute"?
			if (f.GetCustomAttributes(typeof (PrimaryKeyAttribute), true).Length > 0)
			{
				fieldDef += "PRIMARY KEY ";
			}

			// Attribut "UniqueAttribute"?
			if (f.GetCustomAttributes(typeof (UniqueAttribute), true).Length > 0)
			{
				fieldDef += "UNIQUE ";
			}

			// Attribut "AutoIncrementAttribute"?
			if (f.GetCustomAttributes(typeof (AutoIncrementAttribute), true).Length > 0)
			{
				fieldDef += "AUTO_INCREMENT ";
			}

			return fieldDef;
		}

		/// <summary>
		/// Spaltennamen eines Typs ermitteln.
		/// </summary>
		/// <param name="t">Der Typ vom dem die Spaltennamen ermittelt werden sollen.</param>
		/// <returns>Spaltennamen.</returns>
		private List<string> GetColumns(Type t)
		{
			// Die Spalten der Tabelle abfragen
			string sql = "SHOW COLUMNS FROM " + Common.GetTableName(t) + ";";

			// Ein neues Kommando auf der DB
			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = sql;

			// Kommando ausführen
			MySqlDataReader dr = cmd.ExecuteReader();

			var columns = new List<string>();
			while (dr.Read())
			{
				columns.Add(dr.GetString("Field"));
			}
			dr.Close();
			dr.Dispose();
			return columns;
		}

		/// <summary>
		/// Prüfen ob eine Tabelle vorhanden ist
		/// </summary>
		/// <param name="t">Der Name des Datentyps der geprüft werden soll.</param>
		/// <returns>true wenn eine Tabelle mit diesem Namen vorhanden ist ansonst false</returns>
		private bool TableExists(Type t)
		{
			// SHOW TABLES takes a LIKE pattern. Underscores are escaped so they match only
			// themselves; "my_table" is sent as "my\_table".
			string sql = "SHOW TABLES LIKE '" + Common.GetTableName(t).Replace("_", "\\_") + "';";

			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = sql;
			object result = cmd.ExecuteScalar();
			return (result != null);
		}

		/// <summary>
		/// Liefert alle Datensätze mit Angabe des einzuhaltenden Filters.
		/// </summary>
		/// <param name="t">Für welchen Datentyp die Datensätze abgerufen werden sollen.</param>
		/// <param name="filterStr">Filter.</param>
		/// <param name="sortStr">Sortiermethode.</param>
		/// <param name="groupStr">Gruppierungsmethode.</param>
		/// <returns>Die gefundenen Datensätze.</returns>
		private List<DbObject> Select(Type t, string filterStr, string sortStr, string groupStr)
		{
			return Select(t, filterStr, sortStr, groupStr, null);
		}

		/// <summary>
		/// Liefert alle Datensätze mit Angabe des einzuhaltenden Filters.
		/// </summary>
		/// <param name="t">Für welchen Datentyp die Datensätze abgerufen werden sollen.</param>
		/// <param name="filterStr">Filter.</param>
		/// <param name="sortStr">Sortiermethode.</param>
		/// <param name="groupStr">Gruppierungsmethode.</param>
		/// <param name="parameters">Die Parameter des Filters.</param>
		/// <returns>Die gefundenen Datensätze.</returns>
		private List<DbObject> Select(Type t, string filterStr, string sortStr, string groupStr, List<MySqlParameter> parameters)
		{
			if (!TableExists(t))
			{
				return new List<DbObject>();
			}

			string table = Common.GetTableName(t);
			string query = "SELECT ";

			query += "* FROM " + table;

			if (!String.IsNullOrEmpty(filterStr))
			{
				query += " WHERE " + filterStr;
			}

			if (!String.IsNullOrEmpty(groupStr))
			{
				query += " GROUP BY " + groupStr;
			}

			if (!String.IsNullOrEmpty(sortStr))
			{
				query += " ORDER BY " + sortStr;
			}

			query += ";";

			return ExecSelectQuery(t, query, parameters);
		}

		/// <summary>
		/// Methode zum Ausführen eines SELECT-Query
		/// </summary>
		/// <param name="t">Der Datentyp für den im Query gesucht wird.</param>
		/// <param name="query">Der Query</param>
		/// <returns>Die gefundenen Objekte</returns>
		private List<DbObject> ExecSelectQuery(Type t, string query)
		{
			return ExecSelectQuery(t, query, null);
		}

		/// <summary>
		/// Methode zum Ausführen eines SELECT-Query
		/// </summary>
		/// <param name="t">Der Datentyp für den im Query gesucht wird.</param>
		/// <param name="query">Der Query</param>
		/// <param name="parameters">Die Parameter des Query</param>
		/// <returns>Die gefundenen Objekte</returns>
		private List<DbObject> ExecSelectQuery(Type t, string query, List<MySqlParameter> parameters)
		{
			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = query;
			AddParameters(cmd, parameters);

			MySqlDataReader dr = cmd.ExecuteReader();
			var result = new List<DbObject>();
			try
			{
				while (dr.Read())
				{
					// The type needs a parameterless constructor. A column with no matching field
					// raises MissingFieldException, which is skipped, while any other exception from
					// setting a value propagates.
					object obj = Activator.CreateInstance(t);

					// Alle Werte eintragen
					for (int cnt = 0; cnt < dr.FieldCount; cnt++)
					{
						try
						{
							Common.SetDataFieldValue(obj, dr.GetName(cnt), dr[cnt]);
						}
						catch (MissingFieldException)
						{
							// Feld kann natürlich in einem anderen Typ vorhanden sein. Deswegen Ingnorieren
						}
					}

					result.Add(obj as DbObject);
				}
			}
			finally
			{
				// Auch bei einem Fehler den Reader schließen, sonst bleibt die Verbindung belegt
				dr.Close();
			}

			// Objekte zurück liefern (auch wenn leer)
			return result;
		}

		private static void AddParameters(MySqlCommand cmd, List<MySqlParameter> parameters)
		{
			if (parameters == null)
				return;
			foreach (MySqlParameter p in parameters)
			{
				// The given parameter objects are added as they are. A null list adds nothing.
				cmd.Parameters.Add(p);
			}
		}

		/// <summary>
		/// Erzeugen des sql-Statements zum Sortieren
		/// </summary>
		/// <param name="rule">Die Sortierregel</param>
		/// <returns>Das resultierende SQL-Statement</returns>
		private string DbOrderRuleToSql(DbOrderRule rule)
		{
			if (rule == null)
			{
				return "";
			}

			DbOrderRule curRule;
			string str = "";
			for (curRule = rule; curRule != null; curRule = curRule.SubOrderRule)
			{
				str += curRule.FieldName;
				if (curRule.Direction == ESortDirection.Descending)
				{
					str += " DESC, ";
				}
				else
				{
					str += " ASC, ";
				}
			}

			// Removes the separator after the last rule; "A" descending followed by "B" gives "A
			// DESC, B ASC".
			if (str.EndsWith(", "))
			{
				str = str.Remove(str.Length - 2, 2);
			}

			return str;
		}

		/// <summary>
		/// Erzeugen des SQL-Statements für die Abfrage.
		/// </summary>
		/// <param name="basicFilter">Die Abfrageparameter.</param>
		/// <returns>Das SQL-STatement als String.</returns>
		private string DbFilterToSql(DbBasicFilter basicFilter, List<MySqlParameter> parameters)
		{
			// An empty result means "no condition". Callers then leave out WHERE, and combinations
			// drop that side.
			if ((basicFilter == null) || (basicFilter.FieldName == ""))
				return "";

			string sql = "(" + basicFilter.FieldName;

			// A null value always becomes IS NULL or IS NOT NULL, and CompareKind is ignored. For
			// example, FieldName "Name" with Not set gives "(Name IS NOT NULL)".
			if (basicFilter.Value != null)
			{
				switch (basicFilter.CompareKind)
				{
					case ECompareKind.Smaller:
						sql += " < ";
						break;
					case ECompareKind.SmallerOrEqual:
						sql += " <= ";
						break;
					case ECompareKind.Greater:
						sql += " > ";
						break;
					case ECompareKind.GreaterOrEqual:
						sql += " >= ";
						break;
					case ECompareKind.Equal:
						sql += " = ";
						break;
					case ECompareKind.Contains:
					case ECompareKind.EndsWith:
					case ECompareKind.StartsWith:
						sql += " LIKE ";
						break;
					default:
						throw new NotImplementedException(basicFilter.CompareKind + " not implemented.");
				}
			}
			else
			{
				sql += " IS";

				if (basicFilter.Not)
					sql += " NOT";

				sql += " NULL)";

				return sql;
			}

			object pattern = basicFilter.Value;

			// Contains, EndsWith and StartsWith turn the value into a LIKE pattern. For the value
			// "ab", Contains gives "%ab%", EndsWith gives "%ab" and StartsWith gives "ab%".
			if ((basicFilter.CompareKind == ECompareKind.Contains) || (basicFilter.CompareKind == ECompareKind.EndsWith))
			{
				pattern = "%" + pattern;
			}

			if ((basicFilter.CompareKind == ECompareKind.Contains) || (basicFilter.CompareKind == ECompareKind.StartsWith))
			{
				pattern += "%";
			}

			// Der Wert wird als Parameter übergeben
			string paramName = "?filter" + parameters.Count;
			parameters.Add(new MySqlParameter(paramName, pattern));
			sql += paramName;

			sql += ")";

			// Not wraps the whole comparison. For example, "(Name = ?filter0)" becomes "(NOT(Name
			// = ?filter0))".
			if (basicFilter.Not)
				sql = "(NOT" + sql + ")";

			return sql;
		}

		/// <summary>
		/// Erzeugen des SQL-Statements für die Abfrage.
		/// </summary>
		/// <param name="combination">Die Abfrageparameter.</param>
		/// <returns>Das SQL-STatement als String.</returns>
		private string DbFilterCombinationToSql(DbFilterCombination combination, List<MySqlParameter> parameters)
		{
			// Left is rendered before Right, so parameter numbering follows left-to-right order.
			string left = DbFilterBaseToSql(combination.Left, parameters);
			string right = DbFilterBaseToSql(combination.Right, parameters);

			if (string.IsNullOrEmpty(left) && string.IsNullOrEmpty(right))
				return "";

			string res;
			// When one side is empty, the other side is used alone without a combining operator.
			// Not is still applied below.
			if (string.IsNullOrEmpty(left))
			{
				res = right;
			}
			else if (string.IsNullOrEmpty(right))
			{
				res = left;
			}
			else
			{
				res = "(" + left;
				switch (combination.Operator)
				{
					case ECombinationKind.And:
						res += " AND ";
						break;
					case ECombinationKind.Or:
						res += " OR ";
						break;
				}
				res += right + ")";
			}

			if (combination.Not)
				res = "(NOT" + res + ")";

			return res;
		}

		/// <summary>
		/// Erzeugen des SQL-Statements für eine verschachtelte Abfrage (Feld IN (SELECT ...)).
		/// </summary>
		/// <param name="filter">Die Abfrageparameter.</param>
		/// <returns>Das SQL-STatement als String.</returns>
		private string DbNestedQueryFilterToSql(DbNestedQueryFilter filter, List<MySqlParameter> parameters)
		{
			string sql = "(" + filter.OuterField + " IN (SELECT " + filter.InnerField + " FROM " + Common.GetTableName(filter.InnerType);
			string inner = DbFilterBaseToSql(filter.InnerFilter, parameters);
			if (inner != "")
				sql += " WHERE " + inner;
			sql += "))";

			if (filter.Not)
				sql = "(NOT" + sql + ")";

			return sql;
		}

		/// <summary>
		/// Erzeugen des SQL-Statements für die Abfrage.
		/// </summary>
		/// <param name="filter">Die Abfrageparameter.</param>
		/// <returns>Das SQL-STatement.</returns>
		private string DbFilterBaseToSql(DbFilter filter, List<MySqlParameter> parameters)
		{
			if (filter == null)
				return "";

			if (filter is DbBasicFilter)
				return DbFilterToSql(filter as DbBasicFilter, parameters);
			if (filter is DbFilterCombination)
				return DbFilterCombinationToSql(filter as DbFilterCombination, parameters);
			if (filter is DbNestedQueryFilter)
				return DbNestedQueryFilterToSql(filter as DbNestedQueryFilter, parameters);

			throw new NotSupportedException("Filtertyp wird nicht unterstützt. " + filter.GetType());
		}

		/// <summary>
		/// Eigenschaft "ConnectionString"
		/// </summary>
		private string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				// Changing the string closes the current connection, so the next open uses the new
				// value.
				if ((_connectionString != value) && (_connection != null))
				{
					Close();
				}
				_connectionString = value;
			}
		}

        #region Events
        public event ObjectChangedDelegate DbObjectChanged;
        public event ObjectDeletedDelegate DbObjectDeleted;

        private void OnDbObjectChanged(DbObject obj)
        {
            // While events are disabled, notifications are dropped, not queued; re-enabling them
            // does not replay what was missed.
            if (!_EventsEnabled) return;
            if (DbObjectChanged != null) DbObjectChanged(obj);
        }

        private void OnDbObjectDeleted(DbObject obj)
        {
            if (!_EventsEnabled) return;
            if (DbObjectDeleted != null) DbObjectDeleted(obj);
        }

	    private bool _EventsEnabled = true;
	    public bool EventsEnabled
	    {
	        get { return _EventsEnabled; }
	        set { _EventsEnabled = value; }
	    }

        #endregion Events

        #region Implementierung des IDorsarioDatabase-Interface

        public void OpenOrCreate()
        {
            // Any earlier connection is closed before a new one is opened from the stored
            // connection string.
            if (_connection != null)
            {
                _connection.Close();
            }
            _connection = new MySqlConnection(_connectionString);
            _connection.Open();
        }

		/// <summary>
		/// Methode zum sauberen Schließen der Datenbank.
		/// </summary>
		public void Close()
		{
			if (_connection != null)
			{
				_connection.Close();
				// After this, IsOpen is false and methods that lock on or use _connection fail
				// until OpenOrCreate runs again.
				_connection = null;
			}
		}

		/// <summary>
		/// Liefert, ob die Datenbank geöffnet ist
		/// </summary>
		public bool IsOpen
		{
			get
			{
				return (_connection != null && this._connection.State == ConnectionState.Open);
			}
		}

		/// <summary>
		/// Liefert, ob eine Transaktion begonnen und noch nicht abgeschlossen wurde
		/// </summary>
		public bool IsTransactionPending
		{
			get { return _isTransactionPending; }
		}

		/// <summary>
		/// Eine Transaktion auf der aktuellen Verbindung beginnen
		/// </summary>
		public void TransactionBegin(IsolationLevel isolationLevel)
		{
			if (!IsOpen)
				return;
			_tran = _connection.BeginTransaction(isolationLevel);
			_isTransactionPending = true;
		}

		/// <summary>
		/// Die laufende Transaktion zurücksetzen
		/// </summary>
		public void TransactionRollback()
		{
			if (!IsOpen)
				return;
			if (_tran != null)
			{
				_tran.Rollback();
				_tran.Dispose();
				_tran = null;
			}
			_isTransactionPending = false;
		}

		/// <summary>
		/// Die laufende Transaktion abschließen
		/// </summary>
		public void TransactionFinish()
		{
			if (!IsOpen)
				return;
			if (_tran != null)
			{
				_tran.Commit();
				_tran.Dispose();
				_tran = null;
			}
			_isTransactionPending = false;
		}

		/// <summary>
		/// Methode zum Ermitteln der Anzahl der Datensätze mit Angabe des einzuhaltenden Filters
		/// Unter C++, Delphi, Java,... gibt es keine Primitivtypvererbung, deshalb hier T als DbObject
		/// statt "ValueType"
		/// </summary>
		/// <typeparam name="T">Typ als T.</typeparam>
		/// <param name="filterStr">Der (SQL) Filter.</param>
		/// <returns>Die Anzahl der Datensätze.</returns>
		public ulong Count<T>(string filterStr) where T : DbObject
		{
			return Count<T>(filterStr, null);
		}

		private ulong Count<T>(string filterStr, List<MySqlParameter> parameters) where T : DbObject
		{
			// Überhaupt vorhanden?
			if (!TableExists(typeof (T)))
			{
				return 0;
			}

			Object count;               // Anzahl der Datensätze
			Type dataType = typeof(T);  // Der Datentyp

			// Die Tabelle festlegen
			string table = Common.GetTableName(dataType);

			// Der SQL-Befehl
			string query = "SELECT COUNT(" + Common.GetPrimaryKeyName(dataType) + ") FROM " + table;

			// Optionaler Filter
			if (filterStr != "")
			{
				query += " WHERE " + filterStr;
			}

		    // The lock only serializes code that also locks on this connection object. It throws
		    // if Close has already set _connection to null.
		    lock (_connection)
		    {
                // Befehl an die Datenbank übergeben
			    using (MySqlCommand cmd = _connection.CreateCommand())
			    {
				    cmd.CommandText = query;
				    AddParameters(cmd, parameters);
				    MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.SingleRow);

				    // Datensatz existiert
				    if (dr.Read())
				    {
					    count = dr[0];
					    dr.Close();
                        dr.Dispose();
				    }
				    else
				    {
					    dr.Close();
					    return 0;
				    }
			    }
		    }

		    // UInt32 ermitteln
			try
			{
				// A count that does not fit in 32 bits, or that cannot be converted, returns 0
				// because of the catch below.
				return Convert.ToUInt32(count);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Methode zum Ermitteln der Anzahl der Datensätze mit Angabe des einzuhaltenden Filters
		/// Unter C++, Delphi, Java,... gibt es keine Primitivtypvererbung, deshalb hier T als DbObject
		/// statt "ValueType"
		/// </summary>
		/// <typeparam name="T">Typ als T.</typeparam>
		/// <param name="filter">Der (SQL) Filter.</param>
		/// <returns>Die Anzahl der Datensätze.</returns>
		public ulong Count<T>(DbFilter filter) where T : DbObject
		{
			var parameters = new List<MySqlParameter>();
			string filterStr = DbFilterBaseToSql(filter, parameters);
			return Count<T>(filterStr, parameters);
		}

		/// <summary>
		/// Methode zum Ermitteln der Anzahl der Datensätze
		/// Unter C++, Delphi, Java,... gibt es keine Primitivtypvererbung, deshalb hier T als DbObject
		/// statt "ValueType"
		/// </summary>
		/// <typeparam name="T">Typ als T.</typeparam>
		/// <returns>Die Anzahl der Datensätze.</returns>
		public ulong Count<T>() where T : DbObject
		{
			return Count<T>("");
		}

		/// <summary>
		/// Eine Sammlung als Objekttyp (Tabelle) hinzufügen
		/// </summary>
		/// <param name="t">Der einzutragende Typ</param>
		public void RegisterType(Type t)
		{
			// Den Tabellennamen ermitteln
			string table = Common.GetTableName(t);

			// Prüfen ob Tabelle vorhanden ist
			// Ist sie nicht vorhanden, wird sie angelegt
			if (!TableExists(t))
			{
				// Insert SQL-Statement generieren
				string sql = "CREATE TABLE " + table + "(";

				// Spalten anlegen
				foreach (FieldInfo field in Common.GetDataFields(t))
				{
					sql += GetFieldDefinition(t, field.Name) + ",";
				}
				sql = sql.Remove(sql.Length - 1, 1);
				// The counter starts at 1, so generated ids are never 0. That keeps 0 free to mean
				// "not stored yet" in StoreObject and "not found" in ObjectExists.
				sql += ") AUTO_INCREMENT = 1;";

				// Eine neue Table erzeugen
				MySqlCommand cmd1 = _connection.CreateCommand();
				cmd1.CommandText = sql;
				cmd1.ExecuteNonQuery();
			}
			else
			{
				// Ist die Tabelle schon vorhanden,
				// werden die Spalten geprüft
				List<string> columns = GetColumns(t);

				foreach (FieldInfo field in Common.GetDataFields(t))
				{
					bool found = false;					// Gefunden?

					foreach (string col in columns)
					{
						// Column names are compared case-insensitively. Missing columns are only
						// added; existing columns are never changed or dropped.
						if (String.Equals(col, field.Name, StringComparison.OrdinalIgnoreCase))
						{
							found = true;
							break;
						}
					}

					// Spalte wurde nicht gefunden, muss angelegt werden
					if (!found)
					{
						string sql = "ALTER TABLE " + table + " ADD " + GetFieldDefinition(t, field.Name);
						sql += ";";

						// Die Spalte anlegen
						using (MySqlCommand cmd = _connection.CreateCommand())
						{
							cmd.CommandText = sql;
							cmd.ExecuteNonQuery();
						}
					}
				}
			}
		}

		/// <summary>
		/// Eine Sammlung als Objekttyp (Tabelle) hinzufügen
		/// </summary>
		/// <typeparam name="T">Der einzutragende Typ</typeparam>
		public void RegisterType<T>() where T : DbObject
		{
			RegisterType(typeof(T));
		}

		/// <summary>
		/// Eine Sammlung als Objekttyp (Tabelle) löschen
		/// </summary>
		/// <param name="t">Den zu löschenden Typ</param>
		public void UnregisterType(Type t)
		{
			if (!TableExists(t))
				return;

			// Den Tabellennamen bestimmen
			string table = Common.GetTableName(t);

			// Tabelle löschen
			string sql = "DROP TABLE " + table;

			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = sql;
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Eine Sammlung als Objekttyp (Tabelle) löschen
		/// </summary>
		/// <typeparam name="T">Der zu löschende Typ</typeparam>
		public void UnregisterType<T>() where T : DbObject
		{
			UnregisterType(typeof(T));
		}

		/// <summary>
		/// Prüfen ob für den Typ eine Tabelle vorhanden ist
		/// </summary>
		public bool TypeRegistered<T>()
		{
			return TableExists(typeof(T));
		}

		/// <summary>
		/// Einen Index über ein Feld anlegen, falls er noch nicht vorhanden ist
		/// </summary>
		/// <param name="fieldName">Das Feld.</param>
		/// <param name="unique">true wenn der Index eindeutig sein soll</param>
		public void CreateIndexTable<T>(string fieldName, bool unique) where T : DbObject
		{
			Type t = typeof(T);
			string indexName = "IDX" + fieldName;
			string table = Common.GetTableName(t);

			lock (_connection)
			{
				using (MySqlCommand cmd = _connection.CreateCommand())
				{
					// MySQL knows no CREATE INDEX IF NOT EXISTS, so the index is looked up first
					cmd.CommandText = "SHOW INDEX FROM " + table + " WHERE Key_name = ?name;";
					cmd.Parameters.AddWithValue("?name", indexName);
					if (cmd.ExecuteScalar() != null)
						return;
				}
				// TEXT and BLOB columns can only be indexed over a prefix
				string def = GetFieldDefinition(t, fieldName);
				string column = (def.Contains(" TEXT ") || def.Contains(" BLOB ")) ? fieldName + "(255)" : fieldName;
				using (MySqlCommand cmd = _connection.CreateCommand())
				{
					cmd.CommandText = "CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + indexName + " ON " + table + "(" + column + ");";
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Löschen aller Objektypen aus der Datenbank
		/// </summary>
		public void Clear()
		{
			// Namen der Tabellen ermitteln
			string sql = "SHOW TABLES;";

			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = sql;
			MySqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

			var tables = new List<string>();
			while (dr.Read())
			{
				// This drops every table in the current database, not only the types registered
				// through this class.
				tables.Add((string) dr.GetValue(0));
			}
			dr.Close();

			// Alle Tabellen löschen
			foreach (string table in tables)
			{
				sql = "DROP TABLE " + table;

				cmd = _connection.CreateCommand();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}


        /// <summary>
        /// Speichern eines Objekt in den Datenbankcontainer.
        /// </summary>
        /// <param name="obj">Das zu speichernde Objekt.</param>
        /// <returns>Die Id des gespeicherten Objekts</returns>
        public ulong StoreAsNewObject(DbObject obj)
        {
            return StoreObject(obj, true);
        }

		/// <summary>
		/// Speichern eines Objekt in den Datenbankcontainer.
		/// </summary>
		/// <param name="obj">Das zu speichernde Objekt.</param>
		/// <returns>Die Id des gespeicherten Objekts</returns>
		public ulong StoreObject(DbObject obj)
		{
            return StoreObject(obj, false);
        }

        /// <summary>
        /// Speichern eines Objekt in den Datenbankcontainer.
        /// </summary>
        /// <param name="obj">Das zu speichernde Objekt.</param>
        /// <param name="forceNewDbEntry">true wenn immer ein neuer Datensatz angelegt werden soll</param>
        /// <returns>Die Id des gespeicherten Objekts</returns>
        private ulong StoreObject(DbObject obj, bool forceNewDbEntry)
        {
			if (obj == null)
				throw new ArgumentException("Object can not be NULL.");
			
			// Der Datentyp und der Tabellenname
			string table = Common.GetTableName(obj.GetType());

			// SQL-Statement und Felder/Spalten und Variabeln
			string sql;
			string def = "";
			string names = "";
			string values = "";

			// Welches Feld ist das Primärfeld
			string idField = Common.GetPrimaryKeyName(obj.GetType());

            // Die Id ermitteln
            ulong id;
            // The id field must hold a boxed ulong, because unboxing needs the exact type; any
            // other id type throws InvalidCastException here. When forceNewDbEntry is true the
            // stored id is ignored and a new row is always inserted.
            if (forceNewDbEntry)
                id = 0;
            else
                id = (ulong)Common.GetDataFieldValue(obj, idField);

			// Neuer Eintrag, gespeichertes Objekt, also prüfen
			MySqlCommand cmd = _connection.CreateCommand();
			// An id of 0 marks an object that was never stored, so it is inserted. Any other id
			// updates the row with that key.
			if (id > 0)
			{
				sql = "UPDATE " + table + " SET %def% WHERE " + idField + "='" + id + "';";

				// Felder
                foreach (FieldInfo field in Common.GetDataFields(obj.GetType()))
				{
					// The primary key is left out of SET and of the INSERT column list. On insert
					// the database generates it.
					if (field.Name != idField)
					{
						def += field.Name + "=?" + field.Name + ",";

						object data = Common.GetDataFieldValue(obj, field.Name);

						// Binärdaten extra behandeln
						var p = new MySqlParameter();
						if (data is DateTime)
						{
							var d = (DateTime)data;
							// DateTime values are sent as text in this format, so fractional
							// seconds and DateTimeKind are lost.
							data = d.ToString("yyyy-MM-dd HH:mm:ss");
						}
					    else if (!(data is ValueType) && !(data is string))
					    {
					        p.DbType = DbType.Binary;
					    }
						p.ParameterName = "?" + field.Name;
						p.Value = data;
						cmd.Parameters.Add(p);
					}
				}

				// Das letzte Komma löschen
				def = def.Remove(def.Length - 1, 1);

				sql = sql.Replace("%def%", def);
			}
			else
			{
				sql = "INSERT INTO " + table + "(%names%) VALUES(%values%);";

				// Felder
                foreach (FieldInfo field in Common.GetDataFields(obj.GetType()))
				{
				    if (field.Name != idField)
					{
						names += field.Name + ",";
						values += "?" + field.Name + ",";

					    var data = Common.GetDataFieldValue(obj, field.Name);

						// Binärdaten extra behandeln
						var p = new MySqlParameter();
						if (data is DateTime)
						{
							var d = (DateTime) data;
							data = d.ToString("yyyy-MM-dd HH:mm:ss");
						}
					    else if (!(data is ValueType) && !(data is string))
					    {
					        p.DbType = DbType.Binary;
					    }
					    p.ParameterName = "?" + field.Name;
                        p.Value = data;
                        cmd.Parameters.Add(p);
					}
				}

				// Das letzte Komma löschen
				names = names.Remove(names.Length - 1, 1);
				values = values.Remove(values.Length - 1, 1);

				sql = sql.Replace("%names%", names);
				sql = sql.Replace("%values%", values);
			}

			// SQL-Statement ausführen
			cmd.CommandText = sql;
			cmd.Prepare();
			cmd.ExecuteNonQuery();

			// Id ermitteln bei neuen Datensätzen
			if (id == 0)
			{
				// Id bestimmen
				id = (ulong)cmd.LastInsertedId;

				// Die Id in das Objekt schreiben
				Common.SetDataFieldValue(obj, idField, id);
			}
            
			// Objekt ist geändert
			OnDbObjectChanged(obj);

			// Id des gespeicherten Objektes zurück liefern
            return id;
		}

		/// <summary>
		/// Eine Menge von Objekten in den Datenbankcontainer speichern.
		/// </summary>
		/// <param name="dbObjects">Die zu speichernden Objekte.</param>
		public void StoreObjects(List<DbObject> dbObjects)
		{
			// Each object is stored with its own statement. A failure part-way through leaves the
			// earlier objects stored.
			foreach (DbObject obj in dbObjects)
			{
				StoreObject(obj);
			}
		}

		/// <summary>
		/// Eine Menge von Objekten in einer Transaktion in den Datenbankcontainer speichern.
		/// </summary>
		/// <param name="dbObjects">Die zu speichernden Objekte.</param>
		public void StoreObjects<T>(List<T> dbObjects) where T : DbObject
		{
			using (MySqlTransaction tran = _isTransactionPending ? null : _connection.BeginTransaction())
			{
				foreach (T obj in dbObjects)
				{
					StoreObject(obj);
				}
				if (tran != null)
					tran.Commit();
			}
		}

		/// <summary>
		/// Abrufen eines Objektes anhand seiner Id bei explizit bekanntem Datentyp.
		/// Methode zum Abrufen eines bestimmten Objektes anhand seiner Id aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <typeparam name="T">Datentyp der gesucht werden soll.</typeparam>
		/// <param name="objId">Die Id des zu suchenden Objektes.</param>
		/// <returns>Das Datenbankobjekt.</returns>
		public T GetObject<T>(ulong objId) where T : DbObject
		{
			// The as-cast returns null when nothing is found.
			return GetObject(typeof (T), objId) as T;
		}

		/// <summary>
		/// Abrufen eines Objektes anhand seiner Id.
		/// Methode zum Abrufen eines bestimmten Objektes anhand seiner Id aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <param name="t">Der Datentyp für den gesucht werden soll.</param>
		/// <param name="objId">Die Id des zu suchenden Objektes.</param>
		/// <returns>Das Datenbankobjekt.</returns>
		public DbObject GetObject(Type t, ulong objId)
		{
			// Filter aufbauen
			var filt = new DbBasicFilter();
			filt.FieldName = Common.GetPrimaryKeyName(t);
			// An id of 0 never matches a row, since generated ids start at 1.
			filt.Value = objId;
			filt.CompareKind = ECompareKind.Equal;

			// Objekt abrufen
			return GetObject(t, filt);
		}

		/// <summary>
		/// Abrufen eines Objektes anhand eines Filters bei explizit bekanntem Datentyp.
		/// Methode zum Abrufen eines bestimmten Objektes anhand eines Filters aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <typeparam name="T">Datentyp der gesucht werden soll.</typeparam>
		/// <param name="filter">Der Abfragefilter.</param>
		/// <returns>Das Datenbankobjekt.</returns>
		public T GetObject<T>(DbFilter filter) where T : DbObject
		{
			return GetObject(typeof (T), filter) as T;
		}

		/// <summary>
		/// Abrufen eines Objektes anhand eines Filters und einer Sortierung bei explizit bekanntem Datentyp.
		/// Methode zum Abrufen eines bestimmten Objektes anhand eines Filters aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <typeparam name="T">Datentyp der gesucht werden soll.</typeparam>
		/// <param name="filter">Der Abfragefilter.</param>
		/// <param name="orderRule">Sortierregel</param>
		/// <returns>Das Datenbankobjekt.</returns>
		public T GetObject<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject
		{
			return GetObject(typeof (T), filter, orderRule) as T;
		}

		/// <summary>
		/// Abrufen eines Objektes anhand eines Filters.
		/// Methode zum Abrufen eines bestimmten Objektes anhand eines Filters aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <param name="t">Der Datentyp für den gesucht werden soll.</param>
		/// <param name="filter">Der Abfragefilter.</param>
		/// <returns>Das Datenbankobjekt.</returns>
        public DbObject GetObject(Type t, DbFilter filter)
        {
			return GetObject(t, filter, null);
		}

		/// <summary>
		/// Abrufen eines Objektes anhand eines Filters und einer Sortierung.
		/// Methode zum Abrufen eines bestimmten Objektes anhand eines Filters aus der Datenbank
		/// Ist das Objekt nicht vorhanden, wird NULL zurück geliefert.
		/// </summary>
		/// <param name="t">Der Datentyp für den gesucht werden soll.</param>
		/// <param name="filter">Der Abfragefilter.</param>
		/// <param name="orderRule">Sortierregel</param>
		/// <returns>Das Datenbankobjekt.</returns>
		public DbObject GetObject(Type t, DbFilter filter, DbOrderRule orderRule)
		{
			// Ohne Tabelle gibt es das Objekt nicht
			if (!TableExists(t))
				return null;

			DbObject obj = null;
			MySqlDataReader dr = null;
			try
			{
				string table = Common.GetTableName(t);
				string query = "SELECT * FROM " + table;
				var parameters = new List<MySqlParameter>();
				string filterStr = DbFilterBaseToSql(filter, parameters);
				string orderStr = DbOrderRuleToSql(orderRule);

				if (filterStr != "")
				{
					query += " WHERE " + filterStr;
				}

				if (orderStr != "")
				{
					query += " ORDER BY " + orderStr;
				}

				query += ";";

			    lock (_connection)
			    {
			        // Die Anfrage startem
			        using (MySqlCommand cmd = _connection.CreateCommand())
			        {
			            cmd.CommandText = query;
			            AddParameters(cmd, parameters);
			            // SingleRow returns at most the first match, so orderRule decides which
			            // record is returned when several match.
			            dr = cmd.ExecuteReader(CommandBehavior.SingleRow);

			            // Datensatz existiert
			            if (dr.Read())
			            {
			                obj = Activator.CreateInstance(t) as DbObject;

			                // Werte setzen
			                for (int cnt = 0; cnt < dr.FieldCount; cnt++)
			                {
			                    try
			                    {
			                        Common.SetDataFieldValue(obj, dr.GetName(cnt), dr[cnt]);
			                    }
			                    catch (MissingFieldException)
			                    {
			                        // Feld kann natürlich in einem anderen Typ vorhanden sein.
			                        // Deswegen hier ingorieren
			                    }
			                }
			            }
			            else
			            {
			                dr.Close();
			                return null;
			            }
			        }
			    }

			}
            catch (MySqlException e)
			{
				throw new Exception(e.Message, e);
			}
			finally
			{
				if (dr != null) 
					dr.Close();
			}

			return obj;
		}

		/// <summary>
		/// Prüft ob ein Objekt mit einer bestimmten Id vorhanden ist.
		/// </summary>
		/// <typeparam name="T">Datentyp des zu prüfenden Objektes</typeparam>
		/// <param name="id">Id mit der das Objekt gespeichert sein soll.</param>
		/// <returns>Existiert ein Objekt mit der übergebenen Id true, andernfalls false.</returns>
		public bool ObjectExists<T>(ulong id) where T : DbObject
		{
			return (GetObject(typeof (T), id) != null);
		}

		/// <summary>
		/// Prüft ob ein Objekt mit einem bestimmten Filter vorhanden ist.
		/// </summary>
		/// <typeparam name="T">Datentyp des zu prüfenden Objektes</typeparam>
		/// <param name="filter">Filter der die Datenmenge einschränkt.</param>
		/// <returns>Die Id wenn Objekt mit angegebenem Filter gespeichert, andernfalls 0.</returns>
		public ulong ObjectExists<T>(DbFilter filter) where T : DbObject
		{
			var t = (typeof (T));
			ulong objId = 0;
			MySqlDataReader dr = null;
			try
			{
				string table = Common.GetTableName(t);
				string query = "SELECT " + Common.GetPrimaryKeyName(t) + " FROM " + table;
				var parameters = new List<MySqlParameter>();
				string filterStr = DbFilterBaseToSql(filter, parameters);

				if (filterStr != "")
				{
					query += " WHERE " + filterStr;
				}

				query += ";";

			    lock (_connection)
			    {
			        // Die Anfrage startem
			        using (MySqlCommand cmd = _connection.CreateCommand())
			        {
			            cmd.CommandText = query;
			            AddParameters(cmd, parameters);
			            dr = cmd.ExecuteReader(CommandBehavior.SingleRow);

			            // Datensatz existiert
			            if (dr.Read())
			            {
			                // This returns the key of the first matching row. Because ids start at
			                // 1, a result of 0 means no match or a database error.
			                objId = Convert.ToUInt64(dr[0]);
			            }
			            else
			            {
			                dr.Close();
                            dr.Dispose();
			                return 0;
			            }
			        }
			    }

			}
            catch (MySqlException)
			{ }
			finally
			{
				if (dr != null)
				{
					dr.Close();
                    dr.Dispose();
				}
			}

			return objId;
		}

		/// <summary>
		/// Methode zum Löschen eines Objektes aus dem Datenbankcontainer
		/// </summary>
		/// <param name="obj">Das zu löschende Objekt.</param>
		public void DeleteObject(DbObject obj)
		{
			// Der Objekttyp
			Type t = obj.GetType();

			// Das Primärattribut
			string idField = Common.GetPrimaryKeyName(t);

			// Der Wert des Primärattributes
			var id = (ulong)Common.GetDataFieldValue(obj, idField);

			// Der Tabellenname des Objektes
			string table = Common.GetTableName(t);

			// Das Löschen anstoßen
			string sql = "DELETE FROM " + table;
			// The id is unboxed as ulong, as in StoreObject. The delete event fires even when no
			// row matched.
			sql += " WHERE " + idField + "='" + id + "';";

			MySqlCommand cmd = _connection.CreateCommand();
			cmd.CommandText = sql;
			cmd.Prepare();
			cmd.ExecuteNonQuery();
			OnDbObjectDeleted(obj);
		}

		/// <summary>
		/// Methode zum Abfragen aller Objekte eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <typeparam name="T">Datentyp.</typeparam>
		/// <returns>Listenobjekt mit vorhanden Objekten</returns>
		public List<T> Select<T>() where T : DbObject
		{
            // A null filter and an empty filter both mean no WHERE clause, because Select checks
            // with IsNullOrEmpty.
            return Select(typeof(T), null, null, null).ConvertAll(i => i as T);
		}

		/// <summary>           
		/// Methode zum Abfragen aller Objekte eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <param name="t">Datentyp.</param>
		/// <returns>Liste mit vorhanden Objekten</returns>
		public List<DbObject> Select(Type t)
		{
			return Select(t, "", null, null);
		}

		/// <summary>
		/// Methode zum Abfragen von Objekten (mit Angabe des einzuhaltenden Filters)
		/// eines bestimmen Datentyps aus dem Datenbankcontainer.
		/// </summary>
		/// <typeparam name="T">Datentyp.</typeparam>
		/// <param name="filterStr">Datenfilter.</param>
		/// <returns>Liste mit vorhanden Objekten</returns>
		public List<T> Select<T>(string filterStr) where T : DbObject
		{
            return Select(typeof(T), filterStr, null, null).ConvertAll(j => j as T);
		}

		/// <summary>
		/// Methode zum Abfragen von Objekten (mit Angabe des einzuhaltenden Filters)
		/// eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <param name="t">Datentyp.</param>
		/// <param name="filterStr">Filter.</param>
		/// <returns>Liste mit gefunden Objekten</returns>
		public List<DbObject> Select(Type t, string filterStr)
		{
			return Select(t, filterStr, null, null);
		}

		/// <summary>
		/// Methode zum Abfragen von Objekten (mit Angabe des einzuhaltenden Filter-Objektes)
		/// eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <typeparam name="T">Datentyp.</typeparam>
		/// <param name="filter">Filter-Objekt</param>
		/// <returns>Liste mit gefunden Objekten</returns>
		public List<T> Select<T>(DbFilter filter) where T : DbObject
		{
            return Select(typeof(T), filter).ConvertAll(k => k as T);
		}

		/// <summary>
		/// Methode zum Abfragen von Objekten (mit Angabe des einzuhaltenden Filter-Objektes
		/// und der zu erfolgenden Sortierung) eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <typeparam name="T">Datentyp.</typeparam>
		/// <param name="filter">Filter-Objekt</param>
		/// <param name="orderRule">Sortierregel</param>
		/// <returns>Liste mit gefunden Objekten</returns>
		public List<T> Select<T>(DbFilter filter, DbOrderRule orderRule) where T : DbObject
		{
            return Select(typeof(T), filter, orderRule).ConvertAll(l => l as T);
		}

		/// <summary>
		/// Methode zum Abfragen von Objekten (mit Angabe des einzuhaltenden Filter-Objektes,
		/// der Sortierung und der Gruppierung) eines bestimmen Datentyps aus dem Datenbankcontainer
		/// </summary>
		/// <typeparam name="T">Datentyp.</typeparam>
		/// <param name="filter">Filter-Objekt</param>
		/// <param name="orderRule">Sortierregel</param>
		/// <param name="groupby">Felder nach denen gruppiert wird</param>
		/// <returns>Liste mit gefunden Objekten</returns>
		public List<T> Select<T>(DbFilter filter, DbOrderRule orderRule, string[] groupby) where T : DbObject
		{
			var parameters = new List<MySqlParameter>();
			string filterStr = DbFilterBaseToSql(filter, parameters);
			string groupStr = groupby == null ? null : string.Join(", ", groupby);
			return Select(typeof(T), filterStr, DbOrderRuleToSql(orderRule), groupStr, parameters).ConvertAll(g => g as T);
		}

		/// <summary>
		/// Methode zum Abfragen von Datensätzen anhand von Bedingungen
		/// </summary>
		/// <param name="t">Datentyp.</param>
		/// <param name="filter">Filter-Objekt</param>
		/// <returns>Liste mit gefunden Objekten</returns>
		public List<DbObject> Select(Type t, DbFilter filter)
		{
		    return Select(t, filter, null);
		}

        /// <summary>
        /// Methode zum Abfragen von Datensätzen anhand von Bedingungen
        /// </summary>
        /// <param name="t">Datentyp.</param>
        /// <param name="filter">Filter-Objekt</param>
        /// <param name="orderRule">Sortierregel</param>
        /// <returns>Liste mit gefunden Objekten</returns>
        public List<DbObject> Select(Type t, DbFilter filter, DbOrderRule orderRule)
        {
            // Where aufbauen
            var parameters = new List<MySqlParameter>();
            // The same list is filled while the filter is built and then attached to the command,
            // so the names and values stay in step.
            string filterStr = DbFilterBaseToSql(filter, parameters);

            // OrderBy aufbauen
            string orderStr = DbOrderRuleToSql(orderRule);

            // Diese Methode aufrufen
            return Select(t, filterStr, orderStr, null, parameters);
        }
        #endregion Implementierung des IDorsarioDatabase-Interface

		/// <summary>
		/// Dispose methode die disposable
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Everything is already released, so the finalizer does not need to run.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Gibt die Ressourcen frei
		/// </summary>
		/// <param name="disposing">Dispose aufgerufen?</param>
		private void Dispose(bool disposing)
		{
			if (!_Disposed)
			{
				// The connection is released only on an explicit Dispose; during finalization it
				// may already have been finalized, so it is left alone.
				if (disposing)
				{
					if (_connection != null)
					{
						_connection.Close();
						_connection.Dispose();
					}
				}
				_Disposed = true;
			}
		}
    
		/// <summary>
		/// der destruktor
		/// </summary>
		~MySqlDb()
		{
			Dispose(false);
		}
	}
}
