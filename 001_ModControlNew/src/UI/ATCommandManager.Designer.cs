namespace ModControlNew.UI
{
    partial class ATCommandManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATCommandManager));
            this.bAddCommand = new System.Windows.Forms.Button();
            this.bAddOK = new System.Windows.Forms.Button();
            this.bAddError = new System.Windows.Forms.Button();
            this.bRemoveCommand = new System.Windows.Forms.Button();
            this.bUp = new System.Windows.Forms.Button();
            this.bDown = new System.Windows.Forms.Button();
            this.bRemoveOK = new System.Windows.Forms.Button();
            this.bRemoveError = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.olvErrorResponses = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn6 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn7 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn8 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvOKResponses = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn3 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn4 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumn5 = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvCommands = new BrightIdeasSoftware.ObjectListView();
            this.olvCommActive = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvCommCommand = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvCommDescr = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvCommTimeout = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvCommNoCRLF = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            ((System.ComponentModel.ISupportInitialize)(this.olvErrorResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvOKResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // bAddCommand
            // 
            resources.ApplyResources(this.bAddCommand, "bAddCommand");
            this.bAddCommand.Name = "bAddCommand";
            this.bAddCommand.UseVisualStyleBackColor = true;
            this.bAddCommand.Click += new System.EventHandler(this.bAddCommand_Click);
            // 
            // bAddOK
            // 
            resources.ApplyResources(this.bAddOK, "bAddOK");
            this.bAddOK.Name = "bAddOK";
            this.bAddOK.UseVisualStyleBackColor = true;
            this.bAddOK.Click += new System.EventHandler(this.bAddOK_Click);
            // 
            // bAddError
            // 
            resources.ApplyResources(this.bAddError, "bAddError");
            this.bAddError.Name = "bAddError";
            this.bAddError.UseVisualStyleBackColor = true;
            this.bAddError.Click += new System.EventHandler(this.bAddError_Click);
            // 
            // bRemoveCommand
            // 
            resources.ApplyResources(this.bRemoveCommand, "bRemoveCommand");
            this.bRemoveCommand.Name = "bRemoveCommand";
            this.bRemoveCommand.UseVisualStyleBackColor = true;
            this.bRemoveCommand.Click += new System.EventHandler(this.bRemoveCommand_Click);
            // 
            // bUp
            // 
            resources.ApplyResources(this.bUp, "bUp");
            this.bUp.Name = "bUp";
            this.bUp.UseVisualStyleBackColor = true;
            this.bUp.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bDown
            // 
            resources.ApplyResources(this.bDown, "bDown");
            this.bDown.Name = "bDown";
            this.bDown.UseVisualStyleBackColor = true;
            this.bDown.Click += new System.EventHandler(this.bDown_Click);
            // 
            // bRemoveOK
            // 
            resources.ApplyResources(this.bRemoveOK, "bRemoveOK");
            this.bRemoveOK.Name = "bRemoveOK";
            this.bRemoveOK.UseVisualStyleBackColor = true;
            this.bRemoveOK.Click += new System.EventHandler(this.bRemoveOK_Click);
            // 
            // bRemoveError
            // 
            resources.ApplyResources(this.bRemoveError, "bRemoveError");
            this.bRemoveError.Name = "bRemoveError";
            this.bRemoveError.UseVisualStyleBackColor = true;
            this.bRemoveError.Click += new System.EventHandler(this.bRemoveError_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // bOK
            // 
            resources.ApplyResources(this.bOK, "bOK");
            this.bOK.Name = "bOK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // olvErrorResponses
            // 
            this.olvErrorResponses.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvErrorResponses.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvErrorResponses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn6,
            this.olvColumn7,
            this.olvColumn8});
            this.olvErrorResponses.FullRowSelect = true;
            this.olvErrorResponses.HideSelection = false;
            resources.ApplyResources(this.olvErrorResponses, "olvErrorResponses");
            this.olvErrorResponses.MultiSelect = false;
            this.olvErrorResponses.Name = "olvErrorResponses";
            this.olvErrorResponses.ShowGroups = false;
            this.olvErrorResponses.UseCompatibleStateImageBehavior = false;
            this.olvErrorResponses.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn6
            // 
            this.olvColumn6.AspectName = "Response";
            resources.ApplyResources(this.olvColumn6, "olvColumn6");
            // 
            // olvColumn7
            // 
            this.olvColumn7.AspectName = "Description";
            resources.ApplyResources(this.olvColumn7, "olvColumn7");
            // 
            // olvColumn8
            // 
            this.olvColumn8.AspectName = "IsRegEx";
            resources.ApplyResources(this.olvColumn8, "olvColumn8");
            // 
            // olvOKResponses
            // 
            this.olvOKResponses.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvOKResponses.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvOKResponses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5});
            this.olvOKResponses.FullRowSelect = true;
            this.olvOKResponses.HideSelection = false;
            resources.ApplyResources(this.olvOKResponses, "olvOKResponses");
            this.olvOKResponses.MultiSelect = false;
            this.olvOKResponses.Name = "olvOKResponses";
            this.olvOKResponses.ShowGroups = false;
            this.olvOKResponses.UseCompatibleStateImageBehavior = false;
            this.olvOKResponses.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "Response";
            resources.ApplyResources(this.olvColumn3, "olvColumn3");
            this.olvColumn3.UseEnumDescriptions = false;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "Description";
            resources.ApplyResources(this.olvColumn4, "olvColumn4");
            this.olvColumn4.UseEnumDescriptions = false;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "IsRegEx";
            resources.ApplyResources(this.olvColumn5, "olvColumn5");
            // 
            // olvCommands
            // 
            this.olvCommands.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvCommands.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvCommands.CheckBoxes = true;
            this.olvCommands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvCommActive,
            this.olvCommCommand,
            this.olvCommDescr,
            this.olvCommTimeout,
            this.olvCommNoCRLF});
            this.olvCommands.FullRowSelect = true;
            this.olvCommands.HideSelection = false;
            resources.ApplyResources(this.olvCommands, "olvCommands");
            this.olvCommands.MultiSelect = false;
            this.olvCommands.Name = "olvCommands";
            this.olvCommands.ShowGroups = false;
            this.olvCommands.UseCompatibleStateImageBehavior = false;
            this.olvCommands.View = System.Windows.Forms.View.Details;
            this.olvCommands.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvCommands_ItemChecked);
            this.olvCommands.SelectedIndexChanged += new System.EventHandler(this.olvCommands_SelectedIndexChanged);
            // 
            // olvCommActive
            // 
            this.olvCommActive.AspectName = "IsEnabled";
            resources.ApplyResources(this.olvCommActive, "olvCommActive");
            // 
            // olvCommCommand
            // 
            this.olvCommCommand.AspectName = "Command";
            resources.ApplyResources(this.olvCommCommand, "olvCommCommand");
            // 
            // olvCommDescr
            // 
            this.olvCommDescr.AspectName = "CommandDescription";
            resources.ApplyResources(this.olvCommDescr, "olvCommDescr");
            // 
            // olvCommTimeout
            // 
            this.olvCommTimeout.AspectName = "Timeout";
            resources.ApplyResources(this.olvCommTimeout, "olvCommTimeout");
            // 
            // olvCommNoCRLF
            // 
            this.olvCommNoCRLF.AspectName = "NoCRLF";
            resources.ApplyResources(this.olvCommNoCRLF, "olvCommNoCRLF");
            // 
            // ATCommandManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bRemoveError);
            this.Controls.Add(this.bRemoveOK);
            this.Controls.Add(this.bDown);
            this.Controls.Add(this.bUp);
            this.Controls.Add(this.bRemoveCommand);
            this.Controls.Add(this.bAddError);
            this.Controls.Add(this.bAddOK);
            this.Controls.Add(this.bAddCommand);
            this.Controls.Add(this.olvErrorResponses);
            this.Controls.Add(this.olvOKResponses);
            this.Controls.Add(this.olvCommands);
            this.Name = "ATCommandManager";
            ((System.ComponentModel.ISupportInitialize)(this.olvErrorResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvOKResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvCommands)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrightIdeasSoftware.ObjectListView olvCommands;
        private BrightIdeasSoftware.ObjectListView olvOKResponses;
        private BrightIdeasSoftware.OLVColumn olvCommCommand;
        private BrightIdeasSoftware.OLVColumn olvCommDescr;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private BrightIdeasSoftware.OLVColumn olvCommNoCRLF;
        private BrightIdeasSoftware.OLVColumn olvCommTimeout;
        private BrightIdeasSoftware.ObjectListView olvErrorResponses;
        private BrightIdeasSoftware.OLVColumn olvColumn6;
        private BrightIdeasSoftware.OLVColumn olvColumn7;
        private BrightIdeasSoftware.OLVColumn olvColumn8;
        private System.Windows.Forms.Button bAddCommand;
        private System.Windows.Forms.Button bAddOK;
        private System.Windows.Forms.Button bAddError;
        private System.Collections.Generic.List<ModControlNew.Comm.Devices.ATCommand> _Commands;
        private BrightIdeasSoftware.OLVColumn olvCommActive;
        private System.Windows.Forms.Button bRemoveCommand;
        private System.Windows.Forms.Button bUp;
        private System.Windows.Forms.Button bDown;
        private System.Windows.Forms.Button bRemoveOK;
        private System.Windows.Forms.Button bRemoveError;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Label label3;

    }
}
