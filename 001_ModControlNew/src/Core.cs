/*
 * Starts the application and holds its shared state: a logger that writes to its own SQLite file,
 * the object database, and lists of device and communication types. Start calls InitLogger and
 * then InitDatabase, and only if both succeed does it run the Main form, closing the database and
 * disposing the logger once that form is closed. InitDatabase opens the MySQL or SQLite database
 * chosen in the settings, asking the user to fix the settings until one opens or they cancel. It
 * then uses GetSubTypes to fill the type lists and register each type with the database before
 * closing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using SoltaRo.Properties;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices;
using ModControlNew.UI;


namespace ModControlNew
{
    static class Core
    {
        #region ================= FIELDS =================
        /// <summary>
        /// Set by InitDatabase to whichever backend opened; InitDatabase closes it after
        /// registering types, and Start closes it again at shutdown only if IsOpen reports it open.
        /// </summary>
        public static IDorsarioDatabase Db = null;
        /// <summary>
        /// Separate SQLite store for log entries, kept apart from Db and wrapped by Log.
        /// </summary>
        static SqLiteDb LogDb = null;
        /// <summary>
        /// Empty until InitDatabase fills this list and the four below through GetSubTypes.
        /// </summary>
        public static List<Type> DeviceTypes = new List<Type>();
        public static List<Type> CommProtocolTypes = new List<Type>();
        public static List<Type> CommWrapperTypes = new List<Type>();
        public static List<Type> CommDeviceTypes = new List<Type>();
        public static List<Type> CommInterfaceTypes = new List<Type>();
        public static Logging Log = null;
        #endregion FIELDS

        #region ================= PROPERTIES ==================
        public static string AppPath
        {
            get { return Application.StartupPath; }
        }
        #endregion

        #region ================= METHODS =================
        public static void Start()
        {
            bool BStart = true;

            // The logger must be created first because InitDatabase and both branches below write
            // to Log, so InitDatabase runs only once the logger is there.
            BStart &= InitLogger();
            BStart = BStart && InitDatabase();

            if (BStart)
            {
                Log.Write(TraceLevel.Info, "Starting Application...");
                Application.Run(new Main());
                Log.Write(TraceLevel.Info, "Application shutting down...");

                if (Db != null)
                {
                    if (Db.IsOpen)
                    {
                        Db.Close();
                    }
                }


                if (Log != null)
                {
                    Log.Dispose();
                }
            }
            else
            {
                // If InitLogger failed, Log is null here and nothing is logged.
                if (Log != null)
                {
                    Log.Write(TraceLevel.Warning, "Application start failed.");
                }
                MessageBox.Show(Resources.Str_Anwendung_konnte_nicht_gestartet_werden_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        static bool InitLogger()
        {
            try
            {
                // The log file lives in a Dorsario folder under the user's local application data,
                // whichever database is selected.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorsario\\cynoxdeviceconfig.log");
                // Makes sure the folder exists before the SQLite file is opened in it, and does
                // nothing if it is already there.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                LogDb = new SqLiteDb(path, false);
                Log = new Logging(LogDb);
            }
            catch (Exception)
            {
                // Any failure while building the path, the log database or the logger returns
                // false, and Start then shows its failure message without logging.
                return false;
            }

            return true;
        }

        public static bool InitDatabase()
        {
            Log.Write(TraceLevel.Verbose, "InitDatabase()");
            bool BSuccess = false;
            // One dialog instance serves every retry and is disposed on both the abort path and
            // the success path.
            DbSettings frm = new DbSettings();

            // Each pass re-reads Settings.Default, so after the user confirms the dialog the next
            // attempt uses whatever settings it left, and the loop ends only when a database opens
            // or the dialog is not confirmed.
            while (!BSuccess)
            {
                if (SoltaRo.Properties.Settings.Default.MySQLDbActive)
                {
                    Log.Write(TraceLevel.Info, "Opening MySQL database...");
                    try
                    {
                        Db = new MySqlDb(SoltaRo.Properties.Settings.Default.MySQLDbName, false, SoltaRo.Properties.Settings.Default.MySQLServer,
                            SoltaRo.Properties.Settings.Default.MySQLPort, SoltaRo.Properties.Settings.Default.MySQLUsername, SoltaRo.Properties.Settings.Default.MySQLPassword);
                        Db.OpenOrCreate();
                        BSuccess = true;
                    }
                    catch (Exception e)
                    {
                        Log.Write(TraceLevel.Warning, e.Message);
                    }
                }
                else
                {
                    Log.Write(TraceLevel.Info, "Opening SQLite database...");
                    // A missing SQLite file is never created here: no open is attempted, BSuccess
                    // stays false and the user goes straight to the message and the settings
                    // dialog.
                    if (File.Exists(SoltaRo.Properties.Settings.Default.SQLiteFile))
                    {
                        try
                        {
                            Db = new SqLiteDb(SoltaRo.Properties.Settings.Default.SQLiteFile, false);
                            Db.OpenOrCreate();
                            BSuccess = true;
                        }
                        catch (Exception e)
                        {
                            Log.Write(TraceLevel.Warning, e.Message);
                        }
                    }
                }

                if (!BSuccess)
                {
                    MessageBox.Show(Resources.Str_Es_wurde_noch_keine_Datenbank_ausgewählt__oder_die_bisherige_Datenbank_ist_nicht_mehr_verfügbar__Bitte_überprüfen_sie_die_Einstellungen_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult res = frm.ShowDialog();
                    if (res != DialogResult.OK)
                    {
                        Log.Write(TraceLevel.Info, "User abort.");
                        frm.Dispose();
                        return false;
                    }
                }
            }

            frm.Dispose();
            // Reached only after a database has opened, so Db is set, which GetSubTypes needs
            // because it registers every type it finds.
            DeviceTypes = GetSubTypes(typeof(Device));
            CommDeviceTypes = GetSubTypes(typeof(CommDevice));
            CommInterfaceTypes = GetSubTypes(typeof(CommInterface));
            CommProtocolTypes = GetSubTypes(typeof(CommProtocol));
            CommWrapperTypes = GetSubTypes(typeof(CommWrapper));


            Db.RegisterType<DbData.UnitCostTemplate>();

            Db.Close();

            Log.Write(TraceLevel.Info, "Database ready.");
            return true;
        }

        /// <summary>
        /// Scans every type in the executing assembly; IsSubclassOf leaves out t itself but
        /// includes indirect and abstract subclasses, so a class derived from a subclass of Device
        /// is listed too. Each match is also registered with Db as a side effect.
        /// </summary>
        static List<Type> GetSubTypes(Type t)
        {
            Type[] avaliableTypes = Assembly.GetExecutingAssembly().GetTypes();
            List<Type> result = new List<Type>();
            foreach (Type curr in avaliableTypes)
            {
                if (curr.IsSubclassOf(t))
                {
                    result.Add(curr);
                    Db.RegisterType(curr);
                }
            }

            return result;
        }
        #endregion METHODS
    }
}
