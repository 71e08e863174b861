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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultModemConfig));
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
            resources.ApplyResources(this.lNumber, "lNumber");
            this.lNumber.Name = "lNumber";
            // 
            // tNumber
            // 
            resources.ApplyResources(this.tNumber, "tNumber");
            this.tNumber.Name = "tNumber";
            // 
            // gbDialMode
            // 
            this.gbDialMode.Controls.Add(this.rbPulseDial);
            this.gbDialMode.Controls.Add(this.rbToneDial);
            resources.ApplyResources(this.gbDialMode, "gbDialMode");
            this.gbDialMode.Name = "gbDialMode";
            this.gbDialMode.TabStop = false;
            // 
            // rbToneDial
            // 
            resources.ApplyResources(this.rbToneDial, "rbToneDial");
            this.rbToneDial.Name = "rbToneDial";
            this.rbToneDial.TabStop = true;
            this.rbToneDial.UseVisualStyleBackColor = true;
            // 
            // rbPulseDial
            // 
            resources.ApplyResources(this.rbPulseDial, "rbPulseDial");
            this.rbPulseDial.Name = "rbPulseDial";
            this.rbPulseDial.UseVisualStyleBackColor = true;
            // 
            // lTimeOut
            // 
            resources.ApplyResources(this.lTimeOut, "lTimeOut");
            this.lTimeOut.Name = "lTimeOut";
            // 
            // nudTimeOut
            // 
            resources.ApplyResources(this.nudTimeOut, "nudTimeOut");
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
            this.nudTimeOut.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // bATCommands
            // 
            resources.ApplyResources(this.bATCommands, "bATCommands");
            this.bATCommands.Name = "bATCommands";
            this.bATCommands.UseVisualStyleBackColor = true;
            this.bATCommands.Click += new System.EventHandler(this.bATCommands_Click);
            // 
            // bOK
            // 
            resources.ApplyResources(this.bOK, "bOK");
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Name = "bOK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // DefaultModemConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.bOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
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
