using System;
using System.Diagnostics;
using System.IO;
using Dorsario.Data.ObjectDb;
using ModControlNew;
using ModControlNew.DbData;
using ModControlNew.DbQueries;
using ModControlNew.Devices.SCount;
using Xunit;
using Settings = SoltaRo.Properties.Settings;

// The classes share Core's static state, and Mono trips when two threads load the form resources first at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModControlNew.Tests
{
    /// <summary>
    /// Start-up jobs as Core joins them: the log store, the database loop and the stored templates.
    /// </summary>
    [Collection("Core")]
    public class CoreTests
    {
        static string TempFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "modcontrol-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllBytes(path, new byte[0]);
            return path;
        }

        [Fact]
        public void LogEntriesComeBackByLevel()
        {
            using (Logging log = new Logging(new SqLiteDb(TempFile(), false)))
            {
                log.Write(TraceLevel.Warning, "warn 'quoted'");
                log.Write(TraceLevel.Error, "broken");
                log.Write(TraceLevel.Warning, "second");

                Assert.Equal(new[] { "warn 'quoted'", "second" }, log.Get(TraceLevel.Warning).ConvertAll(l => l.Message).ToArray());
                Assert.Equal(TraceLevel.Error, Assert.Single(log.Get(TraceLevel.Error)).Level);
                Assert.Empty(log.Get(TraceLevel.Info));
            }
        }

        [Fact]
        public void StartWithoutLogStoreShowsTheFailureNotice()
        {
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // A file as the data folder, so the log store can't be made under it.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", TempFile());
            Core.Log = null;
            try
            {
                string notice = null;
                StandInLink.Answer(Core.Start, box => { notice = box.Text; box.Close(); });
                Assert.Equal(SoltaRo.Properties.Resources.Str_Hinweis, notice);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
        }

        [Fact]
        public void InitDatabaseOpensTheSQLiteFileOfTheSettingsAndRegistersTheTypes()
        {
            Core.Log = new Logging(new SqLiteDb(TempFile(), false));
            Settings.Default.MySQLDbActive = false;
            Settings.Default.SQLiteFile = TempFile();

            Assert.True(Core.InitDatabase());
            Assert.IsType<SqLiteDb>(Core.Db);
            Assert.Contains(typeof(Comm.Protocols.ModControl), Core.CommProtocolTypes);
            Assert.Contains(typeof(Comm.Devices.TransparentCommDevice), Core.CommDeviceTypes);

            // Main opens the database again after the loop; a template stored then is found by part of its name.
            Core.Db.OpenOrCreate();
            Assert.True(Core.Db.TypeRegistered<UnitCostTemplate>());
            Core.Db.StoreObject(new UnitCostTemplate("Strom 'Nacht'", "kWh", 1));
            Core.Db.StoreObject(new UnitCostTemplate("Wasser", "m3", 2));
            UnitCostTemplate found = Assert.Single(Core.Db.Select<UnitCostTemplate>(new FindUnitCostTemplate("'Nacht")));
            Assert.Equal("kWh", found.UnitName);
            // A device's template is the one with exactly its stored name, not one that contains it.
            Core.Db.StoreObject(new UnitCostTemplate("Strom", "kWh", 3));
            Input input = new Input(1, false) { UnitCostTemplate = new UnitCostTemplate("Strom", "kWh", 3) };
            var meter = new Devices.ControlledMeterGSM.ControlledMeterGSM { UnitCostTemplate = input.UnitCostTemplate };
            Assert.Equal(new[] { 3.0, 3.0 }, new[] { input.UnitCostTemplate.UnitCost, meter.UnitCostTemplate.UnitCost });
            Core.Db.Close();
        }

        [Fact]
        public void InitDatabaseUsesMySqlWhenTheSettingsSaySo()
        {
            Core.Log = new Logging(new SqLiteDb(TempFile(), false));
            Settings.Default.MySQLDbActive = true;
            Settings.Default.MySQLDbName = "modcontrol_coretest";
            try
            {
                Assert.True(Core.InitDatabase());
                Assert.IsType<MySqlDb>(Core.Db);
                Core.Db.OpenOrCreate();
                ulong id = Core.Db.StoreObject(new UnitCostTemplate("Gas", "m3", 3));
                Assert.Equal("Gas", Core.Db.GetObject<UnitCostTemplate>(id).Name);
                Core.Db.Close();
            }
            finally
            {
                Settings.Default.MySQLDbActive = false;
            }
        }
    }
}
