/*
 * Entry point that lets only one instance run, upgrades and applies the saved settings, and then
 * hands control to Core.Start.
 */
using System;
using System.Windows.Forms;
using SoltaRo.Properties;

namespace ModControlNew
{
    static class Program
    {
        #region ================= METHODS =================
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //don't start the application if another instance is running
            bool FirstInstance;
            // The mutex is requested as owned; FirstInstance is false when another process already
            // holds a mutex with this name.
            System.Threading.Mutex AppMutex = new System.Threading.Mutex(true, "ModControl_Mutex", out FirstInstance);
            if (!FirstInstance)
            {
                AppMutex.Close();
                MessageBox.Show(Resources.Str_Die_Anwendung_ist_bereits_aktiv_, Resources.Str_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            GC.KeepAlive(AppMutex);


            //upgrade application settings
            if (SoltaRo.Properties.Settings.Default.SettingsUpgradeRequired)
            {
                // Upgrade carries user settings over from the previous application version, and
                // the flag is cleared so it does not run again in this session.
                SoltaRo.Properties.Settings.Default.Upgrade();
                SoltaRo.Properties.Settings.Default.SettingsUpgradeRequired = false;
            }

            //set language
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SoltaRo.Properties.Settings.Default.LanguageCode);

            //start core system
            Core.Start();

            // Closing the mutex after Core.Start returns lets a new instance start.
            AppMutex.Close();
        }
        #endregion METHODS
    }


}
