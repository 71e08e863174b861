namespace ModControlNew.UI
{
    partial class DbSettings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSettings));
            this.gSQLite = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bSQLiteSaveAs = new System.Windows.Forms.Button();
            this.bSQLiteNew = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bSQLiteOpen = new System.Windows.Forms.Button();
            this.gMySQL = new System.Windows.Forms.GroupBox();
            this.bMySQLTest = new System.Windows.Forms.Button();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDatabase = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rSQLite = new System.Windows.Forms.RadioButton();
            this.rMySQL = new System.Windows.Forms.RadioButton();
            this.bAbort = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.dlgSaveSQLiteFile = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenSQLiteFile = new System.Windows.Forms.OpenFileDialog();
            this.gSQLite.SuspendLayout();
            this.gMySQL.SuspendLayout();
            this.SuspendLayout();
            // 
            // gSQLite
            // 
            this.gSQLite.Controls.Add(this.textBox1);
            this.gSQLite.Controls.Add(this.bSQLiteSaveAs);
            this.gSQLite.Controls.Add(this.bSQLiteNew);
            this.gSQLite.Controls.Add(this.label6);
            this.gSQLite.Controls.Add(this.bSQLiteOpen);
            resources.ApplyResources(this.gSQLite, "gSQLite");
            this.gSQLite.Name = "gSQLite";
            this.gSQLite.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "SQLiteFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Text = global::SoltaRo.Properties.Settings.Default.SQLiteFile;
            // 
            // bSQLiteSaveAs
            // 
            resources.ApplyResources(this.bSQLiteSaveAs, "bSQLiteSaveAs");
            this.bSQLiteSaveAs.Name = "bSQLiteSaveAs";
            this.bSQLiteSaveAs.UseVisualStyleBackColor = true;
            this.bSQLiteSaveAs.Click += new System.EventHandler(this.bSQLiteSaveAs_Click);
            // 
            // bSQLiteNew
            // 
            resources.ApplyResources(this.bSQLiteNew, "bSQLiteNew");
            this.bSQLiteNew.Name = "bSQLiteNew";
            this.bSQLiteNew.UseVisualStyleBackColor = true;
            this.bSQLiteNew.Click += new System.EventHandler(this.bSQLiteNew_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // bSQLiteOpen
            // 
            resources.ApplyResources(this.bSQLiteOpen, "bSQLiteOpen");
            this.bSQLiteOpen.Name = "bSQLiteOpen";
            this.bSQLiteOpen.UseVisualStyleBackColor = true;
            this.bSQLiteOpen.Click += new System.EventHandler(this.bSQLiteOpen_Click);
            // 
            // gMySQL
            // 
            this.gMySQL.Controls.Add(this.bMySQLTest);
            this.gMySQL.Controls.Add(this.tbPort);
            this.gMySQL.Controls.Add(this.label5);
            this.gMySQL.Controls.Add(this.tbDatabase);
            this.gMySQL.Controls.Add(this.label4);
            this.gMySQL.Controls.Add(this.tbPass);
            this.gMySQL.Controls.Add(this.label3);
            this.gMySQL.Controls.Add(this.tbName);
            this.gMySQL.Controls.Add(this.label2);
            this.gMySQL.Controls.Add(this.tbServer);
            this.gMySQL.Controls.Add(this.label1);
            resources.ApplyResources(this.gMySQL, "gMySQL");
            this.gMySQL.Name = "gMySQL";
            this.gMySQL.TabStop = false;
            // 
            // bMySQLTest
            // 
            resources.ApplyResources(this.bMySQLTest, "bMySQLTest");
            this.bMySQLTest.Name = "bMySQLTest";
            this.bMySQLTest.UseVisualStyleBackColor = true;
            this.bMySQLTest.Click += new System.EventHandler(this.bMySQLTest_Click);
            // 
            // tbPort
            // 
            this.tbPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "MySQLPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbPort, "tbPort");
            this.tbPort.Name = "tbPort";
            this.tbPort.Text = global::SoltaRo.Properties.Settings.Default.MySQLPort;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbDatabase
            // 
            this.tbDatabase.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "MySQLDbName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbDatabase, "tbDatabase");
            this.tbDatabase.Name = "tbDatabase";
            this.tbDatabase.Text = global::SoltaRo.Properties.Settings.Default.MySQLDbName;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbPass
            // 
            this.tbPass.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "MySQLPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbPass, "tbPass");
            this.tbPass.Name = "tbPass";
            this.tbPass.Text = global::SoltaRo.Properties.Settings.Default.MySQLPassword;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbName
            // 
            this.tbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "MySQLUsername", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.Text = global::SoltaRo.Properties.Settings.Default.MySQLUsername;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbServer
            // 
            this.tbServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SoltaRo.Properties.Settings.Default, "MySQLServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tbServer, "tbServer");
            this.tbServer.Name = "tbServer";
            this.tbServer.Text = global::SoltaRo.Properties.Settings.Default.MySQLServer;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rSQLite
            // 
            resources.ApplyResources(this.rSQLite, "rSQLite");
            this.rSQLite.Checked = true;
            this.rSQLite.Name = "rSQLite";
            this.rSQLite.TabStop = true;
            this.rSQLite.UseVisualStyleBackColor = true;
            this.rSQLite.CheckedChanged += new System.EventHandler(this.rSQLite_CheckedChanged);
            // 
            // rMySQL
            // 
            resources.ApplyResources(this.rMySQL, "rMySQL");
            this.rMySQL.Name = "rMySQL";
            this.rMySQL.TabStop = true;
            this.rMySQL.UseVisualStyleBackColor = true;
            // 
            // bAbort
            // 
            resources.ApplyResources(this.bAbort, "bAbort");
            this.bAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAbort.Name = "bAbort";
            this.bAbort.UseVisualStyleBackColor = true;
            this.bAbort.Click += new System.EventHandler(this.bAbort_Click);
            // 
            // bOK
            // 
            resources.ApplyResources(this.bOK, "bOK");
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Name = "bOK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // dlgSaveSQLiteFile
            // 
            this.dlgSaveSQLiteFile.DefaultExt = "s3db";
            resources.ApplyResources(this.dlgSaveSQLiteFile, "dlgSaveSQLiteFile");
            // 
            // dlgOpenSQLiteFile
            // 
            this.dlgOpenSQLiteFile.CheckFileExists = false;
            this.dlgOpenSQLiteFile.DefaultExt = "s3db";
            resources.ApplyResources(this.dlgOpenSQLiteFile, "dlgOpenSQLiteFile");
            // 
            // DbSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bAbort);
            this.Controls.Add(this.rMySQL);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.rSQLite);
            this.Controls.Add(this.gMySQL);
            this.Controls.Add(this.gSQLite);
            this.Name = "DbSettings";
            this.Load += new System.EventHandler(this.DbSettings_Load);
            this.gSQLite.ResumeLayout(false);
            this.gSQLite.PerformLayout();
            this.gMySQL.ResumeLayout(false);
            this.gMySQL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gSQLite;
        private System.Windows.Forms.GroupBox gMySQL;
        private System.Windows.Forms.RadioButton rSQLite;
        private System.Windows.Forms.RadioButton rMySQL;
        private System.Windows.Forms.Button bAbort;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bMySQLTest;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDatabase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bSQLiteOpen;
        private System.Windows.Forms.SaveFileDialog dlgSaveSQLiteFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bSQLiteSaveAs;
        private System.Windows.Forms.Button bSQLiteNew;
        private System.Windows.Forms.OpenFileDialog dlgOpenSQLiteFile;
        private System.Windows.Forms.TextBox textBox1;
    }
}
