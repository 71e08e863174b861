namespace ModControlNew.UI
{
    partial class ConfigDeviceDialog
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
            this.components = new System.ComponentModel.Container();
            this.pTop = new System.Windows.Forms.Panel();
            this.lDevice = new System.Windows.Forms.Label();
            this.bConnect = new System.Windows.Forms.Button();
            this.bRead = new System.Windows.Forms.Button();
            this.bWrite = new System.Windows.Forms.Button();
            this.lStatus = new System.Windows.Forms.Label();
            this.pConfig = new System.Windows.Forms.Panel();
            this.pBottom = new System.Windows.Forms.Panel();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pTop.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.lDevice);
            this.pTop.Controls.Add(this.bConnect);
            this.pTop.Controls.Add(this.bRead);
            this.pTop.Controls.Add(this.bWrite);
            this.pTop.Controls.Add(this.lStatus);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(450, 52);
            this.pTop.TabIndex = 0;
            // 
            // lDevice
            // 
            this.lDevice.AutoSize = true;
            this.lDevice.Location = new System.Drawing.Point(6, 6);
            this.lDevice.Name = "lDevice";
            this.lDevice.Size = new System.Drawing.Size(0, 13);
            this.lDevice.TabIndex = 0;
            // 
            // bConnect
            // 
            this.bConnect.Location = new System.Drawing.Point(6, 24);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(80, 23);
            this.bConnect.TabIndex = 1;
            this.bConnect.UseVisualStyleBackColor = true;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bRead
            // 
            this.bRead.Location = new System.Drawing.Point(92, 24);
            this.bRead.Name = "bRead";
            this.bRead.Size = new System.Drawing.Size(80, 23);
            this.bRead.TabIndex = 2;
            this.bRead.Text = "Auslesen";
            this.bRead.UseVisualStyleBackColor = true;
            this.bRead.Click += new System.EventHandler(this.bRead_Click);
            // 
            // bWrite
            // 
            this.bWrite.Location = new System.Drawing.Point(178, 24);
            this.bWrite.Name = "bWrite";
            this.bWrite.Size = new System.Drawing.Size(80, 23);
            this.bWrite.TabIndex = 3;
            this.bWrite.Text = "Übertragen";
            this.bWrite.UseVisualStyleBackColor = true;
            this.bWrite.Click += new System.EventHandler(this.bWrite_Click);
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Location = new System.Drawing.Point(266, 29);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(0, 13);
            this.lStatus.TabIndex = 4;
            // 
            // pConfig
            // 
            this.pConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pConfig.Location = new System.Drawing.Point(0, 52);
            this.pConfig.Name = "pConfig";
            this.pConfig.Size = new System.Drawing.Size(450, 208);
            this.pConfig.TabIndex = 1;
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.bOK);
            this.pBottom.Controls.Add(this.bCancel);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 260);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(450, 40);
            this.pBottom.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bOK.Location = new System.Drawing.Point(282, 9);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(363, 9);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigDeviceDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.pConfig);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pTop);
            this.MinimizeBox = false;
            this.Name = "ConfigDeviceDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigDeviceDialog_FormClosing);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lDevice;
        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Button bRead;
        private System.Windows.Forms.Button bWrite;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Panel pConfig;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
