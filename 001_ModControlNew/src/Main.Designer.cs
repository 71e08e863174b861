namespace ModControlNew
{
    partial class Main
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gDeviceList = new System.Windows.Forms.GroupBox();
            this.tDeviceInfo = new System.Windows.Forms.TextBox();
            this.tvDevices = new System.Windows.Forms.TreeView();
            this.gCurrentDevice = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainFileDbOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.datenbankExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLiteDatenbankdateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLSkriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainFileDbSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainFileQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainDevNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainDevSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainDevConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainDevDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainDevDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInfoAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainOptionsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainOptionsUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sonstigesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainOtherAppTrace = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainOtherCost = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiViewDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiViewDevicesByType = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiViewDevicesByDesignation = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiViewDevicesByCreation = new System.Windows.Forms.ToolStripMenuItem();
            this.fenstergrösseAnpassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainViewAutosizeShrink = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMainViewAutosizeGrow = new System.Windows.Forms.ToolStripMenuItem();
            this.inTrayMinimierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.cmDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiDevSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDeviceConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDevClone = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDevDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gDeviceList.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.cmDevice.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gDeviceList);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.gCurrentDevice);
            // 
            // gDeviceList
            // 
            resources.ApplyResources(this.gDeviceList, "gDeviceList");
            this.gDeviceList.Controls.Add(this.tDeviceInfo);
            this.gDeviceList.Controls.Add(this.tvDevices);
            this.gDeviceList.Name = "gDeviceList";
            this.gDeviceList.TabStop = false;
            // 
            // tDeviceInfo
            // 
            resources.ApplyResources(this.tDeviceInfo, "tDeviceInfo");
            this.tDeviceInfo.Name = "tDeviceInfo";
            // 
            // tvDevices
            // 
            resources.ApplyResources(this.tvDevices, "tvDevices");
            this.tvDevices.FullRowSelect = true;
            this.tvDevices.HideSelection = false;
            this.tvDevices.Name = "tvDevices";
            this.tvDevices.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvDevices_MouseUp);
            this.tvDevices.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDevices_BeforeSelect);
            this.tvDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDevices_AfterSelect);
            // 
            // gCurrentDevice
            // 
            resources.ApplyResources(this.gCurrentDevice, "gCurrentDevice");
            this.gCurrentDevice.Name = "gCurrentDevice";
            this.gCurrentDevice.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.tmiDevice,
            this.infoToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.sonstigesToolStripMenuItem,
            this.ansichtToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiMainFileDbOpen,
            this.datenbankExportierenToolStripMenuItem,
            this.tmiMainFileDbSetup,
            this.tmiMainFileQuit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // tmiMainFileDbOpen
            // 
            this.tmiMainFileDbOpen.Name = "tmiMainFileDbOpen";
            resources.ApplyResources(this.tmiMainFileDbOpen, "tmiMainFileDbOpen");
            this.tmiMainFileDbOpen.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // datenbankExportierenToolStripMenuItem
            // 
            this.datenbankExportierenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sQLiteDatenbankdateiToolStripMenuItem,
            this.sQLSkriptToolStripMenuItem});
            resources.ApplyResources(this.datenbankExportierenToolStripMenuItem, "datenbankExportierenToolStripMenuItem");
            this.datenbankExportierenToolStripMenuItem.Name = "datenbankExportierenToolStripMenuItem";
            this.datenbankExportierenToolStripMenuItem.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // sQLiteDatenbankdateiToolStripMenuItem
            // 
            this.sQLiteDatenbankdateiToolStripMenuItem.Name = "sQLiteDatenbankdateiToolStripMenuItem";
            resources.ApplyResources(this.sQLiteDatenbankdateiToolStripMenuItem, "sQLiteDatenbankdateiToolStripMenuItem");
            // 
            // sQLSkriptToolStripMenuItem
            // 
            this.sQLSkriptToolStripMenuItem.Name = "sQLSkriptToolStripMenuItem";
            resources.ApplyResources(this.sQLSkriptToolStripMenuItem, "sQLSkriptToolStripMenuItem");
            // 
            // tmiMainFileDbSetup
            // 
            this.tmiMainFileDbSetup.Name = "tmiMainFileDbSetup";
            resources.ApplyResources(this.tmiMainFileDbSetup, "tmiMainFileDbSetup");
            this.tmiMainFileDbSetup.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainFileQuit
            // 
            this.tmiMainFileQuit.Name = "tmiMainFileQuit";
            resources.ApplyResources(this.tmiMainFileQuit, "tmiMainFileQuit");
            this.tmiMainFileQuit.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiDevice
            // 
            this.tmiDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiMainDevNew,
            this.tmiMainDevSettings,
            this.tmiMainDevConfig,
            this.tmiMainDevDuplicate,
            this.tmiMainDevDelete});
            this.tmiDevice.Name = "tmiDevice";
            resources.ApplyResources(this.tmiDevice, "tmiDevice");
            this.tmiDevice.DropDownOpening += new System.EventHandler(this.tmiDevice_DropDownOpening);
            // 
            // tmiMainDevNew
            // 
            this.tmiMainDevNew.Name = "tmiMainDevNew";
            resources.ApplyResources(this.tmiMainDevNew, "tmiMainDevNew");
            this.tmiMainDevNew.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainDevSettings
            // 
            this.tmiMainDevSettings.Name = "tmiMainDevSettings";
            resources.ApplyResources(this.tmiMainDevSettings, "tmiMainDevSettings");
            this.tmiMainDevSettings.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainDevConfig
            // 
            this.tmiMainDevConfig.Name = "tmiMainDevConfig";
            resources.ApplyResources(this.tmiMainDevConfig, "tmiMainDevConfig");
            this.tmiMainDevConfig.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainDevDuplicate
            // 
            this.tmiMainDevDuplicate.Name = "tmiMainDevDuplicate";
            resources.ApplyResources(this.tmiMainDevDuplicate, "tmiMainDevDuplicate");
            this.tmiMainDevDuplicate.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainDevDelete
            // 
            this.tmiMainDevDelete.Name = "tmiMainDevDelete";
            resources.ApplyResources(this.tmiMainDevDelete, "tmiMainDevDelete");
            this.tmiMainDevDelete.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiInfoAbout});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            // 
            // tmiInfoAbout
            // 
            this.tmiInfoAbout.Name = "tmiInfoAbout";
            resources.ApplyResources(this.tmiInfoAbout, "tmiInfoAbout");
            this.tmiInfoAbout.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiMainOptionsSettings,
            this.tmiMainOptionsUpdate});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            // 
            // tmiMainOptionsSettings
            // 
            this.tmiMainOptionsSettings.Name = "tmiMainOptionsSettings";
            resources.ApplyResources(this.tmiMainOptionsSettings, "tmiMainOptionsSettings");
            this.tmiMainOptionsSettings.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainOptionsUpdate
            // 
            resources.ApplyResources(this.tmiMainOptionsUpdate, "tmiMainOptionsUpdate");
            this.tmiMainOptionsUpdate.Name = "tmiMainOptionsUpdate";
            this.tmiMainOptionsUpdate.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // sonstigesToolStripMenuItem
            // 
            this.sonstigesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiMainOtherAppTrace,
            this.tmiMainOtherCost});
            this.sonstigesToolStripMenuItem.Name = "sonstigesToolStripMenuItem";
            resources.ApplyResources(this.sonstigesToolStripMenuItem, "sonstigesToolStripMenuItem");
            // 
            // tmiMainOtherAppTrace
            // 
            this.tmiMainOtherAppTrace.Name = "tmiMainOtherAppTrace";
            resources.ApplyResources(this.tmiMainOtherAppTrace, "tmiMainOtherAppTrace");
            this.tmiMainOtherAppTrace.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // tmiMainOtherCost
            // 
            resources.ApplyResources(this.tmiMainOtherCost, "tmiMainOtherCost");
            this.tmiMainOtherCost.Name = "tmiMainOtherCost";
            this.tmiMainOtherCost.Click += new System.EventHandler(this.cmMainMenuItem_Click);
            // 
            // ansichtToolStripMenuItem
            // 
            this.ansichtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiViewDevices,
            this.fenstergrösseAnpassenToolStripMenuItem,
            this.inTrayMinimierenToolStripMenuItem});
            this.ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
            resources.ApplyResources(this.ansichtToolStripMenuItem, "ansichtToolStripMenuItem");
            // 
            // tmiViewDevices
            // 
            this.tmiViewDevices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiViewDevicesByType,
            this.tmiViewDevicesByDesignation,
            this.tmiViewDevicesByCreation});
            this.tmiViewDevices.Name = "tmiViewDevices";
            resources.ApplyResources(this.tmiViewDevices, "tmiViewDevices");
            // 
            // tmiViewDevicesByType
            // 
            this.tmiViewDevicesByType.CheckOnClick = true;
            this.tmiViewDevicesByType.Name = "tmiViewDevicesByType";
            resources.ApplyResources(this.tmiViewDevicesByType, "tmiViewDevicesByType");
            this.tmiViewDevicesByType.CheckedChanged += new System.EventHandler(this.tmiViewDevices_CheckedChanged);
            // 
            // tmiViewDevicesByDesignation
            // 
            this.tmiViewDevicesByDesignation.Checked = true;
            this.tmiViewDevicesByDesignation.CheckOnClick = true;
            this.tmiViewDevicesByDesignation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tmiViewDevicesByDesignation.Name = "tmiViewDevicesByDesignation";
            resources.ApplyResources(this.tmiViewDevicesByDesignation, "tmiViewDevicesByDesignation");
            this.tmiViewDevicesByDesignation.CheckedChanged += new System.EventHandler(this.tmiViewDevices_CheckedChanged);
            // 
            // tmiViewDevicesByCreation
            // 
            this.tmiViewDevicesByCreation.CheckOnClick = true;
            this.tmiViewDevicesByCreation.Name = "tmiViewDevicesByCreation";
            resources.ApplyResources(this.tmiViewDevicesByCreation, "tmiViewDevicesByCreation");
            this.tmiViewDevicesByCreation.CheckedChanged += new System.EventHandler(this.tmiViewDevices_CheckedChanged);
            // 
            // fenstergrösseAnpassenToolStripMenuItem
            // 
            this.fenstergrösseAnpassenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiMainViewAutosizeShrink,
            this.tmiMainViewAutosizeGrow});
            this.fenstergrösseAnpassenToolStripMenuItem.Name = "fenstergrösseAnpassenToolStripMenuItem";
            resources.ApplyResources(this.fenstergrösseAnpassenToolStripMenuItem, "fenstergrösseAnpassenToolStripMenuItem");
            // 
            // tmiMainViewAutosizeShrink
            // 
            this.tmiMainViewAutosizeShrink.Checked = global::SoltaRo.Properties.Settings.Default.ViewAutoShrink;
            this.tmiMainViewAutosizeShrink.CheckOnClick = true;
            this.tmiMainViewAutosizeShrink.Name = "tmiMainViewAutosizeShrink";
            resources.ApplyResources(this.tmiMainViewAutosizeShrink, "tmiMainViewAutosizeShrink");
            this.tmiMainViewAutosizeShrink.CheckedChanged += new System.EventHandler(this.tmiMainViewAutosizeShrink_CheckedChanged);
            // 
            // tmiMainViewAutosizeGrow
            // 
            this.tmiMainViewAutosizeGrow.Checked = global::SoltaRo.Properties.Settings.Default.ViewAutoGrow;
            this.tmiMainViewAutosizeGrow.CheckOnClick = true;
            this.tmiMainViewAutosizeGrow.Name = "tmiMainViewAutosizeGrow";
            resources.ApplyResources(this.tmiMainViewAutosizeGrow, "tmiMainViewAutosizeGrow");
            this.tmiMainViewAutosizeGrow.CheckedChanged += new System.EventHandler(this.tmiMainViewAutosizeGrow_CheckedChanged);
            // 
            // inTrayMinimierenToolStripMenuItem
            // 
            this.inTrayMinimierenToolStripMenuItem.Name = "inTrayMinimierenToolStripMenuItem";
            resources.ApplyResources(this.inTrayMinimierenToolStripMenuItem, "inTrayMinimierenToolStripMenuItem");
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // cmDevice
            // 
            this.cmDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiDevSettings,
            this.tmiDeviceConfig,
            this.tmiDevClone,
            this.tmiDevDelete});
            this.cmDevice.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmDevice, "cmDevice");
            // 
            // tmiDevSettings
            // 
            this.tmiDevSettings.Name = "tmiDevSettings";
            resources.ApplyResources(this.tmiDevSettings, "tmiDevSettings");
            this.tmiDevSettings.Click += new System.EventHandler(this.cmDeviceItem_Click);
            // 
            // tmiDeviceConfig
            // 
            this.tmiDeviceConfig.Name = "tmiDeviceConfig";
            resources.ApplyResources(this.tmiDeviceConfig, "tmiDeviceConfig");
            this.tmiDeviceConfig.Click += new System.EventHandler(this.cmDeviceItem_Click);
            // 
            // tmiDevClone
            // 
            this.tmiDevClone.Name = "tmiDevClone";
            resources.ApplyResources(this.tmiDevClone, "tmiDevClone");
            this.tmiDevClone.Click += new System.EventHandler(this.cmDeviceItem_Click);
            // 
            // tmiDevDelete
            // 
            this.tmiDevDelete.Name = "tmiDevDelete";
            resources.ApplyResources(this.tmiDevDelete, "tmiDevDelete");
            this.tmiDevDelete.Click += new System.EventHandler(this.cmDeviceItem_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gDeviceList.ResumeLayout(false);
            this.gDeviceList.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cmDevice.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tmiDevice;
        private System.Windows.Forms.ToolStripMenuItem tmiMainDevNew;
        private System.Windows.Forms.TreeView tvDevices;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ContextMenuStrip cmDevice;
        private System.Windows.Forms.ToolStripMenuItem tmiDeviceConfig;
        private System.Windows.Forms.ToolStripMenuItem tmiDevDelete;
        private System.Windows.Forms.ToolStripMenuItem tmiDevClone;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiMainFileDbSetup;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiDevSettings;
        private System.Windows.Forms.ToolStripMenuItem tmiMainOptionsSettings;
        private System.Windows.Forms.ToolStripMenuItem tmiInfoAbout;
        private System.Windows.Forms.ToolStripMenuItem tmiMainOptionsUpdate;
        private System.Windows.Forms.ToolStripMenuItem tmiMainFileQuit;
        private System.Windows.Forms.ToolStripMenuItem tmiMainDevConfig;
        private System.Windows.Forms.ToolStripMenuItem tmiMainDevSettings;
        private System.Windows.Forms.ToolStripMenuItem tmiMainDevDelete;
        private System.Windows.Forms.ToolStripMenuItem ansichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiViewDevices;
        private System.Windows.Forms.ToolStripMenuItem tmiViewDevicesByType;
        private System.Windows.Forms.ToolStripMenuItem tmiViewDevicesByDesignation;
        private System.Windows.Forms.ToolStripMenuItem tmiViewDevicesByCreation;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem tmiMainDevDuplicate;
        private System.Windows.Forms.ToolStripMenuItem inTrayMinimierenToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gDeviceList;
        private System.Windows.Forms.TextBox tDeviceInfo;
        private System.Windows.Forms.GroupBox gCurrentDevice;
        private System.Windows.Forms.ToolStripMenuItem tmiMainFileDbOpen;
        private System.Windows.Forms.ToolStripMenuItem datenbankExportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fenstergrösseAnpassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiMainViewAutosizeShrink;
        private System.Windows.Forms.ToolStripMenuItem tmiMainViewAutosizeGrow;
        private System.Windows.Forms.ToolStripMenuItem sQLiteDatenbankdateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLSkriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sonstigesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tmiMainOtherAppTrace;
        private System.Windows.Forms.ToolStripMenuItem tmiMainOtherCost;
    }
}
