namespace ModControlNew.Comm.Interfaces.UI
{
    partial class RS232Config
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RS232Config));
            this.lPortName = new System.Windows.Forms.Label();
            this.cPortName = new System.Windows.Forms.ComboBox();
            this.lBaud = new System.Windows.Forms.Label();
            this.cBaud = new System.Windows.Forms.ComboBox();
            this.lParity = new System.Windows.Forms.Label();
            this.cParity = new System.Windows.Forms.ComboBox();
            this.lHandshake = new System.Windows.Forms.Label();
            this.cHandshake = new System.Windows.Forms.ComboBox();
            this.lStopBits = new System.Windows.Forms.Label();
            this.cStopBits = new System.Windows.Forms.ComboBox();
            this.lDataBits = new System.Windows.Forms.Label();
            this.cDataBits = new System.Windows.Forms.ComboBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lPortName
            // 
            resources.ApplyResources(this.lPortName, "lPortName");
            this.lPortName.Name = "lPortName";
            // 
            // cPortName
            // 
            resources.ApplyResources(this.cPortName, "cPortName");
            this.cPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cPortName.FormattingEnabled = true;
            this.cPortName.Name = "cPortName";
            // 
            // lBaud
            // 
            resources.ApplyResources(this.lBaud, "lBaud");
            this.lBaud.Name = "lBaud";
            // 
            // cBaud
            // 
            resources.ApplyResources(this.cBaud, "cBaud");
            this.cBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cBaud.FormattingEnabled = true;
            this.cBaud.Name = "cBaud";
            // 
            // lParity
            // 
            resources.ApplyResources(this.lParity, "lParity");
            this.lParity.Name = "lParity";
            // 
            // cParity
            // 
            resources.ApplyResources(this.cParity, "cParity");
            this.cParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cParity.FormattingEnabled = true;
            this.cParity.Name = "cParity";
            // 
            // lHandshake
            // 
            resources.ApplyResources(this.lHandshake, "lHandshake");
            this.lHandshake.Name = "lHandshake";
            // 
            // cHandshake
            // 
            resources.ApplyResources(this.cHandshake, "cHandshake");
            this.cHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cHandshake.FormattingEnabled = true;
            this.cHandshake.Name = "cHandshake";
            // 
            // lStopBits
            // 
            resources.ApplyResources(this.lStopBits, "lStopBits");
            this.lStopBits.Name = "lStopBits";
            // 
            // cStopBits
            // 
            resources.ApplyResources(this.cStopBits, "cStopBits");
            this.cStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cStopBits.FormattingEnabled = true;
            this.cStopBits.Name = "cStopBits";
            // 
            // lDataBits
            // 
            resources.ApplyResources(this.lDataBits, "lDataBits");
            this.lDataBits.Name = "lDataBits";
            // 
            // cDataBits
            // 
            resources.ApplyResources(this.cDataBits, "cDataBits");
            this.cDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cDataBits.FormattingEnabled = true;
            this.cDataBits.Name = "cDataBits";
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
            // RS232Config
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.bOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.lPortName);
            this.Controls.Add(this.cPortName);
            this.Controls.Add(this.lBaud);
            this.Controls.Add(this.cBaud);
            this.Controls.Add(this.lParity);
            this.Controls.Add(this.cParity);
            this.Controls.Add(this.lHandshake);
            this.Controls.Add(this.cHandshake);
            this.Controls.Add(this.lStopBits);
            this.Controls.Add(this.cStopBits);
            this.Controls.Add(this.lDataBits);
            this.Controls.Add(this.cDataBits);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RS232Config";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lPortName;
        private System.Windows.Forms.ComboBox cPortName;
        private System.Windows.Forms.Label lBaud;
        private System.Windows.Forms.ComboBox cBaud;
        private System.Windows.Forms.Label lParity;
        private System.Windows.Forms.ComboBox cParity;
        private System.Windows.Forms.Label lHandshake;
        private System.Windows.Forms.ComboBox cHandshake;
        private System.Windows.Forms.Label lStopBits;
        private System.Windows.Forms.ComboBox cStopBits;
        private System.Windows.Forms.Label lDataBits;
        private System.Windows.Forms.ComboBox cDataBits;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
