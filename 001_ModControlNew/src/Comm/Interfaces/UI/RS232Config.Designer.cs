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
            this.lPortName.AutoSize = true;
            this.lPortName.Location = new System.Drawing.Point(12, 18);
            this.lPortName.Name = "lPortName";
            this.lPortName.Size = new System.Drawing.Size(100, 13);
            this.lPortName.TabIndex = 0;
            this.lPortName.Text = "Anschluss:";
            // 
            // cPortName
            // 
            this.cPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cPortName.FormattingEnabled = true;
            this.cPortName.Location = new System.Drawing.Point(120, 15);
            this.cPortName.Name = "cPortName";
            this.cPortName.Size = new System.Drawing.Size(150, 21);
            this.cPortName.TabIndex = 1;
            // 
            // lBaud
            // 
            this.lBaud.AutoSize = true;
            this.lBaud.Location = new System.Drawing.Point(12, 45);
            this.lBaud.Name = "lBaud";
            this.lBaud.Size = new System.Drawing.Size(100, 13);
            this.lBaud.TabIndex = 2;
            this.lBaud.Text = "Baudrate:";
            // 
            // cBaud
            // 
            this.cBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cBaud.FormattingEnabled = true;
            this.cBaud.Location = new System.Drawing.Point(120, 42);
            this.cBaud.Name = "cBaud";
            this.cBaud.Size = new System.Drawing.Size(150, 21);
            this.cBaud.TabIndex = 3;
            // 
            // lParity
            // 
            this.lParity.AutoSize = true;
            this.lParity.Location = new System.Drawing.Point(12, 72);
            this.lParity.Name = "lParity";
            this.lParity.Size = new System.Drawing.Size(100, 13);
            this.lParity.TabIndex = 4;
            this.lParity.Text = "Parität:";
            // 
            // cParity
            // 
            this.cParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cParity.FormattingEnabled = true;
            this.cParity.Location = new System.Drawing.Point(120, 69);
            this.cParity.Name = "cParity";
            this.cParity.Size = new System.Drawing.Size(150, 21);
            this.cParity.TabIndex = 5;
            // 
            // lHandshake
            // 
            this.lHandshake.AutoSize = true;
            this.lHandshake.Location = new System.Drawing.Point(12, 99);
            this.lHandshake.Name = "lHandshake";
            this.lHandshake.Size = new System.Drawing.Size(100, 13);
            this.lHandshake.TabIndex = 6;
            this.lHandshake.Text = "Flusssteuerung:";
            // 
            // cHandshake
            // 
            this.cHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cHandshake.FormattingEnabled = true;
            this.cHandshake.Location = new System.Drawing.Point(120, 96);
            this.cHandshake.Name = "cHandshake";
            this.cHandshake.Size = new System.Drawing.Size(150, 21);
            this.cHandshake.TabIndex = 7;
            // 
            // lStopBits
            // 
            this.lStopBits.AutoSize = true;
            this.lStopBits.Location = new System.Drawing.Point(12, 126);
            this.lStopBits.Name = "lStopBits";
            this.lStopBits.Size = new System.Drawing.Size(100, 13);
            this.lStopBits.TabIndex = 8;
            this.lStopBits.Text = "Stoppbits:";
            // 
            // cStopBits
            // 
            this.cStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cStopBits.FormattingEnabled = true;
            this.cStopBits.Location = new System.Drawing.Point(120, 123);
            this.cStopBits.Name = "cStopBits";
            this.cStopBits.Size = new System.Drawing.Size(150, 21);
            this.cStopBits.TabIndex = 9;
            // 
            // lDataBits
            // 
            this.lDataBits.AutoSize = true;
            this.lDataBits.Location = new System.Drawing.Point(12, 153);
            this.lDataBits.Name = "lDataBits";
            this.lDataBits.Size = new System.Drawing.Size(100, 13);
            this.lDataBits.TabIndex = 10;
            this.lDataBits.Text = "Datenbits:";
            // 
            // cDataBits
            // 
            this.cDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cDataBits.FormattingEnabled = true;
            this.cDataBits.Location = new System.Drawing.Point(120, 150);
            this.cDataBits.Name = "cDataBits";
            this.cDataBits.Size = new System.Drawing.Size(150, 21);
            this.cDataBits.TabIndex = 11;
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(114, 185);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 12;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(195, 185);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 13;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // RS232Config
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(284, 220);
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
            this.Text = "RS232-Schnittstelle";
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
