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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDeviceDialog));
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
            resources.ApplyResources(this.pTop, "pTop");
            this.pTop.Name = "pTop";
            // 
            // lDevice
            // 
            resources.ApplyResources(this.lDevice, "lDevice");
            this.lDevice.Name = "lDevice";
            // 
            // bConnect
            // 
            resources.ApplyResources(this.bConnect, "bConnect");
            this.bConnect.Name = "bConnect";
            this.bConnect.UseVisualStyleBackColor = true;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // bRead
            // 
            resources.ApplyResources(this.bRead, "bRead");
            this.bRead.Name = "bRead";
            this.bRead.UseVisualStyleBackColor = true;
            this.bRead.Click += new System.EventHandler(this.bRead_Click);
            // 
            // bWrite
            // 
            resources.ApplyResources(this.bWrite, "bWrite");
            this.bWrite.Name = "bWrite";
            this.bWrite.UseVisualStyleBackColor = true;
            this.bWrite.Click += new System.EventHandler(this.bWrite_Click);
            // 
            // lStatus
            // 
            resources.ApplyResources(this.lStatus, "lStatus");
            this.lStatus.Name = "lStatus";
            // 
            // pConfig
            // 
            resources.ApplyResources(this.pConfig, "pConfig");
            this.pConfig.Name = "pConfig";
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.bOK);
            this.pBottom.Controls.Add(this.bCancel);
            resources.ApplyResources(this.pBottom, "pBottom");
            this.pBottom.Name = "pBottom";
            // 
            // bOK
            // 
            resources.ApplyResources(this.bOK, "bOK");
            this.bOK.Name = "bOK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // ConfigDeviceDialog
            // 
            this.AcceptButton = this.bOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.pConfig);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pTop);
            this.Name = "ConfigDeviceDialog";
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
