namespace ModControlNew.Comm.Devices.UI
{
    partial class DefaultModemConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lNumber = new System.Windows.Forms.Label();
            this.tNumber = new System.Windows.Forms.TextBox();
            this.gbDialMode = new System.Windows.Forms.GroupBox();
            this.rbPulseDial = new System.Windows.Forms.RadioButton();
            this.rbToneDial = new System.Windows.Forms.RadioButton();
            this.lTimeOut = new System.Windows.Forms.Label();
            this.nudTimeOut = new System.Windows.Forms.NumericUpDown();
            this.bATCommands = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.gbDialMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // lNumber
            // 
            this.lNumber.AutoSize = true;
            this.lNumber.Location = new System.Drawing.Point(12, 15);
            this.lNumber.Name = "lNumber";
            this.lNumber.Size = new System.Drawing.Size(68, 13);
            this.lNumber.TabIndex = 0;
            this.lNumber.Text = "Rufnummer:";
            // 
            // tNumber
            // 
            this.tNumber.Location = new System.Drawing.Point(130, 12);
            this.tNumber.Name = "tNumber";
            this.tNumber.Size = new System.Drawing.Size(182, 20);
            this.tNumber.TabIndex = 1;
            // 
            // gbDialMode
            // 
            this.gbDialMode.Controls.Add(this.rbPulseDial);
            this.gbDialMode.Controls.Add(this.rbToneDial);
            this.gbDialMode.Location = new System.Drawing.Point(12, 42);
            this.gbDialMode.Name = "gbDialMode";
            this.gbDialMode.Size = new System.Drawing.Size(300, 48);
            this.gbDialMode.TabIndex = 2;
            this.gbDialMode.TabStop = false;
            this.gbDialMode.Text = "Wahlverfahren";
            // 
            // rbToneDial
            // 
            this.rbToneDial.AutoSize = true;
            this.rbToneDial.Location = new System.Drawing.Point(12, 20);
            this.rbToneDial.Name = "rbToneDial";
            this.rbToneDial.Size = new System.Drawing.Size(110, 17);
            this.rbToneDial.TabIndex = 0;
            this.rbToneDial.TabStop = true;
            this.rbToneDial.Text = "Tonwahl (MFV)";
            this.rbToneDial.UseVisualStyleBackColor = true;
            // 
            // rbPulseDial
            // 
            this.rbPulseDial.AutoSize = true;
            this.rbPulseDial.Location = new System.Drawing.Point(150, 20);
            this.rbPulseDial.Name = "rbPulseDial";
            this.rbPulseDial.Size = new System.Drawing.Size(110, 17);
            this.rbPulseDial.TabIndex = 1;
            this.rbPulseDial.Text = "Impulswahl (IWV)";
            this.rbPulseDial.UseVisualStyleBackColor = true;
            // 
            // lTimeOut
            // 
            this.lTimeOut.AutoSize = true;
            this.lTimeOut.Location = new System.Drawing.Point(12, 103);
            this.lTimeOut.Name = "lTimeOut";
            this.lTimeOut.Size = new System.Drawing.Size(110, 13);
            this.lTimeOut.TabIndex = 3;
            this.lTimeOut.Text = "Wähl-Timeout [s]:";
            // 
            // nudTimeOut
            // 
            this.nudTimeOut.Location = new System.Drawing.Point(130, 100);
            this.nudTimeOut.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudTimeOut.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudTimeOut.Name = "nudTimeOut";
            this.nudTimeOut.Size = new System.Drawing.Size(70, 20);
            this.nudTimeOut.TabIndex = 4;
            this.nudTimeOut.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // bATCommands
            // 
            this.bATCommands.Location = new System.Drawing.Point(12, 134);
            this.bATCommands.Name = "bATCommands";
            this.bATCommands.Size = new System.Drawing.Size(150, 23);
            this.bATCommands.TabIndex = 5;
            this.bATCommands.Text = "AT-Befehle bearbeiten...";
            this.bATCommands.UseVisualStyleBackColor = true;
            this.bATCommands.Click += new System.EventHandler(this.bATCommands_Click);
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(156, 172);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 6;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(237, 172);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // DefaultModemConfig
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(324, 207);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bATCommands);
            this.Controls.Add(this.nudTimeOut);
            this.Controls.Add(this.lTimeOut);
            this.Controls.Add(this.gbDialMode);
            this.Controls.Add(this.tNumber);
            this.Controls.Add(this.lNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultModemConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modem-Einstellungen";
            this.gbDialMode.ResumeLayout(false);
            this.gbDialMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lNumber;
        private System.Windows.Forms.TextBox tNumber;
        private System.Windows.Forms.GroupBox gbDialMode;
        private System.Windows.Forms.RadioButton rbToneDial;
        private System.Windows.Forms.RadioButton rbPulseDial;
        private System.Windows.Forms.Label lTimeOut;
        private System.Windows.Forms.NumericUpDown nudTimeOut;
        private System.Windows.Forms.Button bATCommands;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
