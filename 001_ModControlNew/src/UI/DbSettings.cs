/*
 * Lets the user choose between an SQLite file and a MySQL server as the data store and edit their
 * connection settings. The text boxes are bound to the application settings with immediate
 * updates, so each edit changes the in-memory settings. OK persists them with Save, and Abort
 * discards them with Reload. The SQLite buttons open or create a file; once it opens and closes
 * cleanly, they hand the database to Core.Db and store the path. Save As copies the current file
 * elsewhere, and the MySQL test builds a connection from the typed values without changing any
 * setting.
 */
using System;
using System.Windows.Forms;

namespace ModControlNew.UI
{
    using Properties = SoltaRo.Properties;

    public partial class DbSettings : Form
    {
        public DbSettings()
        {
            InitializeComponent();
            
        }

        private void DbSettings_Load(object sender, EventArgs e)
        {
            // Saving first makes the current settings the point that bAbort_Click's Reload returns
            // to, so cancelling undoes only changes made while this dialog is open.
            Properties.Settings.Default.Save();

            // The designer starts with rSQLite checked, so CheckedChanged, which sets the group
            // boxes' Enabled state, fires only when this line changes it. Checking rMySQL unchecks
            // rSQLite; unchecking rSQLite alone would leave both unchecked.
            if (Properties.Settings.Default.MySQLDbActive)
            {
                rMySQL.Checked = true;
            }
        }

        /// <summary>
        /// Only rSQLite has this handler, but both radio buttons sit in the form's own control
        /// collection, so checking either one changes rSQLite and lands here. It enables the group
        /// box of the chosen store, disables the other, and records the choice in MySQLDbActive,
        /// which DbSettings_Load reads the next time the dialog opens.
        /// </summary>
        private void rSQLite_CheckedChanged(object sender, EventArgs e)
        {
            gSQLite.Enabled = rSQLite.Checked;
            gMySQL.Enabled = !rSQLite.Checked;
            Properties.Settings.Default.MySQLDbActive = rMySQL.Checked;
        }

        private void bMySQLTest_Click(object sender, EventArgs e)
        {
            try
            {

                // The connection uses the text boxes exactly as typed; nothing is written to the
                // settings here, so a successful test does not by itself select MySQL.
                Dorsario.Data.ObjectDb.MySqlDb oOdb = new Dorsario.Data.ObjectDb.MySqlDb(tbDatabase.Text, false, tbServer.Text,
                                                                                  tbPort.Text, tbName.Text,
                                                                                  tbPass.Text);
                oOdb.OpenOrCreate();
                // The log line joins database, server, port and user name with slashes, for
                // example shop/localhost/3306/admin; the password is left out.
                Core.Log.Write(System.Diagnostics.TraceLevel.Info,
                               "MySQL connection test OK. " + tbDatabase.Text + "/" + tbServer.Text + "/" + tbPort.Text +
                               "/" + tbName.Text);

                MessageBox.Show(
                    Properties.Resources.Str_Verbindungsversuch_erfolgreich_,
                    Properties.Resources.Str_Hinweis,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                oOdb.Close();
            }
            catch(Exception ex)
            {
                // Failures are logged at the same Info level as successes; the exception text
                // appears only in the message box, after a line break.
                Core.Log.Write(System.Diagnostics.TraceLevel.Info, "MySQL connection test failed. " + tbDatabase.Text + "/" + tbServer.Text + "/" + tbPort.Text + "/" + tbName.Text);
                MessageBox.Show(Properties.Resources.Str_Verbindungsversuch_fehlgeschlagen_  + System.Environment.NewLine + ex.Message,
                    Properties.Resources.Str_Hinweis,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Persists the bound connection values, the chosen store and any SQLite path set by
            // New or Open.
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void bAbort_Click(object sender, EventArgs e)
        {
            // Reload drops every change since the Save in DbSettings_Load, but Core.Db keeps any
            // database that New or Open already assigned.
            Properties.Settings.Default.Reload();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void bSQLiteNew_Click(object sender, EventArgs e)
        {
            // Suggests new.s3db as the file name; the dialog's default extension is s3db.
            dlgSaveSQLiteFile.FileName = "new.s3db";
            DialogResult res = dlgSaveSQLiteFile.ShowDialog();

            if (res != DialogResult.OK)
                return;

            string neueDatei = dlgSaveSQLiteFile.FileName;

            // Answering Cancel to the overwrite question leaves the settings and Core.Db
            // unchanged.
            if (System.IO.File.Exists(neueDatei))
            {
                res = MessageBox.Show(string.Format(Properties.Resources.Str_Die_Datei__0__ist_bereits_vorhanden__Überschreiben_,neueDatei), Properties.Resources.Str_Warnung, MessageBoxButtons.OKCancel);
                if (res != DialogResult.OK)
                    return;
            }

            try
            {

                // New passes true as the second argument where bSQLiteOpen passes false; the two
                // handlers otherwise run the same open, close and assign steps.
                Dorsario.Data.ObjectDb.SqLiteDb db = new Dorsario.Data.ObjectDb.SqLiteDb(neueDatei, true);
                db.OpenOrCreate();
                db.Close();
                // The database and the path are taken only after the file opened and closed without
                // error, so a failed attempt leaves the previous file selected.
                Core.Db = db;
                Properties.Settings.Default.SQLiteFile = neueDatei;
                // Mono's binding misses the settings' change notice, so the file box is refreshed here.
                textBox1.DataBindings["Text"].ReadValue();
            }
            catch (Exception ex)
            {
                Core.Log.Write(System.Diagnostics.TraceLevel.Info, "Unable to create SQLite database. " + neueDatei + ex.Message);
                MessageBox.Show(Properties.Resources.Str_Fehler_beim_erstellen_der_SQLite_Datenbank__ + ex.Message,
                    Properties.Resources.Str_Hinweis, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
                
        }

        private void bSQLiteOpen_Click(object sender, EventArgs e)
        {
            // dlgOpenSQLiteFile has CheckFileExists set to false, so the dialog also returns names
            // of files that don't exist, and SqLiteDb decides what happens with them.
            DialogResult res = dlgOpenSQLiteFile.ShowDialog();
            if (res != DialogResult.OK)
                return;

            string neueDatei = dlgOpenSQLiteFile.FileName;

           
            try
            {
               

                Dorsario.Data.ObjectDb.SqLiteDb db = new Dorsario.Data.ObjectDb.SqLiteDb(neueDatei, false);
                db.OpenOrCreate();
                db.Close();
                Core.Db = db;
                Properties.Settings.Default.SQLiteFile = neueDatei;
                textBox1.DataBindings["Text"].ReadValue();
            }
            catch (Exception ex)
            {
                Core.Log.Write(System.Diagnostics.TraceLevel.Info, "Unable to open SQLite database. " + neueDatei + ex.Message);
                // Unlike bSQLiteNew, this message omits ex.Message; the exception text goes only
                // to the log.
                MessageBox.Show(Properties.Resources.Str_Fehler_beim_öffnen_der_SQLite_Datenbank,
                 Properties.Resources.Str_Hinweis, MessageBoxButtons.OK,
                 MessageBoxIcon.Warning);
            }
        }

        private void bSQLiteSaveAs_Click(object sender, EventArgs e)
        {
            // Save As needs an existing current file. It is opened and closed first, becoming
            // Core.Db, and any failure, including a missing file, ends with a hint to use New or
            // Open.
            string neueDatei = Properties.Settings.Default.SQLiteFile;
            DialogResult res;
            try
            {
                

                if (System.IO.File.Exists(neueDatei))
                {
                    Core.Db = new Dorsario.Data.ObjectDb.SqLiteDb(Properties.Settings.Default.SQLiteFile, false);
                    Core.Db.OpenOrCreate();
                    Core.Db.Close();
                }
                else
                {
                    // Thrown only to reach the shared catch and its hint.
                    throw new System.IO.FileNotFoundException();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.Str_Erstellen_sie_eine_neue_Datenbank_über__Neu__oder_öffnen_sie_eine_bestehende_Datenbank_über__Öffnen_, Properties.Resources.Str_Hinweis, MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
                return;
            }

            res = dlgSaveSQLiteFile.ShowDialog();
            if (res != DialogResult.OK)
                return;

            neueDatei = dlgSaveSQLiteFile.FileName;

            if (System.IO.File.Exists(neueDatei))
            {
                res = MessageBox.Show(string.Format(Properties.Resources.Str_Die_Datei__0__ist_bereits_vorhanden__Überschreiben_, neueDatei), Properties.Resources.Str_Warnung, MessageBoxButtons.OKCancel);
                if (res != DialogResult.OK)
                    return;
            }
            try
            {
                
                // The copy overwrites the target once the confirmation above is given. The
                // settings keep the original path, so Core.Db and later work stay on the original
                // file, not the copy.
                System.IO.File.Copy(Properties.Settings.Default.SQLiteFile, neueDatei,true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.Str_Fehler_beim_erstellen_der_SQLite_Datenbank__ + ex.Message,
                    Properties.Resources.Str_Hinweis, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
        }
    }
}
