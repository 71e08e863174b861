/*
 * Fills the About dialog when it loads: the caption, title and version come from the application's
 * assembly metadata, the logo comes from the project resources, and the contact label is built
 * line by line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SoltaRo.Properties;

namespace ModControlNew.UI
{
    /// <summary>
    /// Info and about window for SoltaRo
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public About()
        {
            // Creates the controls and applies their resource layout; About_Load runs later, when
            // the form first loads, and overwrites these label texts.
            InitializeComponent();
        }

        /// <summary>
        /// On form Load, fill all the informational labels and pictures
        /// </summary>
        [Localizable(false)]
        private void About_Load(object sender, EventArgs e)
        {
            // The caption joins a resource string and the product name with one space.
            this.Text = Resources.Str_Über_ + " " + Application.ProductName;
            lTitle.Text = Application.ProductName;
            lVersion.Text = Application.ProductVersion;
            pbLogo.Image = Resources.Albevel_Vacuum_New; // branding
            // Every line but the last ends with Environment.NewLine, so the label has no trailing
            // line break.
            lContact.Text = Application.CompanyName + Environment.NewLine;
            lContact.Text += "Alex Sample" + Environment.NewLine;
            lContact.Text += "Tel.: + 49 (0) 0000 / 000-000" + Environment.NewLine;
            lContact.Text += "Samplestreet 1" + Environment.NewLine;
            lContact.Text += "00000 Sampletown" + Environment.NewLine;
            lContact.Text += "Hotline: +49 (0) 000 / 000 00 00";
        }
    }
}
