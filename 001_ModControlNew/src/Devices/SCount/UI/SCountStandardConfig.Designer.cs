namespace ModControlNew.Devices.SCount.UI
{
    partial class SCountStandardConfig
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCountStandardConfig));
            this.tSerial = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tTimeDelta = new System.Windows.Forms.TextBox();
            this.bTimeSync = new System.Windows.Forms.Button();
            this.bTimeRefresh = new System.Windows.Forms.Button();
            this.tTimeLocal = new System.Windows.Forms.TextBox();
            this.tTimeMod = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tIdentification = new System.Windows.Forms.TextBox();
            this.tSMSPsw = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.olvInputs = new BrightIdeasSoftware.ObjectListView();
            this.olvColInputNum = new BrightIdeasSoftware.OLVColumn();
            this.olvColInputName = new BrightIdeasSoftware.OLVColumn();
            this.olvColInputMode = new BrightIdeasSoftware.OLVColumn();
            this.olvColInputEdge = new BrightIdeasSoftware.OLVColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tCounterValue = new System.Windows.Forms.TextBox();
            this.bSetCounterValue = new System.Windows.Forms.Button();
            this.bGetCounterValue = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panCounter = new System.Windows.Forms.Panel();
            this.tUnitCostTempl = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bSelectUnitCostTempl = new System.Windows.Forms.Button();
            this.tPricePerUnit = new System.Windows.Forms.TextBox();
            this.tUnit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nPulsePerUnit = new System.Windows.Forms.NumericUpDown();
            this.panTrigger = new System.Windows.Forms.Panel();
            this.olvNumbers = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColNumber = new BrightIdeasSoftware.OLVColumn();
            this.olvMessages = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.olvColMessage = new BrightIdeasSoftware.OLVColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbSwitch = new System.Windows.Forms.GroupBox();
            this.pOutput = new System.Windows.Forms.Panel();
            this.pOutSwitch = new System.Windows.Forms.Panel();
            this.pOutPulse = new System.Windows.Forms.Panel();
            this.bPulse = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.bSwitchOn = new System.Windows.Forms.Button();
            this.bSwitchOff = new System.Windows.Forms.Button();
            this.pbSwitchState = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.olvOutputs = new BrightIdeasSoftware.ObjectListView();
            this.olvColOutNum = new BrightIdeasSoftware.OLVColumn();
            this.olvColOutName = new BrightIdeasSoftware.OLVColumn();
            this.olvColOutMode = new BrightIdeasSoftware.OLVColumn();
            this.olvColOutPulsetime = new BrightIdeasSoftware.OLVColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.epFields = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvInputs)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPulsePerUnit)).BeginInit();
            this.panTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbSwitch.SuspendLayout();
            this.pOutput.SuspendLayout();
            this.pOutSwitch.SuspendLayout();
            this.pOutPulse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSwitchState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).BeginInit();
            this.SuspendLayout();
            // 
            // tSerial
            // 
            resources.ApplyResources(this.tSerial, "tSerial");
            this.tSerial.Name = "tSerial";
            this.tSerial.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tTimeDelta
            // 
            resources.ApplyResources(this.tTimeDelta, "tTimeDelta");
            this.tTimeDelta.Name = "tTimeDelta";
            this.tTimeDelta.ReadOnly = true;
            // 
            // bTimeSync
            // 
            resources.ApplyResources(this.bTimeSync, "bTimeSync");
            this.bTimeSync.Name = "bTimeSync";
            this.bTimeSync.UseVisualStyleBackColor = true;
            this.bTimeSync.Click += new System.EventHandler(this.bTimeSync_Click);
            // 
            // bTimeRefresh
            // 
            resources.ApplyResources(this.bTimeRefresh, "bTimeRefresh");
            this.bTimeRefresh.Name = "bTimeRefresh";
            this.bTimeRefresh.UseVisualStyleBackColor = true;
            this.bTimeRefresh.Click += new System.EventHandler(this.bTimeRefresh_Click);
            // 
            // tTimeLocal
            // 
            resources.ApplyResources(this.tTimeLocal, "tTimeLocal");
            this.tTimeLocal.Name = "tTimeLocal";
            this.tTimeLocal.ReadOnly = true;
            // 
            // tTimeMod
            // 
            resources.ApplyResources(this.tTimeMod, "tTimeMod");
            this.tTimeMod.Name = "tTimeMod";
            this.tTimeMod.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Validating += new System.ComponentModel.CancelEventHandler(this.tabPage1_Validating);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.tAddress);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tSerial);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.tIdentification);
            this.groupBox4.Controls.Add(this.tSMSPsw);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tAddress
            // 
            resources.ApplyResources(this.tAddress, "tAddress");
            this.tAddress.Name = "tAddress";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tIdentification
            // 
            resources.ApplyResources(this.tIdentification, "tIdentification");
            this.tIdentification.Name = "tIdentification";
            // 
            // tSMSPsw
            // 
            resources.ApplyResources(this.tSMSPsw, "tSMSPsw");
            this.tSMSPsw.Name = "tSMSPsw";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.tTimeLocal);
            this.groupBox3.Controls.Add(this.tTimeMod);
            this.groupBox3.Controls.Add(this.bTimeRefresh);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.bTimeSync);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.tTimeDelta);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.olvInputs);
            this.tabPage2.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // olvInputs
            // 
            this.olvInputs.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            this.olvInputs.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvInputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColInputNum,
            this.olvColInputName,
            this.olvColInputMode,
            this.olvColInputEdge});
            resources.ApplyResources(this.olvInputs, "olvInputs");
            this.olvInputs.FullRowSelect = true;
            this.olvInputs.GridLines = true;
            this.olvInputs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvInputs.HideSelection = false;
            this.olvInputs.MultiSelect = false;
            this.olvInputs.Name = "olvInputs";
            this.olvInputs.ShowGroups = false;
            this.olvInputs.UseAlternatingBackColors = true;
            this.olvInputs.UseCompatibleStateImageBehavior = false;
            this.olvInputs.View = System.Windows.Forms.View.Details;
            this.olvInputs.SelectionChanged += new System.EventHandler(this.olvInputs_SelectionChanged);
            this.olvInputs.SelectedIndexChanged += new System.EventHandler(this.olvInputs_SelectedIndexChanged);
            // 
            // olvColInputNum
            // 
            this.olvColInputNum.AspectName = "PhysicalPos";
            this.olvColInputNum.IsEditable = false;
            resources.ApplyResources(this.olvColInputNum, "olvColInputNum");
            // 
            // olvColInputName
            // 
            this.olvColInputName.AspectName = "Name";
            resources.ApplyResources(this.olvColInputName, "olvColInputName");
            this.olvColInputName.UseInitialLetterForGroup = true;
            // 
            // olvColInputMode
            // 
            this.olvColInputMode.AspectName = "Mode";
            resources.ApplyResources(this.olvColInputMode, "olvColInputMode");
            // 
            // olvColInputEdge
            // 
            this.olvColInputEdge.AspectName = "TriggerEdge";
            resources.ApplyResources(this.olvColInputEdge, "olvColInputEdge");
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tCounterValue);
            this.groupBox2.Controls.Add(this.bSetCounterValue);
            this.groupBox2.Controls.Add(this.bGetCounterValue);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tCounterValue
            // 
            resources.ApplyResources(this.tCounterValue, "tCounterValue");
            this.tCounterValue.Name = "tCounterValue";
            // 
            // bSetCounterValue
            // 
            resources.ApplyResources(this.bSetCounterValue, "bSetCounterValue");
            this.bSetCounterValue.Name = "bSetCounterValue";
            this.bSetCounterValue.UseVisualStyleBackColor = true;
            this.bSetCounterValue.Click += new System.EventHandler(this.bSetCounterValue_Click);
            // 
            // bGetCounterValue
            // 
            resources.ApplyResources(this.bGetCounterValue, "bGetCounterValue");
            this.bGetCounterValue.Name = "bGetCounterValue";
            this.bGetCounterValue.UseVisualStyleBackColor = true;
            this.bGetCounterValue.Click += new System.EventHandler(this.bGetCounterValue_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panCounter);
            this.panel1.Controls.Add(this.panTrigger);
            this.panel1.Controls.Add(this.label7);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panCounter
            // 
            this.panCounter.Controls.Add(this.tUnitCostTempl);
            this.panCounter.Controls.Add(this.label15);
            this.panCounter.Controls.Add(this.label1);
            this.panCounter.Controls.Add(this.label14);
            this.panCounter.Controls.Add(this.label13);
            this.panCounter.Controls.Add(this.bSelectUnitCostTempl);
            this.panCounter.Controls.Add(this.tPricePerUnit);
            this.panCounter.Controls.Add(this.tUnit);
            this.panCounter.Controls.Add(this.label2);
            this.panCounter.Controls.Add(this.nPulsePerUnit);
            resources.ApplyResources(this.panCounter, "panCounter");
            this.panCounter.Name = "panCounter";
            // 
            // tUnitCostTempl
            // 
            resources.ApplyResources(this.tUnitCostTempl, "tUnitCostTempl");
            this.tUnitCostTempl.Name = "tUnitCostTempl";
            this.tUnitCostTempl.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // bSelectUnitCostTempl
            // 
            resources.ApplyResources(this.bSelectUnitCostTempl, "bSelectUnitCostTempl");
            this.bSelectUnitCostTempl.Name = "bSelectUnitCostTempl";
            this.bSelectUnitCostTempl.UseVisualStyleBackColor = true;
            this.bSelectUnitCostTempl.Click += new System.EventHandler(this.bSelectUnitCostTempl_Click);
            // 
            // tPricePerUnit
            // 
            resources.ApplyResources(this.tPricePerUnit, "tPricePerUnit");
            this.tPricePerUnit.Name = "tPricePerUnit";
            this.tPricePerUnit.ReadOnly = true;
            // 
            // tUnit
            // 
            resources.ApplyResources(this.tUnit, "tUnit");
            this.tUnit.Name = "tUnit";
            this.tUnit.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nPulsePerUnit
            // 
            resources.ApplyResources(this.nPulsePerUnit, "nPulsePerUnit");
            this.nPulsePerUnit.Name = "nPulsePerUnit";
            this.nPulsePerUnit.ValueChanged += new System.EventHandler(this.nPulsePerUnit_ValueChanged);
            // 
            // panTrigger
            // 
            this.panTrigger.Controls.Add(this.olvNumbers);
            this.panTrigger.Controls.Add(this.olvMessages);
            resources.ApplyResources(this.panTrigger, "panTrigger");
            this.panTrigger.Name = "panTrigger";
            // 
            // olvNumbers
            // 
            this.olvNumbers.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            this.olvNumbers.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvNumbers.CheckBoxes = true;
            this.olvNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn2,
            this.olvColNumber});
            this.olvNumbers.FullRowSelect = true;
            this.olvNumbers.GridLines = true;
            this.olvNumbers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.olvNumbers, "olvNumbers");
            this.olvNumbers.MultiSelect = false;
            this.olvNumbers.Name = "olvNumbers";
            this.olvNumbers.Scrollable = false;
            this.olvNumbers.ShowGroups = false;
            this.olvNumbers.UseCompatibleStateImageBehavior = false;
            this.olvNumbers.View = System.Windows.Forms.View.Details;
            this.olvNumbers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvNumbers_ItemChecked);
            this.olvNumbers.CellEditFinishing += new BrightIdeasSoftware.ObjectListView.CellEditEventHandler(this.olvNumbers_CellEditFinishing);
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = null;
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.MaximumWidth = 25;
            this.olvColumn2.MinimumWidth = 25;
            resources.ApplyResources(this.olvColumn2, "olvColumn2");
            // 
            // olvColNumber
            // 
            this.olvColNumber.AspectName = "Value";
            resources.ApplyResources(this.olvColNumber, "olvColNumber");
            // 
            // olvMessages
            // 
            this.olvMessages.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            this.olvMessages.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvMessages.CheckBoxes = true;
            this.olvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvColMessage});
            this.olvMessages.FullRowSelect = true;
            this.olvMessages.GridLines = true;
            this.olvMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.olvMessages, "olvMessages");
            this.olvMessages.MultiSelect = false;
            this.olvMessages.Name = "olvMessages";
            this.olvMessages.Scrollable = false;
            this.olvMessages.ShowGroups = false;
            this.olvMessages.UseCompatibleStateImageBehavior = false;
            this.olvMessages.View = System.Windows.Forms.View.Details;
            this.olvMessages.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvMessages_ItemChecked);
            this.olvMessages.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.olvMessages_ItemCheck);
            this.olvMessages.CellEditFinishing += new BrightIdeasSoftware.ObjectListView.CellEditEventHandler(this.olvMessages_CellEditFinishing);
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = null;
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.MaximumWidth = 25;
            this.olvColumn1.MinimumWidth = 25;
            resources.ApplyResources(this.olvColumn1, "olvColumn1");
            // 
            // olvColMessage
            // 
            this.olvColMessage.AspectName = "Value";
            resources.ApplyResources(this.olvColMessage, "olvColMessage");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.olvOutputs);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbSwitch);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // gbSwitch
            // 
            this.gbSwitch.Controls.Add(this.pOutput);
            this.gbSwitch.Controls.Add(this.label10);
            resources.ApplyResources(this.gbSwitch, "gbSwitch");
            this.gbSwitch.Name = "gbSwitch";
            this.gbSwitch.TabStop = false;
            // 
            // pOutput
            // 
            this.pOutput.Controls.Add(this.pOutSwitch);
            this.pOutput.Controls.Add(this.pOutPulse);
            resources.ApplyResources(this.pOutput, "pOutput");
            this.pOutput.Name = "pOutput";
            // 
            // pOutSwitch
            // 
            this.pOutSwitch.Controls.Add(this.label11);
            this.pOutSwitch.Controls.Add(this.bSwitchOn);
            this.pOutSwitch.Controls.Add(this.bSwitchOff);
            this.pOutSwitch.Controls.Add(this.pbSwitchState);
            resources.ApplyResources(this.pOutSwitch, "pOutSwitch");
            this.pOutSwitch.Name = "pOutSwitch";
            // 
            // pOutPulse
            // 
            this.pOutPulse.Controls.Add(this.bPulse);
            resources.ApplyResources(this.pOutPulse, "pOutPulse");
            this.pOutPulse.Name = "pOutPulse";
            // 
            // bPulse
            // 
            resources.ApplyResources(this.bPulse, "bPulse");
            this.bPulse.Name = "bPulse";
            this.bPulse.UseVisualStyleBackColor = true;
            this.bPulse.Click += new System.EventHandler(this.bPulse_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // bSwitchOn
            // 
            this.bSwitchOn.ForeColor = System.Drawing.Color.ForestGreen;
            resources.ApplyResources(this.bSwitchOn, "bSwitchOn");
            this.bSwitchOn.Name = "bSwitchOn";
            this.bSwitchOn.UseVisualStyleBackColor = false;
            this.bSwitchOn.Click += new System.EventHandler(this.bSwitchOn_Click);
            // 
            // bSwitchOff
            // 
            this.bSwitchOff.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.bSwitchOff, "bSwitchOff");
            this.bSwitchOff.Name = "bSwitchOff";
            this.bSwitchOff.UseVisualStyleBackColor = false;
            this.bSwitchOff.Click += new System.EventHandler(this.bSwitchOff_Click);
            // 
            // pbSwitchState
            // 
            this.pbSwitchState.BackColor = System.Drawing.Color.Red;
            this.pbSwitchState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pbSwitchState, "pbSwitchState");
            this.pbSwitchState.Name = "pbSwitchState";
            this.pbSwitchState.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // olvOutputs
            // 
            this.olvOutputs.AlternateRowBackColor = System.Drawing.Color.LightCyan;
            this.olvOutputs.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            this.olvOutputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColOutNum,
            this.olvColOutName,
            this.olvColOutMode,
            this.olvColOutPulsetime});
            resources.ApplyResources(this.olvOutputs, "olvOutputs");
            this.olvOutputs.FullRowSelect = true;
            this.olvOutputs.GridLines = true;
            this.olvOutputs.HideSelection = false;
            this.olvOutputs.MultiSelect = false;
            this.olvOutputs.Name = "olvOutputs";
            this.olvOutputs.ShowGroups = false;
            this.olvOutputs.UseAlternatingBackColors = true;
            this.olvOutputs.UseCompatibleStateImageBehavior = false;
            this.olvOutputs.View = System.Windows.Forms.View.Details;
            this.olvOutputs.SelectedIndexChanged += new System.EventHandler(this.olvOutputs_SelectedIndexChanged);
            // 
            // olvColOutNum
            // 
            this.olvColOutNum.AspectName = "PhysicalPos";
            this.olvColOutNum.IsEditable = false;
            resources.ApplyResources(this.olvColOutNum, "olvColOutNum");
            // 
            // olvColOutName
            // 
            this.olvColOutName.AspectName = "Name";
            resources.ApplyResources(this.olvColOutName, "olvColOutName");
            // 
            // olvColOutMode
            // 
            this.olvColOutMode.AspectName = "SwitchMode";
            resources.ApplyResources(this.olvColOutMode, "olvColOutMode");
            // 
            // olvColOutPulsetime
            // 
            this.olvColOutPulsetime.AspectName = "PulseTime";
            resources.ApplyResources(this.olvColOutPulsetime, "olvColOutPulsetime");
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // epFields
            // 
            this.epFields.ContainerControl = this;
            // 
            // SCountStandardConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.tabControl1);
            this.Name = "SCountStandardConfig";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvInputs)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panCounter.ResumeLayout(false);
            this.panCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPulsePerUnit)).EndInit();
            this.panTrigger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbSwitch.ResumeLayout(false);
            this.gbSwitch.PerformLayout();
            this.pOutput.ResumeLayout(false);
            this.pOutSwitch.ResumeLayout(false);
            this.pOutSwitch.PerformLayout();
            this.pOutPulse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSwitchState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvOutputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tSerial;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tTimeDelta;
        private System.Windows.Forms.Button bTimeSync;
        private System.Windows.Forms.Button bTimeRefresh;
        private System.Windows.Forms.TextBox tTimeLocal;
        private System.Windows.Forms.TextBox tTimeMod;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private BrightIdeasSoftware.ObjectListView olvInputs;
        private BrightIdeasSoftware.OLVColumn olvColInputNum;
        private BrightIdeasSoftware.OLVColumn olvColInputName;
        private BrightIdeasSoftware.OLVColumn olvColInputMode;
        private BrightIdeasSoftware.OLVColumn olvColInputEdge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panCounter;
        private System.Windows.Forms.NumericUpDown nPulsePerUnit;
        private System.Windows.Forms.Button bSelectUnitCostTempl;
        private System.Windows.Forms.TextBox tPricePerUnit;
        private System.Windows.Forms.TextBox tUnit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tIdentification;
        private System.Windows.Forms.TextBox tSMSPsw;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private BrightIdeasSoftware.ObjectListView olvOutputs;
        private BrightIdeasSoftware.OLVColumn olvColOutNum;
        private BrightIdeasSoftware.OLVColumn olvColOutName;
        private BrightIdeasSoftware.OLVColumn olvColOutPulsetime;
        private BrightIdeasSoftware.OLVColumn olvColOutMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panTrigger;
        private BrightIdeasSoftware.ObjectListView olvMessages;
        private BrightIdeasSoftware.OLVColumn olvColMessage;
        private BrightIdeasSoftware.ObjectListView olvNumbers;
        private BrightIdeasSoftware.OLVColumn olvColNumber;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bSwitchOn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bSwitchOff;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pbSwitchState;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bGetCounterValue;
        private System.Windows.Forms.Button bSetCounterValue;
        private System.Windows.Forms.GroupBox gbSwitch;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pOutput;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tCounterValue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tAddress;
        private System.Windows.Forms.ErrorProvider epFields;
        private System.Windows.Forms.Panel pOutSwitch;
        private System.Windows.Forms.Panel pOutPulse;
        private System.Windows.Forms.Button bPulse;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tUnitCostTempl;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
    }
}
