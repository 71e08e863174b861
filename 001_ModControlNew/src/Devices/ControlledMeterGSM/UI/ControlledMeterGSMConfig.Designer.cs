namespace ModControlNew.Devices.ControlledMeterGSM.UI
{
    partial class ControlledMeterGSMConfig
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlledMeterGSMConfig));
            this.label2 = new System.Windows.Forms.Label();
            this.tSerial = new System.Windows.Forms.TextBox();
            this.tIdentification = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tSMSPsw = new System.Windows.Forms.TextBox();
            this.epFields = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bUpdateMeterValue = new System.Windows.Forms.Button();
            this.bSetMeterValue = new System.Windows.Forms.Button();
            this.tMeterValue = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numPulsesPerUnit = new System.Windows.Forms.NumericUpDown();
            this.cLoadLimitActive = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tUnitCostTempl = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tUnit = new System.Windows.Forms.TextBox();
            this.tPricePerUnit = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.bSelectUnitCostTempl = new System.Windows.Forms.Button();
            this.numLoadLimit = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cManipMode = new System.Windows.Forms.CheckBox();
            this.cConfirmMode = new System.Windows.Forms.CheckBox();
            this.tManipMessage = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tEMail = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tVccMessage = new System.Windows.Forms.TextBox();
            this.tContactNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tTimeLocal = new System.Windows.Forms.TextBox();
            this.tTimeMod = new System.Windows.Forms.TextBox();
            this.bTimeRefresh = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.bTimeSync = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tTimeDelta = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.tUpdateVersion = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.bGetFirmwareVersion = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.tDeviceVersion = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.bTransferUpdate = new System.Windows.Forms.Button();
            this.tFirmwareFileLocation = new System.Windows.Forms.TextBox();
            this.bSelectUpdateFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulsesPerUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadLimit)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tSerial
            // 
            resources.ApplyResources(this.tSerial, "tSerial");
            this.tSerial.Name = "tSerial";
            this.tSerial.ReadOnly = true;
            // 
            // tIdentification
            // 
            resources.ApplyResources(this.tIdentification, "tIdentification");
            this.tIdentification.Name = "tIdentification";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tSMSPsw
            // 
            resources.ApplyResources(this.tSMSPsw, "tSMSPsw");
            this.tSMSPsw.Name = "tSMSPsw";
            // 
            // epFields
            // 
            this.epFields.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tIdentification);
            this.groupBox1.Controls.Add(this.tSerial);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bUpdateMeterValue);
            this.groupBox2.Controls.Add(this.bSetMeterValue);
            this.groupBox2.Controls.Add(this.tMeterValue);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.numPulsesPerUnit);
            this.groupBox2.Controls.Add(this.cLoadLimitActive);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.tUnitCostTempl);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tUnit);
            this.groupBox2.Controls.Add(this.tPricePerUnit);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.bSelectUnitCostTempl);
            this.groupBox2.Controls.Add(this.numLoadLimit);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // bUpdateMeterValue
            // 
            resources.ApplyResources(this.bUpdateMeterValue, "bUpdateMeterValue");
            this.bUpdateMeterValue.Name = "bUpdateMeterValue";
            this.bUpdateMeterValue.UseVisualStyleBackColor = true;
            this.bUpdateMeterValue.Click += new System.EventHandler(this.bUpdateMeterValue_Click);
            // 
            // bSetMeterValue
            // 
            resources.ApplyResources(this.bSetMeterValue, "bSetMeterValue");
            this.bSetMeterValue.Name = "bSetMeterValue";
            this.bSetMeterValue.UseVisualStyleBackColor = true;
            this.bSetMeterValue.Click += new System.EventHandler(this.bSetMeterValue_Click);
            // 
            // tMeterValue
            // 
            resources.ApplyResources(this.tMeterValue, "tMeterValue");
            this.tMeterValue.Name = "tMeterValue";
            this.tMeterValue.ReadOnly = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // numPulsesPerUnit
            // 
            this.numPulsesPerUnit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numPulsesPerUnit, "numPulsesPerUnit");
            this.numPulsesPerUnit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPulsesPerUnit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulsesPerUnit.Name = "numPulsesPerUnit";
            this.numPulsesPerUnit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cLoadLimitActive
            // 
            resources.ApplyResources(this.cLoadLimitActive, "cLoadLimitActive");
            this.cLoadLimitActive.Name = "cLoadLimitActive";
            this.cLoadLimitActive.UseVisualStyleBackColor = true;
            this.cLoadLimitActive.CheckedChanged += new System.EventHandler(this.cLoadLimitOff_CheckedChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tUnitCostTempl
            // 
            resources.ApplyResources(this.tUnitCostTempl, "tUnitCostTempl");
            this.tUnitCostTempl.Name = "tUnitCostTempl";
            this.tUnitCostTempl.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tUnit
            // 
            resources.ApplyResources(this.tUnit, "tUnit");
            this.tUnit.Name = "tUnit";
            this.tUnit.ReadOnly = true;
            // 
            // tPricePerUnit
            // 
            resources.ApplyResources(this.tPricePerUnit, "tPricePerUnit");
            this.tPricePerUnit.Name = "tPricePerUnit";
            this.tPricePerUnit.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // bSelectUnitCostTempl
            // 
            resources.ApplyResources(this.bSelectUnitCostTempl, "bSelectUnitCostTempl");
            this.bSelectUnitCostTempl.Name = "bSelectUnitCostTempl";
            this.bSelectUnitCostTempl.UseVisualStyleBackColor = true;
            this.bSelectUnitCostTempl.Click += new System.EventHandler(this.bSelectUnitCostTempl_Click);
            // 
            // numLoadLimit
            // 
            this.numLoadLimit.DecimalPlaces = 1;
            this.numLoadLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numLoadLimit, "numLoadLimit");
            this.numLoadLimit.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.numLoadLimit.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numLoadLimit.Name = "numLoadLimit";
            this.numLoadLimit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numLoadLimit.ValueChanged += new System.EventHandler(this.numLoadLimit_ValueChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cManipMode
            // 
            resources.ApplyResources(this.cManipMode, "cManipMode");
            this.cManipMode.Name = "cManipMode";
            this.cManipMode.UseVisualStyleBackColor = true;
            // 
            // cConfirmMode
            // 
            resources.ApplyResources(this.cConfirmMode, "cConfirmMode");
            this.cConfirmMode.Name = "cConfirmMode";
            this.cConfirmMode.UseVisualStyleBackColor = true;
            // 
            // tManipMessage
            // 
            resources.ApplyResources(this.tManipMessage, "tManipMessage");
            this.tManipMessage.Name = "tManipMessage";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tEMail);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.tVccMessage);
            this.groupBox3.Controls.Add(this.tContactNum);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.tSMSPsw);
            this.groupBox3.Controls.Add(this.cManipMode);
            this.groupBox3.Controls.Add(this.tManipMessage);
            this.groupBox3.Controls.Add(this.cConfirmMode);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tEMail
            // 
            resources.ApplyResources(this.tEMail, "tEMail");
            this.tEMail.Name = "tEMail";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tVccMessage
            // 
            resources.ApplyResources(this.tVccMessage, "tVccMessage");
            this.tVccMessage.Name = "tVccMessage";
            // 
            // tContactNum
            // 
            resources.ApplyResources(this.tContactNum, "tContactNum");
            this.tContactNum.Name = "tContactNum";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.tTimeLocal);
            this.groupBox4.Controls.Add(this.tTimeMod);
            this.groupBox4.Controls.Add(this.bTimeRefresh);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.bTimeSync);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.tTimeDelta);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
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
            // bTimeRefresh
            // 
            resources.ApplyResources(this.bTimeRefresh, "bTimeRefresh");
            this.bTimeRefresh.Name = "bTimeRefresh";
            this.bTimeRefresh.UseVisualStyleBackColor = true;
            this.bTimeRefresh.Click += new System.EventHandler(this.bTimeRefresh_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // bTimeSync
            // 
            resources.ApplyResources(this.bTimeSync, "bTimeSync");
            this.bTimeSync.Name = "bTimeSync";
            this.bTimeSync.UseVisualStyleBackColor = true;
            this.bTimeSync.Click += new System.EventHandler(this.bTimeSync_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tTimeDelta
            // 
            resources.ApplyResources(this.tTimeDelta, "tTimeDelta");
            this.tTimeDelta.Name = "tTimeDelta";
            this.tTimeDelta.ReadOnly = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.tUpdateVersion);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.bGetFirmwareVersion);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.tDeviceVersion);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.bTransferUpdate);
            this.tabPage2.Controls.Add(this.tFirmwareFileLocation);
            this.tabPage2.Controls.Add(this.bSelectUpdateFile);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tUpdateVersion
            // 
            resources.ApplyResources(this.tUpdateVersion, "tUpdateVersion");
            this.tUpdateVersion.Name = "tUpdateVersion";
            this.tUpdateVersion.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // bGetFirmwareVersion
            // 
            resources.ApplyResources(this.bGetFirmwareVersion, "bGetFirmwareVersion");
            this.bGetFirmwareVersion.Name = "bGetFirmwareVersion";
            this.bGetFirmwareVersion.UseVisualStyleBackColor = true;
            this.bGetFirmwareVersion.Click += new System.EventHandler(this.bGetFirmwareVersion_Click);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // tDeviceVersion
            // 
            resources.ApplyResources(this.tDeviceVersion, "tDeviceVersion");
            this.tDeviceVersion.Name = "tDeviceVersion";
            this.tDeviceVersion.ReadOnly = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // bTransferUpdate
            // 
            resources.ApplyResources(this.bTransferUpdate, "bTransferUpdate");
            this.bTransferUpdate.Name = "bTransferUpdate";
            this.bTransferUpdate.UseVisualStyleBackColor = true;
            this.bTransferUpdate.Click += new System.EventHandler(this.bTransferUpdate_Click);
            // 
            // tFirmwareFileLocation
            // 
            resources.ApplyResources(this.tFirmwareFileLocation, "tFirmwareFileLocation");
            this.tFirmwareFileLocation.Name = "tFirmwareFileLocation";
            this.tFirmwareFileLocation.ReadOnly = true;
            // 
            // bSelectUpdateFile
            // 
            resources.ApplyResources(this.bSelectUpdateFile, "bSelectUpdateFile");
            this.bSelectUpdateFile.Name = "bSelectUpdateFile";
            this.bSelectUpdateFile.UseVisualStyleBackColor = true;
            this.bSelectUpdateFile.Click += new System.EventHandler(this.bSelectUpdateFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "rcm";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // ControlledMeterGSMConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ControlledMeterGSMConfig";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ControlledMeterGSMConfig_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulsesPerUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadLimit)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tSerial;
        private System.Windows.Forms.TextBox tIdentification;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tSMSPsw;
        private System.Windows.Forms.ErrorProvider epFields;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tUnitCostTempl;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bSelectUnitCostTempl;
        private System.Windows.Forms.TextBox tPricePerUnit;
        private System.Windows.Forms.TextBox tUnit;
        private System.Windows.Forms.NumericUpDown numLoadLimit;
        private System.Windows.Forms.TextBox tManipMessage;
        private System.Windows.Forms.CheckBox cConfirmMode;
        private System.Windows.Forms.CheckBox cManipMode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tContactNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tTimeLocal;
        private System.Windows.Forms.TextBox tTimeMod;
        private System.Windows.Forms.Button bTimeRefresh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button bTimeSync;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tTimeDelta;
        private System.Windows.Forms.CheckBox cLoadLimitActive;
        private System.Windows.Forms.TextBox tVccMessage;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tEMail;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numPulsesPerUnit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button bTransferUpdate;
        private System.Windows.Forms.TextBox tFirmwareFileLocation;
        private System.Windows.Forms.Button bSelectUpdateFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button bGetFirmwareVersion;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tDeviceVersion;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tUpdateVersion;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tMeterValue;
        private System.Windows.Forms.Button bSetMeterValue;
        private System.Windows.Forms.Button bUpdateMeterValue;
    }
}
