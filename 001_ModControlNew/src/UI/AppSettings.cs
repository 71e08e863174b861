using System;
using System.Globalization;
using System.Windows.Forms;
using SoltaRo.Properties;

namespace ModControlNew.UI
{
    /// <summary>
    /// Edits the application settings that no other dialog edits; they take effect at the next start.
    /// </summary>
    public partial class AppSettings : Form
    {
        public AppSettings()
        {
            InitializeComponent();
            foreach (string code in new string[] { "de-DE", "en-US" })
            {
                cbLanguage.Items.Add(code);
            }
            cbLanguage.Text = SoltaRo.Properties.Settings.Default.LanguageCode;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Program builds the UI culture from this code at start, so it must name a culture.
                SoltaRo.Properties.Settings.Default.LanguageCode = new CultureInfo(cbLanguage.Text.Trim()).Name;
            }
            catch (CultureNotFoundException)
            {
                MessageBox.Show(Resources.Str_Der_eingegebene_Wert_ist_ungültig_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SoltaRo.Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
