namespace ModControlNew.UI
{
  partial class AppTrace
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppTrace));
      this.cError = new System.Windows.Forms.CheckBox();
      this.cInfo = new System.Windows.Forms.CheckBox();
      this.cVerbose = new System.Windows.Forms.CheckBox();
      this.cWarning = new System.Windows.Forms.CheckBox();
      this.bUpdate = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.tDescription = new System.Windows.Forms.TextBox();
      this.bClose = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.rNone = new System.Windows.Forms.RadioButton();
      this.rDay = new System.Windows.Forms.RadioButton();
      this.rLevel = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.olvLog = new BrightIdeasSoftware.ObjectListView();
      this.olvColId = new BrightIdeasSoftware.OLVColumn();
      this.olvColTime = new BrightIdeasSoftware.OLVColumn();
      this.olvColLevel = new BrightIdeasSoftware.OLVColumn();
      this.olvColMessage = new BrightIdeasSoftware.OLVColumn();
      this.panel1.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.olvLog)).BeginInit();
      this.SuspendLayout();
      // 
      // cError
      // 
      resources.ApplyResources(this.cError, "cError");
      this.cError.Checked = true;
      this.cError.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cError.Name = "cError";
      this.cError.UseVisualStyleBackColor = true;
      this.cError.CheckedChanged += new System.EventHandler(this.filter_CheckedChanged);
      // 
      // cInfo
      // 
      resources.ApplyResources(this.cInfo, "cInfo");
      this.cInfo.Name = "cInfo";
      this.cInfo.UseVisualStyleBackColor = true;
      this.cInfo.CheckedChanged += new System.EventHandler(this.filter_CheckedChanged);
      // 
      // cVerbose
      // 
      resources.ApplyResources(this.cVerbose, "cVerbose");
      this.cVerbose.Name = "cVerbose";
      this.cVerbose.UseVisualStyleBackColor = true;
      this.cVerbose.CheckedChanged += new System.EventHandler(this.filter_CheckedChanged);
      // 
      // cWarning
      // 
      resources.ApplyResources(this.cWarning, "cWarning");
      this.cWarning.Checked = true;
      this.cWarning.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cWarning.Name = "cWarning";
      this.cWarning.UseVisualStyleBackColor = true;
      this.cWarning.CheckedChanged += new System.EventHandler(this.filter_CheckedChanged);
      // 
      // bUpdate
      // 
      resources.ApplyResources(this.bUpdate, "bUpdate");
      this.bUpdate.Name = "bUpdate";
      this.bUpdate.UseVisualStyleBackColor = true;
      this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.groupBox3);
      this.panel1.Controls.Add(this.bClose);
      this.panel1.Controls.Add(this.bUpdate);
      this.panel1.Controls.Add(this.groupBox2);
      this.panel1.Controls.Add(this.groupBox1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // groupBox3
      // 
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Controls.Add(this.tDescription);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // tDescription
      // 
      resources.ApplyResources(this.tDescription, "tDescription");
      this.tDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tDescription.Name = "tDescription";
      this.tDescription.ReadOnly = true;
      // 
      // bClose
      // 
      resources.ApplyResources(this.bClose, "bClose");
      this.bClose.Name = "bClose";
      this.bClose.UseVisualStyleBackColor = true;
      this.bClose.Click += new System.EventHandler(this.bClose_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.rNone);
      this.groupBox2.Controls.Add(this.rDay);
      this.groupBox2.Controls.Add(this.rLevel);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // rNone
      // 
      resources.ApplyResources(this.rNone, "rNone");
      this.rNone.Name = "rNone";
      this.rNone.TabStop = true;
      this.rNone.UseVisualStyleBackColor = true;
      this.rNone.CheckedChanged += new System.EventHandler(this.grouping_CheckedChanged);
      // 
      // rDay
      // 
      resources.ApplyResources(this.rDay, "rDay");
      this.rDay.Checked = true;
      this.rDay.Name = "rDay";
      this.rDay.TabStop = true;
      this.rDay.UseVisualStyleBackColor = true;
      this.rDay.CheckedChanged += new System.EventHandler(this.grouping_CheckedChanged);
      // 
      // rLevel
      // 
      resources.ApplyResources(this.rLevel, "rLevel");
      this.rLevel.Name = "rLevel";
      this.rLevel.UseVisualStyleBackColor = true;
      this.rLevel.CheckedChanged += new System.EventHandler(this.grouping_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cError);
      this.groupBox1.Controls.Add(this.cWarning);
      this.groupBox1.Controls.Add(this.cInfo);
      this.groupBox1.Controls.Add(this.cVerbose);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // olvLog
      // 
      this.olvLog.AlternateRowBackColor = System.Drawing.Color.Empty;
      this.olvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColId,
            this.olvColTime,
            this.olvColLevel,
            this.olvColMessage});
      resources.ApplyResources(this.olvLog, "olvLog");
      this.olvLog.EmptyListMsg = "Keine Ereignisse vorhanden";
      this.olvLog.FullRowSelect = true;
      this.olvLog.GridLines = true;
      this.olvLog.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("olvLog.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("olvLog.Groups1")))});
      this.olvLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.olvLog.Name = "olvLog";
      this.olvLog.ShowItemCountOnGroups = true;
      this.olvLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.olvLog.UseCompatibleStateImageBehavior = false;
      this.olvLog.View = System.Windows.Forms.View.Details;
      this.olvLog.SelectedIndexChanged += new System.EventHandler(this.olvLog_SelectedIndexChanged);
      // 
      // olvColId
      // 
      this.olvColId.AspectName = "_Id";
      this.olvColId.MaximumWidth = 70;
      this.olvColId.MinimumWidth = 70;
      resources.ApplyResources(this.olvColId, "olvColId");
      // 
      // olvColTime
      // 
      this.olvColTime.AspectName = "TimeStamp";
      this.olvColTime.MaximumWidth = 125;
      this.olvColTime.MinimumWidth = 125;
      resources.ApplyResources(this.olvColTime, "olvColTime");
      // 
      // olvColLevel
      // 
      this.olvColLevel.AspectName = "Level";
      this.olvColLevel.MaximumWidth = 109;
      this.olvColLevel.MinimumWidth = 109;
      resources.ApplyResources(this.olvColLevel, "olvColLevel");
      // 
      // olvColMessage
      // 
      this.olvColMessage.AspectName = "Message";
      resources.ApplyResources(this.olvColMessage, "olvColMessage");
      // 
      // AppTrace
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.olvLog);
      this.Name = "AppTrace";
      this.Load += new System.EventHandler(this.AppTrace_Load);
      this.panel1.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.olvLog)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private BrightIdeasSoftware.ObjectListView olvLog;
    private BrightIdeasSoftware.OLVColumn olvColTime;
    private BrightIdeasSoftware.OLVColumn olvColLevel;
    private BrightIdeasSoftware.OLVColumn olvColMessage;
    private System.Windows.Forms.CheckBox cError;
    private System.Windows.Forms.CheckBox cInfo;
    private System.Windows.Forms.CheckBox cVerbose;
    private System.Windows.Forms.CheckBox cWarning;
    private System.Windows.Forms.Button bUpdate;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rNone;
    private System.Windows.Forms.RadioButton rDay;
    private System.Windows.Forms.RadioButton rLevel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button bClose;
    private BrightIdeasSoftware.OLVColumn olvColId;
    private System.Windows.Forms.TextBox tDescription;
    private System.Windows.Forms.GroupBox groupBox3;
  }
}
