namespace ModControlNew.UI
{
    partial class OverviewUC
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
            if (disposing && (_Provider != null))
            {
                _Provider.Dispose();
                _Provider = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pTop = new System.Windows.Forms.Panel();
            this.lDevice = new System.Windows.Forms.Label();
            this.lStatus = new System.Windows.Forms.Label();
            this.bConnect = new System.Windows.Forms.Button();
            this.pOverview = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.lDevice);
            this.pTop.Controls.Add(this.lStatus);
            this.pTop.Controls.Add(this.bConnect);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(400, 48);
            this.pTop.TabIndex = 0;
            // 
            // lDevice
            // 
            this.lDevice.AutoSize = true;
            this.lDevice.Location = new System.Drawing.Point(3, 6);
            this.lDevice.Name = "lDevice";
            this.lDevice.Size = new System.Drawing.Size(0, 13);
            this.lDevice.TabIndex = 0;
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Location = new System.Drawing.Point(90, 29);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(0, 13);
            this.lStatus.TabIndex = 2;
            // 
            // bConnect
            // 
            this.bConnect.Location = new System.Drawing.Point(3, 23);
            this.bConnect.Name = "bConnect";
            this.bConnect.Size = new System.Drawing.Size(80, 23);
            this.bConnect.TabIndex = 1;
            this.bConnect.UseVisualStyleBackColor = true;
            this.bConnect.Click += new System.EventHandler(this.bConnect_Click);
            // 
            // pOverview
            // 
            this.pOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pOverview.Location = new System.Drawing.Point(0, 48);
            this.pOverview.Name = "pOverview";
            this.pOverview.Size = new System.Drawing.Size(400, 252);
            this.pOverview.TabIndex = 1;
            // 
            // OverviewUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pOverview);
            this.Controls.Add(this.pTop);
            this.Name = "OverviewUC";
            this.Size = new System.Drawing.Size(400, 300);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lDevice;
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Button bConnect;
        private System.Windows.Forms.Panel pOverview;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
