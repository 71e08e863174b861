/*
 * Dialog for creating a device or editing an existing one. The user picks a device type,
 * optionally filtered by class, plus one communication device, interface, protocol and wrapper;
 * each of the four is chosen from one instance per type registered in Core. The constructor fills
 * these lists and starts from either the edited device's stored parts or the defaults of a new
 * device type. The combo box handlers keep the five _sel fields, info boxes and path buttons in
 * step. bAdd_Click then reads those fields to store the parts and link them to the device through
 * Core.Db.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using SoltaRo.Properties;
using ModControlNew.Comm.Devices;
using ModControlNew.Comm.Interfaces;
using ModControlNew.Comm.Protocols;
using ModControlNew.Comm.Wrappers;
using ModControlNew.Devices;
using ModControlNew.Tools;

namespace ModControlNew.UI
{
  internal class NewEditDevice : Form
  {
    #region Properties

    /// <summary>
    /// After a successful bAdd_Click this is the device that was stored, with its four locations
    /// pointing at the stored parts.
    /// </summary>
    public Device Dev { get { return _selDevice; } }

    #endregion

    #region Private Fields

    /// <summary>
    /// Current choices, shared by the selection handlers, the Config buttons and bAdd_Click; each
    /// handler overwrites its field whenever its combo box gets a non-null item.
    /// </summary>
    private Device _selDevice;
    private CommDevice _selCommDevice;
    private CommInterface _selCommInterf;
    private CommProtocol _selCommProt;
    private CommWrapper _selCommWrapper;

    /// <summary>
    /// Distinct Class values of all device types, in the order Core.DeviceTypes yields them; bound
    /// to cClass.
    /// </summary>
    private readonly List<string> _devClasses;
    /// <summary>
    /// Bound to cDevices and rebuilt in place by FilterDevices, so the combo box always shows this
    /// same list object.
    /// </summary>
    private readonly List<Device> _filteredDevices;
    /// <summary>
    /// One instance per registered type. The instance of the selected type is the _sel object
    /// itself, so settings made with its Configure button stay on the instance that gets stored.
    /// </summary>
    private readonly List<CommDevice> _localCommDevices;
    private readonly List<CommWrapper> _localCommWrappers;
    private readonly List<CommInterface> _localCommInterfaces;
    private readonly List<CommProtocol> _localCommProtocols;

    /// <summary>
    /// True only when the parameterless constructor is used: the chained constructor sets it false
    /// first, then the caller's body sets it true. Passing null to the other constructor leaves it
    /// false.
    /// </summary>
    private readonly bool _isNewDevice;

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container, which holds errorProvider1.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewEditDevice));
      this.cCommProtocols = new System.Windows.Forms.ComboBox();
      this.bAdd = new System.Windows.Forms.Button();
      this.bConfigProt = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.tProtocolInfo = new System.Windows.Forms.TextBox();
      this.bCancel = new System.Windows.Forms.Button();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.label7 = new System.Windows.Forms.Label();
      this.tUserDescription = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.cShowAll = new System.Windows.Forms.CheckBox();
      this.tDesignation = new System.Windows.Forms.TextBox();
      this.tDeviceInfo = new System.Windows.Forms.TextBox();
      this.cClass = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.bConfigDevice = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.cDevices = new System.Windows.Forms.ComboBox();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tWrapperInfo = new System.Windows.Forms.TextBox();
      this.bDefaultCommWrapper = new System.Windows.Forms.Button();
      this.bConfigWrapperDevice = new System.Windows.Forms.Button();
      this.cCommDevices = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cCommWrappers = new System.Windows.Forms.ComboBox();
      this.bConfigInterface = new System.Windows.Forms.Button();
      this.tInterfaceInfo = new System.Windows.Forms.TextBox();
      this.cCommInterfaces = new System.Windows.Forms.ComboBox();
      this.tCommDeviceInfo = new System.Windows.Forms.TextBox();
      this.bDefaultCommDev = new System.Windows.Forms.Button();
      this.bDefaultCommInterf = new System.Windows.Forms.Button();
      this.bConfigCommDevice = new System.Windows.Forms.Button();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.bDefaultCommProt = new System.Windows.Forms.Button();
      this.bPathWrapper = new System.Windows.Forms.Button();
      this.bPathDevice = new System.Windows.Forms.Button();
      this.bPathCommDev = new System.Windows.Forms.Button();
      this.bPathInterf = new System.Windows.Forms.Button();
      this.bPathPC = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.panel4 = new System.Windows.Forms.Panel();
      this.tabControl1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // cCommProtocols
      // 
      resources.ApplyResources(this.cCommProtocols, "cCommProtocols");
      this.cCommProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cCommProtocols.FormattingEnabled = true;
      this.cCommProtocols.Name = "cCommProtocols";
      this.cCommProtocols.SelectedIndexChanged += new System.EventHandler(this.cCommProtocolType_SelectedIndexChanged);
      // 
      // bAdd
      // 
      resources.ApplyResources(this.bAdd, "bAdd");
      this.bAdd.Name = "bAdd";
      this.bAdd.UseVisualStyleBackColor = true;
      this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
      // 
      // bConfigProt
      // 
      resources.ApplyResources(this.bConfigProt, "bConfigProt");
      this.bConfigProt.Name = "bConfigProt";
      this.bConfigProt.UseVisualStyleBackColor = true;
      this.bConfigProt.Click += new System.EventHandler(this.bConfigProt_Click);
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // tProtocolInfo
      // 
      resources.ApplyResources(this.tProtocolInfo, "tProtocolInfo");
      this.tProtocolInfo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tProtocolInfo.Name = "tProtocolInfo";
      this.tProtocolInfo.ReadOnly = true;
      // 
      // bCancel
      // 
      resources.ApplyResources(this.bCancel, "bCancel");
      this.bCancel.CausesValidation = false;
      this.bCancel.Name = "bCancel";
      this.bCancel.UseVisualStyleBackColor = true;
      this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Validating += new System.ComponentModel.CancelEventHandler(this.tabControl1_Validating);
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.label7);
      this.tabPage3.Controls.Add(this.tUserDescription);
      this.tabPage3.Controls.Add(this.label6);
      this.tabPage3.Controls.Add(this.cShowAll);
      this.tabPage3.Controls.Add(this.tDesignation);
      this.tabPage3.Controls.Add(this.tDeviceInfo);
      this.tabPage3.Controls.Add(this.cClass);
      this.tabPage3.Controls.Add(this.label1);
      this.tabPage3.Controls.Add(this.bConfigDevice);
      this.tabPage3.Controls.Add(this.label5);
      this.tabPage3.Controls.Add(this.cDevices);
      resources.ApplyResources(this.tabPage3, "tabPage3");
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // tUserDescription
      // 
      this.tUserDescription.AcceptsReturn = true;
      resources.ApplyResources(this.tUserDescription, "tUserDescription");
      this.tUserDescription.Name = "tUserDescription";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // cShowAll
      // 
      resources.ApplyResources(this.cShowAll, "cShowAll");
      this.cShowAll.Checked = true;
      this.cShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cShowAll.Name = "cShowAll";
      this.cShowAll.UseVisualStyleBackColor = true;
      this.cShowAll.CheckedChanged += new System.EventHandler(this.cShowAll_CheckedChanged);
      // 
      // tDesignation
      // 
      resources.ApplyResources(this.tDesignation, "tDesignation");
      this.tDesignation.Name = "tDesignation";
      // 
      // tDeviceInfo
      // 
      resources.ApplyResources(this.tDeviceInfo, "tDeviceInfo");
      this.tDeviceInfo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tDeviceInfo.Name = "tDeviceInfo";
      this.tDeviceInfo.ReadOnly = true;
      // 
      // cClass
      // 
      resources.ApplyResources(this.cClass, "cClass");
      this.cClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cClass.FormattingEnabled = true;
      this.cClass.Name = "cClass";
      this.cClass.SelectedIndexChanged += new System.EventHandler(this.cClass_SelectedIndexChanged);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // bConfigDevice
      // 
      resources.ApplyResources(this.bConfigDevice, "bConfigDevice");
      this.bConfigDevice.Name = "bConfigDevice";
      this.bConfigDevice.UseVisualStyleBackColor = true;
      this.bConfigDevice.Click += new System.EventHandler(this.bConfigDevice_Click);
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // cDevices
      // 
      resources.ApplyResources(this.cDevices, "cDevices");
      this.cDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cDevices.FormattingEnabled = true;
      this.cDevices.Name = "cDevices";
      this.cDevices.Sorted = false;
      this.cDevices.SelectedIndexChanged += new System.EventHandler(this.cDevices_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.tWrapperInfo);
      this.tabPage1.Controls.Add(this.bDefaultCommWrapper);
      this.tabPage1.Controls.Add(this.bConfigWrapperDevice);
      this.tabPage1.Controls.Add(this.cCommDevices);
      this.tabPage1.Controls.Add(this.label3);
      this.tabPage1.Controls.Add(this.label8);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.cCommWrappers);
      this.tabPage1.Controls.Add(this.bConfigInterface);
      this.tabPage1.Controls.Add(this.tInterfaceInfo);
      this.tabPage1.Controls.Add(this.cCommInterfaces);
      this.tabPage1.Controls.Add(this.tCommDeviceInfo);
      this.tabPage1.Controls.Add(this.bDefaultCommDev);
      this.tabPage1.Controls.Add(this.bDefaultCommInterf);
      this.tabPage1.Controls.Add(this.bConfigCommDevice);
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // tWrapperInfo
      // 
      resources.ApplyResources(this.tWrapperInfo, "tWrapperInfo");
      this.tWrapperInfo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tWrapperInfo.Name = "tWrapperInfo";
      this.tWrapperInfo.ReadOnly = true;
      // 
      // bDefaultCommWrapper
      // 
      resources.ApplyResources(this.bDefaultCommWrapper, "bDefaultCommWrapper");
      this.bDefaultCommWrapper.Name = "bDefaultCommWrapper";
      this.bDefaultCommWrapper.UseVisualStyleBackColor = true;
      this.bDefaultCommWrapper.Click += new System.EventHandler(this.bDefaultCommWrapper_Click);
      // 
      // bConfigWrapperDevice
      // 
      resources.ApplyResources(this.bConfigWrapperDevice, "bConfigWrapperDevice");
      this.bConfigWrapperDevice.Name = "bConfigWrapperDevice";
      this.bConfigWrapperDevice.UseVisualStyleBackColor = true;
      this.bConfigWrapperDevice.Click += new System.EventHandler(this.bConfigWrapperDevice_Click);
      // 
      // cCommDevices
      // 
      resources.ApplyResources(this.cCommDevices, "cCommDevices");
      this.cCommDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cCommDevices.FormattingEnabled = true;
      this.cCommDevices.Name = "cCommDevices";
      this.cCommDevices.SelectedIndexChanged += new System.EventHandler(this.cCommDeviceType_SelectedIndexChanged);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // cCommWrappers
      // 
      resources.ApplyResources(this.cCommWrappers, "cCommWrappers");
      this.cCommWrappers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cCommWrappers.FormattingEnabled = true;
      this.cCommWrappers.Name = "cCommWrappers";
      this.cCommWrappers.SelectedIndexChanged += new System.EventHandler(this.cWrapper_SelectedIndexChanged);
      // 
      // bConfigInterface
      // 
      resources.ApplyResources(this.bConfigInterface, "bConfigInterface");
      this.bConfigInterface.Name = "bConfigInterface";
      this.bConfigInterface.UseVisualStyleBackColor = true;
      this.bConfigInterface.Click += new System.EventHandler(this.bConfigInterface_Click);
      // 
      // tInterfaceInfo
      // 
      resources.ApplyResources(this.tInterfaceInfo, "tInterfaceInfo");
      this.tInterfaceInfo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tInterfaceInfo.Name = "tInterfaceInfo";
      this.tInterfaceInfo.ReadOnly = true;
      // 
      // cCommInterfaces
      // 
      resources.ApplyResources(this.cCommInterfaces, "cCommInterfaces");
      this.cCommInterfaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cCommInterfaces.FormattingEnabled = true;
      this.cCommInterfaces.Name = "cCommInterfaces";
      this.cCommInterfaces.SelectedIndexChanged += new System.EventHandler(this.cCommInterfaceType_SelectedIndexChanged);
      // 
      // tCommDeviceInfo
      // 
      resources.ApplyResources(this.tCommDeviceInfo, "tCommDeviceInfo");
      this.tCommDeviceInfo.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tCommDeviceInfo.Name = "tCommDeviceInfo";
      this.tCommDeviceInfo.ReadOnly = true;
      // 
      // bDefaultCommDev
      // 
      resources.ApplyResources(this.bDefaultCommDev, "bDefaultCommDev");
      this.bDefaultCommDev.Name = "bDefaultCommDev";
      this.bDefaultCommDev.UseVisualStyleBackColor = true;
      this.bDefaultCommDev.Click += new System.EventHandler(this.bDefaultCommDev_Click);
      // 
      // bDefaultCommInterf
      // 
      resources.ApplyResources(this.bDefaultCommInterf, "bDefaultCommInterf");
      this.bDefaultCommInterf.Name = "bDefaultCommInterf";
      this.bDefaultCommInterf.UseVisualStyleBackColor = true;
      this.bDefaultCommInterf.Click += new System.EventHandler(this.bDefaultCommInterf_Click);
      // 
      // bConfigCommDevice
      // 
      resources.ApplyResources(this.bConfigCommDevice, "bConfigCommDevice");
      this.bConfigCommDevice.Name = "bConfigCommDevice";
      this.bConfigCommDevice.UseVisualStyleBackColor = true;
      this.bConfigCommDevice.Click += new System.EventHandler(this.bConfigCommDevice_Click);
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.bDefaultCommProt);
      this.tabPage2.Controls.Add(this.cCommProtocols);
      this.tabPage2.Controls.Add(this.bConfigProt);
      this.tabPage2.Controls.Add(this.tProtocolInfo);
      this.tabPage2.Controls.Add(this.label4);
      resources.ApplyResources(this.tabPage2, "tabPage2");
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // bDefaultCommProt
      // 
      resources.ApplyResources(this.bDefaultCommProt, "bDefaultCommProt");
      this.bDefaultCommProt.Name = "bDefaultCommProt";
      this.bDefaultCommProt.UseVisualStyleBackColor = true;
      this.bDefaultCommProt.Click += new System.EventHandler(this.bDefaultCommProt_Click);
      // 
      // bPathWrapper
      // 
      resources.ApplyResources(this.bPathWrapper, "bPathWrapper");
      this.bPathWrapper.Name = "bPathWrapper";
      this.bPathWrapper.UseVisualStyleBackColor = true;
      this.bPathWrapper.Click += new System.EventHandler(this.bPathTargetDev_Click);
      // 
      // bPathDevice
      // 
      resources.ApplyResources(this.bPathDevice, "bPathDevice");
      this.bPathDevice.Name = "bPathDevice";
      this.bPathDevice.UseVisualStyleBackColor = true;
      this.bPathDevice.Click += new System.EventHandler(this.bPathDevice_Click);
      // 
      // bPathCommDev
      // 
      resources.ApplyResources(this.bPathCommDev, "bPathCommDev");
      this.bPathCommDev.Name = "bPathCommDev";
      this.bPathCommDev.UseVisualStyleBackColor = true;
      this.bPathCommDev.Click += new System.EventHandler(this.bPathCommDev_Click);
      // 
      // bPathInterf
      // 
      resources.ApplyResources(this.bPathInterf, "bPathInterf");
      this.bPathInterf.Name = "bPathInterf";
      this.bPathInterf.UseVisualStyleBackColor = true;
      this.bPathInterf.Click += new System.EventHandler(this.bPathInterf_Click);
      // 
      // bPathPC
      // 
      resources.ApplyResources(this.bPathPC, "bPathPC");
      this.bPathPC.Name = "bPathPC";
      this.bPathPC.UseVisualStyleBackColor = true;
      this.bPathPC.Click += new System.EventHandler(this.bPathPC_Click);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // panel1
      // 
      this.panel1.CausesValidation = false;
      this.panel1.Controls.Add(this.bAdd);
      this.panel1.Controls.Add(this.bCancel);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.SystemColors.ControlLight;
      this.panel4.Controls.Add(this.bPathCommDev);
      this.panel4.Controls.Add(this.bPathWrapper);
      this.panel4.Controls.Add(this.bPathDevice);
      this.panel4.Controls.Add(this.bPathPC);
      this.panel4.Controls.Add(this.bPathInterf);
      this.panel4.Controls.Add(this.label9);
      resources.ApplyResources(this.panel4, "panel4");
      this.panel4.Name = "panel4";
      // 
      // NewEditDevice
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel1);
      this.Name = "NewEditDevice";
      this.tabControl1.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.ComboBox cCommProtocols;
    private System.Windows.Forms.Button bAdd;
    private System.Windows.Forms.Button bConfigProt;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox tProtocolInfo;
    private System.Windows.Forms.Button bCancel;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Button bDefaultCommProt;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.Button bPathWrapper;
    private System.Windows.Forms.Button bPathDevice;
    private System.Windows.Forms.Button bPathCommDev;
    private System.Windows.Forms.Button bPathInterf;
    private System.Windows.Forms.Button bPathPC;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckBox cShowAll;
    private System.Windows.Forms.TextBox tDeviceInfo;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tDesignation;
    private System.Windows.Forms.ComboBox cDevices;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button bConfigDevice;
    private System.Windows.Forms.ComboBox cClass;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Button bConfigWrapperDevice;
    private System.Windows.Forms.ComboBox cCommDevices;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cCommWrappers;
    private System.Windows.Forms.Button bConfigInterface;
    private System.Windows.Forms.TextBox tInterfaceInfo;
    private System.Windows.Forms.ComboBox cCommInterfaces;
    private System.Windows.Forms.TextBox tCommDeviceInfo;
    private System.Windows.Forms.Button bDefaultCommDev;
    private System.Windows.Forms.Button bDefaultCommInterf;
    private System.Windows.Forms.Button bConfigCommDevice;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox tUserDescription;
    private System.Windows.Forms.Button bDefaultCommWrapper;
    private System.Windows.Forms.TextBox tWrapperInfo;

    #endregion

    #region Constructors

    public NewEditDevice()
      : this(null)
    {
      // Runs after NewEditDevice(null) has finished, so it overrides the false written there.
      _isNewDevice = true;
    }

    public NewEditDevice(Device device)
    {
      InitializeComponent();

      if (device == null)
        Core.Log.Write(TraceLevel.Info, "Creating new device.");
      else
        Core.Log.Write(TraceLevel.Info, "Editing device '" + device.Designation + "/" + device.Name + "'");

      _isNewDevice = false;
      _filteredDevices = new List<Device>();
      _devClasses = new List<string>();
      _localCommDevices = new List<CommDevice>();
      _localCommInterfaces = new List<CommInterface>();
      _localCommProtocols = new List<CommProtocol>();
      _localCommWrappers = new List<CommWrapper>();

      Device tempDevice;
      // Creates one throwaway instance per device type to read its Name and Class.
      foreach (Type devType in Core.DeviceTypes)
      {
        tempDevice = Activator.CreateInstance(devType) as Device;
        _filteredDevices.Add(tempDevice);
        if (!_devClasses.Contains(tempDevice.Class))
          _devClasses.Add(tempDevice.Class);
      }
      _filteredDevices.Sort((a, b) => string.Compare(a.Name, b.Name));
      // Binding these lists may already raise the handlers wired in InitializeComponent, so the
      // later blocks detach handlers before rebinding.
      cClass.DataSource = _devClasses;
      cClass.SelectedIndex = 0;

      cDevices.DataSource = _filteredDevices;
      cDevices.DisplayMember = "Name";
      cDevices.ValueMember = "Name";
      // Needs at least one registered device type; setting index 0 on an empty list throws.
      cDevices.SelectedIndex = 0;

      if (device != null)
      {
        _selDevice = device;
        // Edit mode loads each stored part by the type and Id kept in the device. Device, class
        // and filter selection are then locked, because choosing another device type would replace
        // _selDevice and reset all parts to defaults.
        _selCommDevice = Core.Db.GetObject(_selDevice.CDevice.Type, _selDevice.CDevice.Id) as CommDevice;
        _selCommInterf = Core.Db.GetObject(_selDevice.CInterface.Type, _selDevice.CInterface.Id) as CommInterface;
        _selCommProt = Core.Db.GetObject(_selDevice.CProtocol.Type, _selDevice.CProtocol.Id) as CommProtocol;
        _selCommWrapper = Core.Db.GetObject(_selDevice.CWrapper.Type, _selDevice.CWrapper.Id) as CommWrapper;
        cShowAll.Enabled = false;
        cClass.Enabled = false;
        cDevices.Enabled = false;
      }
      else
      {
        // New-device mode starts from the first listed device type and builds fresh parts from its
        // default types.
        _selDevice = cDevices.SelectedItem as Device;
        _selCommDevice = Activator.CreateInstance(_selDevice.DefaultCommDeviceType) as CommDevice;
        _selCommInterf = Activator.CreateInstance(_selDevice.DefaultCommInterfaceType) as CommInterface;
        _selCommProt = Activator.CreateInstance(_selDevice.DefaultDeviceProtocolType) as CommProtocol;
        _selCommWrapper = Activator.CreateInstance(_selDevice.DefaultCommWrapperType) as CommWrapper;
      }
      cDevices.SelectedIndex = -1;
      cDevices.SelectedItem = _selDevice;

      // Uses an exact type comparison, so a subclass of a registered type does not take that
      // type's slot.
      foreach (Type commDev in Core.CommDeviceTypes)
      {
        if (commDev == _selCommDevice.GetType())
          _localCommDevices.Add(_selCommDevice);
        else
          _localCommDevices.Add(Activator.CreateInstance(commDev) as CommDevice);
      }

      foreach (Type commInterf in Core.CommInterfaceTypes)
      {
        if (commInterf == _selCommInterf.GetType())
          _localCommInterfaces.Add(_selCommInterf);
        else
          _localCommInterfaces.Add(Activator.CreateInstance(commInterf) as CommInterface);
      }

      foreach (Type commProt in Core.CommProtocolTypes)
      {
        if (commProt == _selCommProt.GetType())
          _localCommProtocols.Add(_selCommProt);
        else
          _localCommProtocols.Add(Activator.CreateInstance(commProt) as CommProtocol);
      }

      foreach (Type commWrapper in Core.CommWrapperTypes)
      {
        if (commWrapper == _selCommWrapper.GetType())
          _localCommWrappers.Add(_selCommWrapper);
        else
          _localCommWrappers.Add(Activator.CreateInstance(commWrapper) as CommWrapper);
      }

      // The handler is detached while binding, so the automatic selection of the first item cannot
      // overwrite _selCommProt. It is reattached before SelectedItem is set, so that one
      // assignment runs the handler and fills the info box. The other three combo boxes repeat
      // this pattern.
      cCommProtocols.SelectedIndexChanged -= cCommProtocolType_SelectedIndexChanged;
      cCommProtocols.DataSource = _localCommProtocols;
      cCommProtocols.DisplayMember = "Name";
      cCommProtocols.ValueMember = "Name";
      cCommProtocols.SelectedIndex = -1;
      cCommProtocols.SelectedIndexChanged += cCommProtocolType_SelectedIndexChanged;
      cCommProtocols.SelectedItem = _selCommProt;

      cCommWrappers.SelectedIndexChanged -= cWrapper_SelectedIndexChanged;
      cCommWrappers.DataSource = _localCommWrappers;
      cCommWrappers.DisplayMember = "Name";
      cCommWrappers.ValueMember = "Name";
      cCommWrappers.SelectedIndex = -1;
      cCommWrappers.SelectedIndexChanged += cWrapper_SelectedIndexChanged;
      cCommWrappers.SelectedItem = _selCommWrapper;

      cCommDevices.SelectedIndexChanged -= cCommDeviceType_SelectedIndexChanged;
      cCommDevices.DataSource = _localCommDevices;
      cCommDevices.DisplayMember = "Name";
      cCommDevices.ValueMember = "Name";
      cCommDevices.SelectedIndex = -1;
      cCommDevices.SelectedIndexChanged += cCommDeviceType_SelectedIndexChanged;
      cCommDevices.SelectedItem = _selCommDevice;

      cCommInterfaces.SelectedIndexChanged -= cCommInterfaceType_SelectedIndexChanged;
      cCommInterfaces.DataSource = _localCommInterfaces;
      cCommInterfaces.DisplayMember = "Name";
      cCommInterfaces.ValueMember = "Name";
      cCommInterfaces.SelectedIndex = -1;
      cCommInterfaces.SelectedIndexChanged += cCommInterfaceType_SelectedIndexChanged;
      cCommInterfaces.SelectedItem = _selCommInterf;

      // Taken from the edited device, or from the fresh default instance for a new device.
      tDesignation.Text = _selDevice.Designation;
      tUserDescription.Text = _selDevice.UserDescription;

      if (_selDevice == null)
      {
        MessageBox.Show("Internal error!", Resources.Str_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // In edit mode the passed device is not one of the list's instances, so the list entry of
      // the same type is chosen for display. The handler stays detached so this selection keeps
      // _selDevice and the loaded parts instead of resetting them to defaults.
      cDevices.SelectedIndexChanged -= cDevices_SelectedIndexChanged;
      Type deviceType = _selDevice.GetType();
      foreach (Device dev in cDevices.Items)
        if (dev.GetType() == deviceType)
        {
          cDevices.SelectedIndex = -1;
          cDevices.SelectedItem = dev;
          break;
        }
      cDevices.SelectedIndexChanged += cDevices_SelectedIndexChanged;
      cCommDevices.SelectedItem = _selCommDevice;
      cCommInterfaces.SelectedItem = _selCommInterf;
      cCommProtocols.SelectedItem = _selCommProt;
      cCommWrappers.SelectedItem = _selCommWrapper;

      // Sets the device info box, the device path button and the designation text.
      UpdateDeviceInfo();
    }

    private void UpdateDeviceInfo()
    {
      tDeviceInfo.Text = _selDevice.Description;
      bPathDevice.Text = _selDevice.Name;
      // Overwrites any designation the user typed; a change of device type therefore resets it to
      // that device's designation.
      tDesignation.Text = _selDevice.Designation;
    }

    private void FilterDevices()
    {
      // Every call creates new instances, so list items from before the refresh are dropped.
      _filteredDevices.Clear();

      Device tempDevice;

      if (cShowAll.Checked)
      {
        foreach (Type device in Core.DeviceTypes)
        {
          _filteredDevices.Add(Activator.CreateInstance(device) as Device);
        }
      }
      else
      {
        foreach (Type device in Core.DeviceTypes)
        {
          tempDevice = Activator.CreateInstance(device) as Device;
          // Compares each type's Class with the class shown in cClass; unchecking Show All
          // therefore lists only that class.
          if (tempDevice.Class == cClass.SelectedItem.ToString())
            _filteredDevices.Add(tempDevice);
        }
      }

      // The same list object is reassigned. Clearing DataSource first forces the combo box to
      // rebind and show the new contents. A bound combo box cannot sort, so the list is sorted.
      _filteredDevices.Sort((a, b) => string.Compare(a.Name, b.Name));
      cDevices.DataSource = null;
      cDevices.DataSource = _filteredDevices;
      cDevices.DisplayMember = "Name";
    }

    /// <summary>
    /// Opens the full device configuration dialog with the device and all four current parts. For a
    /// device not yet saved it only shows a notice and returns.
    /// </summary>
    private void ConfigActiveDevice()
    {

      if (_isNewDevice)
      {
        MessageBox.Show(Resources.Str_Das_Gerät_muss_zunächst_gespeichert_werden_, Resources.Str_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      using (ConfigDeviceDialog configDevice = new ConfigDeviceDialog(_selDevice, _selCommDevice, _selCommInterf, _selCommWrapper, _selCommProt))
      {
        // _selDevice is replaced by the dialog's Dev before the dialog is shown.
        _selDevice = configDevice.Dev;
        DialogResult dlgResult = configDevice.ShowDialog();

        if (dlgResult == DialogResult.OK && _isNewDevice)
          Core.Db.DeleteObject(_selDevice);
      }
    }

    #endregion



    #region Private Methods

    #region Events

    /// <summary>
    /// For each part whose chosen type differs from the type in the device's stored location, the
    /// old object is fetched by that location and deleted, if that type derives from DbObject.
    /// Example: a stored interface of type A with Id 5 and a chosen type B deletes A/5. A part of
    /// the same type is stored again rather than deleted.
    /// </summary>
    private void bAdd_Click(object sender, EventArgs e)
    {
      DbObject temp;

      if (_selCommDevice.GetType() != _selDevice.CDevice.Type)
        if (_selDevice.CDevice.Type.IsSubclassOf(typeof(DbObject)))
        {
          temp = Core.Db.GetObject(_selDevice.CDevice.Type, _selDevice.CDevice.Id);
          if (temp != null)
            Core.Db.DeleteObject(temp);
        }

      if (_selCommInterf.GetType() != _selDevice.CInterface.Type)
        if (_selDevice.CInterface.Type.IsSubclassOf(typeof(DbObject)))
        {
          temp = Core.Db.GetObject(_selDevice.CInterface.Type, _selDevice.CInterface.Id);
          if (temp != null)
            Core.Db.DeleteObject(temp);
        }

      if (_selCommProt.GetType() != _selDevice.CProtocol.Type)
        if (_selDevice.CProtocol.Type.IsSubclassOf(typeof(DbObject)))
        {
          temp = Core.Db.GetObject(_selDevice.CProtocol.Type, _selDevice.CProtocol.Id);
          if (temp != null)
            Core.Db.DeleteObject(temp);
        }

      if (_selCommWrapper.GetType() != _selDevice.CWrapper.Type)
        if (_selDevice.CWrapper.Type.IsSubclassOf(typeof(DbObject)))
        {
          temp = Core.Db.GetObject(_selDevice.CWrapper.Type, _selDevice.CWrapper.Id);
          if (temp != null)
            Core.Db.DeleteObject(temp);
        }

      // All four parts are stored before the device's locations are rebuilt from their types and
      // Ids, and the device itself is stored last.
      Core.Db.StoreObject(_selCommDevice);
      Core.Db.StoreObject(_selCommInterf);
      Core.Db.StoreObject(_selCommProt);
      Core.Db.StoreObject(_selCommWrapper);

      _selDevice.CProtocol = new DbObjectLocation(_selCommProt.GetType(), _selCommProt.Id);
      _selDevice.CWrapper = new DbObjectLocation(_selCommWrapper.GetType(), _selCommWrapper.Id);
      _selDevice.CDevice = new DbObjectLocation(_selCommDevice.GetType(), _selCommDevice.Id);
      _selDevice.CInterface = new DbObjectLocation(_selCommInterf.GetType(), _selCommInterf.Id);
      _selDevice.Designation = tDesignation.Text;
      _selDevice.UserDescription = tUserDescription.Text;
      Core.Db.StoreObject(_selDevice);

      Core.Log.Write(TraceLevel.Info, "Device saved.");
      // Setting DialogResult tells the caller the device was saved; bCancel_Click closes without
      // setting it.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// The button and its panel do not cause validation, so closing works even while the
    /// designation is empty.
    /// </summary>
    private void bCancel_Click(object sender, EventArgs e)
    {
      Core.Log.Write(TraceLevel.Info, "Device editing cancelled.");
      Close();
    }

    private void cClass_SelectedIndexChanged(object sender, EventArgs e)
    {
      FilterDevices();
    }

    /// <summary>
    /// The reset to default parts discards the previous choices; the old instances stay in their
    /// lists with any settings they were given.
    /// </summary>
    private void cDevices_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cDevices.SelectedItem == null)
        return;

      _selDevice = cDevices.SelectedItem as Device;

      bDefaultCommDev_Click(this, new EventArgs());
      bDefaultCommInterf_Click(this, new EventArgs());
      bDefaultCommProt_Click(this, new EventArgs());
      bDefaultCommWrapper_Click(this, new EventArgs());

      UpdateDeviceInfo();
    }

    private void cWrapper_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cCommWrappers.SelectedItem == null)
        return;

      _selCommWrapper = cCommWrappers.SelectedItem as CommWrapper;
      tWrapperInfo.Text = _selCommWrapper.Description;
      // The wrapper path button is hidden for TransparentWrapper. Its text is the wrapper's Name,
      // because ValueMember is "Name".
      bPathWrapper.Visible = !(_selCommWrapper is TransparentWrapper);
      bPathWrapper.Text = cCommWrappers.SelectedValue.ToString();
    }

    private void cCommDeviceType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cCommDevices.SelectedItem == null)
        return;

      _selCommDevice = cCommDevices.SelectedItem as CommDevice;
      tCommDeviceInfo.Text = _selCommDevice.Description;
      // The comm device path button is hidden for TransparentCommDevice, the same way the
      // wrapper's is.
      bPathCommDev.Visible = !(_selCommDevice is TransparentCommDevice);
      bPathCommDev.Text = cCommDevices.SelectedValue.ToString();
    }

    private void cCommInterfaceType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cCommInterfaces.SelectedItem == null)
        return;

      _selCommInterf = cCommInterfaces.SelectedItem as CommInterface;
      tInterfaceInfo.Text = _selCommInterf.Description;
      bPathInterf.Text = cCommInterfaces.SelectedValue.ToString();
    }

    private void cCommProtocolType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cCommProtocols.SelectedItem == null)
        return;

      _selCommProt = cCommProtocols.SelectedItem as CommProtocol;
      tProtocolInfo.Text = _selCommProt.Description;
    }

    private void bConfigCommDevice_Click(object sender, EventArgs e)
    {
      _selCommDevice.Configure();
    }

    private void bConfigInterface_Click(object sender, EventArgs e)
    {
      _selCommInterf.Configure();
    }

    private void bConfigWrapperDevice_Click(object sender, EventArgs e)
    {
      _selCommWrapper.Configure();
    }

    private void bConfigDevice_Click(object sender, EventArgs e)
    {
      ConfigActiveDevice();
    }

    private void bConfigProt_Click(object sender, EventArgs e)
    {
      _selCommProt.Configure();
    }

    /// <summary>
    /// Selects the first list instance whose exact runtime type equals the device's default type,
    /// which runs cCommDeviceType_SelectedIndexChanged. If no instance matches, the selection stays
    /// unchanged. The next three methods do the same for their own lists.
    /// </summary>
    private void bDefaultCommDev_Click(object sender, EventArgs e)
    {
      foreach (CommDevice commDevice in cCommDevices.Items)
        if (commDevice.GetType() == _selDevice.DefaultCommDeviceType)
        {
          cCommDevices.SelectedItem = commDevice;
          break;
        }
    }

    private void bDefaultCommInterf_Click(object sender, EventArgs e)
    {
      foreach (CommInterface commInterf in cCommInterfaces.Items)
        if (commInterf.GetType() == _selDevice.DefaultCommInterfaceType)
        {
          cCommInterfaces.SelectedItem = commInterf;
          break;
        }
    }

    private void bDefaultCommProt_Click(object sender, EventArgs e)
    {
      foreach (CommProtocol commProt in cCommProtocols.Items)
        if (commProt.GetType() == _selDevice.DefaultDeviceProtocolType)
        {
          cCommProtocols.SelectedItem = commProt;
          break;
        }
    }

    private void bDefaultCommWrapper_Click(object sender, EventArgs e)
    {
      foreach (CommWrapper commWrapper in cCommWrappers.Items)
        if (commWrapper.GetType() == _selDevice.DefaultCommWrapperType)
        {
          cCommWrappers.SelectedItem = commWrapper;
          break;
        }
    }

    /// <summary>
    /// The path buttons open the same Configure call as the matching Config buttons.
    /// </summary>
    private void bPathInterf_Click(object sender, EventArgs e)
    {
      bConfigInterface_Click(sender, e);
    }

    private void bPathCommDev_Click(object sender, EventArgs e)
    {
      bConfigCommDevice_Click(sender, e);
    }

    private void bPathTargetDev_Click(object sender, EventArgs e)
    {
      bConfigWrapperDevice_Click(sender, e);
    }

    private void cShowAll_CheckedChanged(object sender, EventArgs e)
    {
      // The class filter is only usable when Show All is unchecked.
      cClass.Enabled = !cShowAll.Checked;
      FilterDevices();
    }

    private void bPathPC_Click(object sender, EventArgs e)
    {
      try
      {
        // Opens the Windows Device Manager console; a failure is only logged, not shown to the
        // user.
        Process.Start("devmgmt.msc");
      }
      catch (Exception ex)
      {
        Core.Log.Write(TraceLevel.Error, "Unable to start device manager. " + ex.Message);
      }
    }

    private void bPathDevice_Click(object sender, EventArgs e)
    {
      ConfigActiveDevice();
    }
    #endregion

    /// <summary>
    /// Keeps focus in the tab control while the designation is empty and marks the field with the
    /// error provider; a non-empty designation clears the mark.
    /// </summary>
    private void tabControl1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (tDesignation.Text.Length > 0)
        errorProvider1.SetError(tDesignation, "");
      else
      {
        errorProvider1.SetError(tDesignation, Resources.Str_Gerätebezeichnung_fehlt_);
        e.Cancel = true;
      }
    }

    #endregion
  }
}
