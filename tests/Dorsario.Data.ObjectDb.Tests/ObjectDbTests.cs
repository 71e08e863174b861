/*
 * Runs the object store end to end against both SqLiteDb and MySqlDb: each theory runs once per
 * backend name, opens a database through Open (which registers Item and Group), then stores,
 * queries and deletes DbObject subclasses through IDorsarioDatabase. Exec reaches the same tables
 * over a separate ADO.NET connection, so tests can change schema or rows outside the store and
 * check how it reacts to a dropped column, a foreign serialized blob or a hand-made table. The
 * exact counts asserted in each test rely on Open starting with tables that hold no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Dorsario.Data.ObjectDb;
using MySql.Data.MySqlClient;
using Xunit;

namespace Dorsario.Data.ObjectDb.Tests
{
    /// <summary>
    /// Its [DataField] members are stored as columns of Dorsario_Data_ObjectDb_Tests_Item
    /// (namespace and class name joined by underscores), as the raw SQL in the tests shows; Parts
    /// is held in one column as serialized bytes.
    /// </summary>
    public class Item : DbObject
    {
        [DataField] public string Name;
        [DataField] public int Rank;
        [DataField] public ulong GroupId;
        [DataField] public string Extra;
        [DataField] public bool Flag;
        [DataField] public List<Part> Parts;
    }

    /// <summary>
    /// Part is not a DbObject and has no table of its own; it only reaches the database inside
    /// Item.Parts, whose column the tests fill with BinaryFormatter output, so it must be
    /// serializable.
    /// </summary>
    [Serializable]
    public class Part
    {
        public string Label;
    }

    public class Based : DbObject
    {
        /// <summary>
        /// The data field is private and declared on the base class, so the store must find it on
        /// Based when it handles Derived or Unseen; Secret is the tests' only way to read it.
        /// </summary>
        [DataField] private string _Secret;
        public string Secret { get { return _Secret; } set { _Secret = value; } }
    }

    public class Derived : Based
    {
        [DataField] public int N;
    }

    /// <summary> Only read from a table made by hand, so its fields are first looked up there. </summary>
    public class Unseen : Based
    {
    }

    /// <summary>
    /// Target of the nested-query filters: Item.GroupId holds a Group's _Id, and an item with
    /// GroupId 0 matches no Group.
    /// </summary>
    public class Group : DbObject
    {
        [DataField] public string Label;
    }

    /// <summary>
    /// Runs every test body on SqLiteDb (temp file) and MySqlDb (MariaDB on 127.0.0.1, user modcontrol).
    /// </summary>
    public class ObjectDbTests
    {
        private const string MySqlName = "modcontrol_objectdb_test";
        private static readonly string SqLiteFile = Path.Combine(Path.GetTempPath(), "objectdb_test.sqlite");

        /// <summary>
        /// Picks the backend by the InlineData string; any value other than "SqLite" gives MySqlDb.
        /// </summary>
        private static IDorsarioDatabase Open(string kind)
        {
            IDorsarioDatabase db = kind == "SqLite"
                ? (IDorsarioDatabase)new SqLiteDb(SqLiteFile, true)
                : new MySqlDb(MySqlName, true, "127.0.0.1", "3306", "modcontrol", "modcontrol");
            // Without pooled sessions, OpenOrCreate gets a fresh connection: it must name the database itself.
            MySqlConnection.ClearAllPools();
            // OpenOrCreate must come before RegisterType; the registration of Item made here is
            // what TypeRegistered checks in the first test.
            db.OpenOrCreate();
            db.RegisterType<Item>();
            db.RegisterType<Group>();
            return db;
        }

        /// <summary> Runs SQL on a connection of its own, named on the test database. </summary>
        private static void Exec(string kind, string sql)
        {
            // A connection separate from db, so its statements commit on their own outside any
            // transaction of db; SQLite needs the same file path and MySQL the same database name.
            using (DbConnection c = kind == "SqLite"
                ? (DbConnection)new SQLiteConnection("Data Source=" + SqLiteFile + ";Version=3;")
                : new MySqlConnection("Server=127.0.0.1;Port=3306;Uid=modcontrol;Pwd=modcontrol;Database=" + MySqlName))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the item after StoreObject has set its Id, so callers can use that Id as a
        /// GroupId or for later lookups.
        /// </summary>
        private static Item Add(IDorsarioDatabase db, string name, int rank, ulong groupId = 0)
        {
            var item = new Item { Name = name, Rank = rank, GroupId = groupId };
            db.StoreObject(item);
            return item;
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void StoreGetCountExistsDelete(string kind)
        {
            using (var db = Open(kind))
            {
                Assert.True(db.IsOpen);
                Assert.True(db.TypeRegistered<Item>());
                var a = Add(db, "a", 1);
                // A stored object gets an Id above zero; 0 is the not-found result of ObjectExists
                // with a filter, as checked after the delete.
                Assert.True(a.Id > 0);
                a.Name = "a2";
                // Storing an object that already has an Id updates its row and returns the same
                // Id.
                Assert.Equal(a.Id, db.StoreObject(a));
                ulong oldId = a.Id;
                // StoreAsNewObject inserts another row under a fresh Id and leaves the old row in
                // place, hence the count of 2.
                ulong newId = db.StoreAsNewObject(a);
                Assert.NotEqual(oldId, newId);
                Assert.Equal(2UL, db.Count<Item>());
                Assert.Equal("a2", db.GetObject<Item>(oldId).Name);
                Assert.Equal(newId, ((Item)db.GetObject(typeof(Item), newId)).Id);
                // An Id with no row gives null rather than an exception.
                Assert.Null(db.GetObject<Item>(999));
                Assert.True(db.ObjectExists<Item>(oldId));
                // The filter overload returns the Id of the matching row instead of a bool.
                Assert.Equal(oldId, db.ObjectExists<Item>(new DbBasicFilter("_Id", oldId)));
                db.DeleteObject(db.GetObject<Item>(oldId));
                Assert.False(db.ObjectExists<Item>(oldId));
                Assert.Equal(0UL, db.ObjectExists<Item>(new DbBasicFilter("_Id", oldId)));
                // Only the row from StoreAsNewObject is left, and it still has the name a2.
                Assert.Equal(1UL, db.Count<Item>(new DbBasicFilter("Name", "a2")));
                db.UnregisterType<Group>();
                Assert.False(db.TypeRegistered<Group>());
                // Clear also drops every registration, and afterwards Select on Item gives an
                // empty result in both the generic and the Type overload.
                db.Clear();
                Assert.False(db.TypeRegistered<Item>());
                Assert.Empty(db.Select<Item>());
                Assert.Empty(db.Select(typeof(Item), new DbBasicFilter("Name", "a2")));
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void SelectFiltersAndOrder(string kind)
        {
            using (var db = Open(kind))
            {
                var red = new Group { Label = "red" };
                var blue = new Group { Label = "blue" };
                // StoreObjects sets the Ids of red and blue, which the items below then use as
                // GroupId.
                db.StoreObjects(new List<DbObject> { red, blue });
                Add(db, "x", 3, red.Id);
                Add(db, "y", 1, blue.Id);
                Add(db, "z", 2, red.Id);
                // Ranks 3, 1, 2 and 2 leave a tie at rank 2 between z and w, which the ordering
                // tests use to check the second sort key.
                Add(db, "w", 2, 0);

                Assert.Equal(4, db.Select<Item>().Count);
                // A raw where string goes to the database as it stands, so an unknown column fails
                // there.
                Assert.ThrowsAny<Exception>(() => db.Select<Item>("NoSuchField = 1"));
                Assert.Equal(new[] { "x" }, Names(db.Select<Item>(new DbBasicFilter("Rank", 3, ECompareKind.GreaterOrEqual))));
                var combined = new DbFilterCombination(new DbBasicFilter("Rank", 2),
                    ECombinationKind.And, new DbBasicFilter("GroupId", red.Id));
                // Rank 2 matches z and w; the AND with red's GroupId leaves only z.
                Assert.Equal(new[] { "z" }, Names(db.Select<Item>(combined)));
                // Matches items whose GroupId is among the _Id values of Groups labelled red: x
                // and z.
                var nested = new DbNestedQueryFilter("GroupId", "_Id", typeof(Group), new DbBasicFilter("Label", "red"));
                var byRankThenName = new DbOrderRule(ESortDirection.Descending, "Rank",
                    new DbOrderRule(ESortDirection.Ascending, "Name"));
                Assert.Equal(new[] { "x", "z" }, Names(db.Select<Item>(nested, byRankThenName)));
                // Rank descending puts x first and y last; the tie at rank 2 is broken by Name
                // ascending, so w comes before z.
                Assert.Equal(new[] { "x", "w", "z", "y" }, Names(db.Select<Item>(null, byRankThenName)));
                // With a null filter and an order, GetObject returns the first row: y has the
                // lowest rank.
                Assert.Equal("y", db.GetObject<Item>(null, new DbOrderRule(ESortDirection.Ascending, "Rank")).Name);
                // The four items hold three different GroupId values (red, blue and 0) and three
                // rows come back, so listing GroupId yields one row per distinct value.
                Assert.Equal(3, db.Select<Item>(null, new DbOrderRule(ESortDirection.Ascending, "GroupId"), new[] { "GroupId" }).Count);
                Assert.Equal(2, db.Select<Item>("Rank = 2").Count);
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void TransactionRollbackAndFinish(string kind)
        {
            using (var db = Open(kind))
            {
                // Stores made inside the transaction, both single and batched, must all be undone
                // by the rollback.
                db.TransactionBegin(IsolationLevel.Serializable);
                Assert.True(db.IsTransactionPending);
                Add(db, "gone", 1);
                db.StoreObjects(new List<Item> { new Item { Name = "gone too" } });
                db.TransactionRollback();
                Assert.False(db.IsTransactionPending);
                Assert.Equal(0UL, db.Count<Item>());
                db.TransactionBegin(IsolationLevel.Serializable);
                Add(db, "kept", 1);
                // After TransactionFinish the next StoreObjects runs outside any transaction, and
                // all three rows (kept, b and c) remain.
                db.TransactionFinish();
                db.StoreObjects(new List<Item> { new Item { Name = "b" }, new Item { Name = "c" } });
                Assert.Equal(3UL, db.Count<Item>());
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void FieldAddedToRegisteredTypeAddsColumn(string kind)
        {
            using (var db = Open(kind))
            {
                // The table of the test database loses a column, as if Extra were new in Item.
                Exec(kind, "ALTER TABLE Dorsario_Data_ObjectDb_Tests_Item DROP COLUMN Extra;");
                // Registering Item a second time must bring the dropped Extra column back, as the
                // round trip of Extra below shows.
                db.RegisterType<Item>();
                var item = new Item { Name = "n", Extra = "more" };
                db.StoreObject(item);
                Assert.Equal("more", db.GetObject<Item>(item.Id).Extra);
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void ContainsFilterEscapesQuotes(string kind)
        {
            using (var db = Open(kind))
            {
                Add(db, "O'Brien", 1);
                Add(db, "Brian", 2);
                // The search text starts with a single quote, so this only works if the store
                // escapes quotes in the SQL it builds; only one stored name contains that text.
                Assert.Equal(new[] { "O'Brien" }, Names(db.Select<Item>(new DbBasicFilter("Name", "'Bri", ECompareKind.Contains))));
                // StartsWith matches just the name that begins with the text, not the one that
                // only contains it.
                Assert.Equal(new[] { "Brian" }, Names(db.Select<Item>(new DbBasicFilter("Name", "Bri", ECompareKind.StartsWith))));
                // EndsWith n matches both stored names.
                Assert.Equal(2UL, db.Count<Item>(new DbBasicFilter("Name", "n", ECompareKind.EndsWith)));
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void NotInvertsFilter(string kind)
        {
            using (var db = Open(kind))
            {
                Add(db, "a", 1);
                db.StoreObject(new Item { Name = "b", Rank = 2, Flag = true });
                Add(db, "c", 3);
                // A bool field compares against true; only b was stored with Flag set.
                Assert.Equal(new[] { "b" }, Names(db.Select<Item>(new DbBasicFilter("Flag", true))));
                // Not negates Rank = 2, leaving a and c in insertion order.
                Assert.Equal(new[] { "a", "c" }, Names(db.Select<Item>(new DbBasicFilter("Rank", 2) { Not = true })));
                var either = new DbFilterCombination(new DbBasicFilter("Rank", 1), ECombinationKind.Or,
                    new DbBasicFilter("Rank", 3)) { Not = true };
                // Not on a combination negates the whole OR, not each part: neither rank 1 nor
                // rank 3 leaves b.
                Assert.Equal(new[] { "b" }, Names(db.Select<Item>(either)));
                var group = new Group { Label = "g" };
                db.StoreObject(group);
                db.StoreObject(new Item { Name = "d", GroupId = group.Id });
                // With no inner filter the nested query covers every Group, so the negation keeps
                // items whose GroupId is no Group's Id, and d drops out.
                var inGroup = new DbNestedQueryFilter("GroupId", "_Id", typeof(Group)) { Not = true };
                Assert.Equal(new[] { "a", "b", "c" }, Names(db.Select<Item>(inGroup)));
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void EventsOnlyWhileEnabled(string kind)
        {
            using (var db = Open(kind))
            {
                var changed = new List<DbObject>();
                var deleted = new List<DbObject>();
                db.DbObjectChanged += changed.Add;
                db.DbObjectDeleted += deleted.Add;
                var a = Add(db, "a", 1);
                db.DeleteObject(a);
                // StoreObject raised DbObjectChanged and DeleteObject raised DbObjectDeleted, once
                // each; the delete adds nothing to changed.
                Assert.Equal(new DbObject[] { a }, changed);
                Assert.Equal(new DbObject[] { a }, deleted);
                db.EventsEnabled = false;
                // With events disabled, neither the store nor the delete of b reaches the
                // handlers.
                db.DeleteObject(Add(db, "b", 2));
                Assert.Single(changed);
                Assert.Single(deleted);
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void SerializedFieldHoldsOnlyItsOwnTypes(string kind)
        {
            using (var db = Open(kind))
            {
                var item = new Item { Name = "p", Parts = new List<Part> { new Part { Label = "left" } } };
                db.StoreObject(item);
                // The list round-trips through its serialized column.
                Assert.Equal("left", db.GetObject<Item>(item.Id).Parts[0].Label);
                var bytes = new MemoryStream();
                // Serializes a StringBuilder, a type that Item.Parts does not declare.
                new BinaryFormatter().Serialize(bytes, new StringBuilder("foreign"));
                // Both SQLite and MySQL accept the X'..' hex literal; the statement has no WHERE
                // clause, so every row gets the blob.
                Exec(kind, "UPDATE Dorsario_Data_ObjectDb_Tests_Item SET Parts = X'" + BitConverter.ToString(bytes.ToArray()).Replace("-", "") + "';");
                // Reading must refuse the foreign type with a SerializationException instead of
                // returning the row.
                Assert.Throws<SerializationException>(() => db.GetObject<Item>(item.Id));
            }
        }

        [Theory, InlineData("SqLite"), InlineData("MySql")]
        public void PrivateDataFieldOfBaseClass(string kind)
        {
            using (var db = Open(kind))
            {
                // Derived needs its own registration, because Open registers only Item and Group.
                db.RegisterType<Derived>();
                var d = new Derived { Secret = "s", N = 1 };
                db.StoreObject(d);
                // _Secret is private to Based, so this round trip shows that fields declared on a
                // base class are stored and read as well.
                Assert.Equal("s", db.GetObject<Derived>(d.Id).Secret);
            }
        }

        /// <summary>
        /// SQLite only, since the table below is written in SQLite syntax.
        /// </summary>
        [Fact]
        public void PrivateDataFieldOfBaseClassReadBeforeTheTypeIsKnown()
        {
            using (var db = Open("SqLite"))
            {
                // The private field comes first, so it is the first field looked up for the type.
                Exec("SqLite", "CREATE TABLE Dorsario_Data_ObjectDb_Tests_Unseen (_Secret TEXT, _Id INTEGER PRIMARY KEY); " +
                    "INSERT INTO Dorsario_Data_ObjectDb_Tests_Unseen VALUES ('s', 1);");
                // Unseen was never registered, so this Select meets its table and the base class's
                // private field with no earlier registration of the type.
                Assert.Equal("s", db.Select<Unseen>()[0].Secret);
            }
        }

        private static string[] Names(List<Item> items)
        {
            // Keeps the order of the list, so the array comparisons in the tests check the sort
            // order too.
            return items.ConvertAll(i => i.Name).ToArray();
        }
    }
}
