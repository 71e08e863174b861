/*
 * Shows an SCountStandard device's outputs and inputs in a tree, and the stored counter readings
 * of the selected input in an ObjectListView with scaled and price columns. Context menu clicks
 * build ModControlTelegram lists and hand them out through the Request event. Replies come back
 * through DataUpdate, which updates the device model, stores it with Core.Db and redraws the tree
 * or the list. Init installs the column delegates and builds the tree, so it needs
 * InitializeComponent to have run and _Device to be set. Two radio buttons switch between one node
 * per output paired with its input and two top nodes holding outputs and inputs separately.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Dorsario.Data.ObjectDb;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;
using ModControlNew.Interfaces;
using SoltaRo;

namespace ModControlNew.Devices.SCount.UI
{
    internal class SCountStandardOverview: System.Windows.Forms.UserControl, IDevOverviewUI
    {
        #region Member

        /// <summary>
        /// TreeNode containing all Inputs
        /// </summary>
        private TreeNode _topNodeInputs = new TreeNode(SoltaRo.Properties.Resources.Str_Eingänge);
        /// <summary>
        /// TreeNode containing all Outputs
        /// </summary>
        private TreeNode _topNodeOutputs = new TreeNode(SoltaRo.Properties.Resources.Str_Ausgänge);
        /// <summary>
        /// Eventhandler to request new data from the device
        /// </summary>
        public event MultiRequestHandler Request;

        /// <summary>
        /// The device whose inputs and outputs are shown; every delegate, tree build and telegram
        /// address reads it.
        /// </summary>
        private SCountStandard _Device = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Construcor
        /// </summary>
        /// <param name="device"></param>
        public SCountStandardOverview(Device device)
        {
            // Must run first, because Init writes delegates onto the columns and RefreshTree fills
            // the tree that this call creates.
            InitializeComponent();
            // The device must be an SCountStandard; any other type leaves the field null, and Init
            // then fails in RefreshTree.
            this._Device = device as SCountStandard;
            Init();
        }
        #endregion
        
        #region private Methods

        /// <summary>
        /// Initialises all the GroupByDelegates for values and so on
        /// </summary>
        private void Init()
        {
            // Groups a reading under the input whose Values list contains it, scanning inputs in
            // device order; a reading in input 3 named Pump gets the key "3 - Pump", and a reading
            // found in no input gets the empty key. Groups are shown only for the top inputs node,
            // where AfterSelect turns ShowGroups on.
            olvColValuesDate.GroupKeyGetter = delegate (object row)
            {
                foreach (Input input in _Device.GetInputs())
                {
                    if (input.Values.Contains((Value)row))
                    {
                        return input.PhysicalPos + " - " + input.Name;
                    }
                }
                return "";
            };

            // Both operands are cast to double, so the result is a real quotient rather than
            // integer division: Count 12346 with UnitScale 1000 gives 12.346, which rounds to
            // 12.35 and is shown followed by the unit name of the input's cost template.
            olvColValuesScaled.AspectGetter = delegate (object row)
            {
                foreach (Input input in _Device.GetInputs())
                {
                    Value val = (Value)row;

                    if (input.Values.Contains(val))
                    {
                        double dVal = ((double)val.Count) / ((double)input.UnitScale);
                        dVal = Math.Round(dVal, 2);

                        return dVal + " " + input.UnitCostTemplate.UnitName;
                    }
                }
                return "";
            };

            // Values are kept newest first because DataUpdate inserts at index 0, so index idx + 1
            // is the next older reading. With Count 15000, an older Count 12000, UnitScale 1000
            // and UnitCost 0.25, the delta is 3.0 units and the price is 0.75. The oldest reading
            // sits at the last index, has no older entry and shows 0.
            olvColPrice.AspectGetter = delegate (object row)
            {
                foreach (Input input in _Device.GetInputs())
                {
                    Value val = (Value)row;
                    if (input.Values.Contains(val))
                    {
                        int idx = input.Values.IndexOf(val);
                        if (idx < input.Values.Count - 1)
                        {
                            Value prev = input.Values[idx + 1];
                            double dVal = ((double)val.Count) / ((double)input.UnitScale);
                            double dPrev = ((double)prev.Count) / ((double)input.UnitScale);
                            double dDelta = dVal - dPrev;

                            double price = dDelta * input.UnitCostTemplate.UnitCost;
                            price = Math.Round(price, 2);
                            return price.ToString();
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return "";
            };

            // The tree is rebuilt before the list because RefreshList reads the tree's current
            // selection.
            RefreshTree();
            RefreshList();
        }

        /// <summary>
        /// Refreshes the treeview with all the inputs and outputs
        /// </summary>
        private void RefreshTree()
        {
            tInputsOutputs.Nodes.Clear();
            // A new image list is built on every refresh and the previous one is disposed. Index 0
            // means on, 1 means off and 2 means undefined. Only 0 and 1 are assigned here.
            System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
            list.Images.Add(System.Drawing.SystemIcons.Warning);  // ON
            list.Images.Add(System.Drawing.SystemIcons.Hand);     // OFF
            list.Images.Add(System.Drawing.SystemIcons.Exclamation);  // Undefined
            System.Windows.Forms.ImageList previous = tInputsOutputs.StateImageList;
            tInputsOutputs.StateImageList = list;
            if (previous != null)
                previous.Dispose();

            Input input;

            // Paired mode makes one node per output and looks up the input at the same physical
            // position, so each output needs a matching input; a null input would fail when its
            // Name is read.
            if (rShowPaired.Checked == true)
            {
                foreach (Output output in _Device.GetOutputs())
                {
                    input = _Device.GetInput(output.PhysicalPos);
                    TreeNode newNode = new TreeNode(input.Name + " / " + output.Name);
                    // Determine State Icon
                    if (output.IsSwitchedOn == true)
                    {
                        // Index 0 of the state image list marks an output as switched on and index
                        // 1 marks it as off.
                        newNode.StateImageIndex = 0;
                    }
                    else
                    {
                        newNode.StateImageIndex = 1;
                    }

                    // The InOutPair tag is what cmInOut_Click and AfterSelect test for in order to
                    // tell paired nodes apart from plain inputs and outputs.
                    newNode.Tag = new InOutPair(input, output);
                    newNode.ContextMenuStrip = cmInOut;
                    tInputsOutputs.Nodes.Add(newNode);
                }
            }
            else
            {
                // The two top nodes are fields kept across refreshes so AfterSelect can compare
                // the selection with _topNodeInputs by reference; their children are cleared first
                // so each rebuild does not append duplicates.
                _topNodeInputs.Nodes.Clear();
                _topNodeOutputs.Nodes.Clear();

                foreach (Output output in _Device.GetOutputs())
                {
                    TreeNode newNode = new TreeNode(output.Name);
                    newNode.Tag = output;
                    newNode.ContextMenuStrip = cmOutput;
                    // Determine State Icon
                    if (output.IsSwitchedOn == true)
                    {
                        newNode.StateImageIndex = 0;
                    }
                    else
                    {
                        newNode.StateImageIndex = 1;
                    }

                    _topNodeOutputs.Nodes.Add(newNode);
                }

                // Input nodes get no state image index, because only outputs carry an on or off
                // state.
                foreach (Input input2 in _Device.GetInputs())
                {
                    TreeNode newNode = new TreeNode(input2.Name);
                    newNode.Tag = input2;
                    newNode.ContextMenuStrip = cmInput;
                    _topNodeInputs.Nodes.Add(newNode);
                }

                // The outputs node is added first, so it appears above the inputs node.
                tInputsOutputs.Nodes.Add(_topNodeOutputs);
                tInputsOutputs.Nodes.Add(_topNodeInputs);
            }
        }

        /// <summary>
        /// Refreshes the values
        /// </summary>
        private void RefreshList()
        {
            // Runs the selection handler directly. The handler reads tInputsOutputs.SelectedNode
            // and ignores its event arguments, so the Expand action only fills the signature.
            tInputsOutputs_AfterSelect(tInputsOutputs, new TreeViewEventArgs(tInputsOutputs.SelectedNode,
                TreeViewAction.Expand));
        }

        /// <summary>
        /// Handles the Request-Event if the telegram has to commit to specifications
        /// </summary>
        /// <param name="telegram"></param>
        private void OnDataRequest(Telegram telegram)
        {
            // Wraps a single telegram in a list so that every request goes out through the list
            // overload.
            List<Telegram> tList = new List<Telegram>();
            tList.Add(telegram);

            OnDataRequest(tList);
        }

        /// <summary>
        /// Handles the Request-Event if the telegrams has to commit to specifications
        /// </summary>
        /// <param name="telegrams"></param>
        private void OnDataRequest(List<Telegram> telegrams)
        {
            // With no subscriber the telegrams are dropped and nothing is sent.
            if (Request != null)
            {
                Request(this, telegrams);
            }
        }


        #endregion

        #region IDevOverviewUI Members
        /// <summary>
        /// Refreshes the data by re-initialising
        /// </summary>
        public void RefreshData()
        {
            // Re-runs Init, which reassigns the column delegates and clears and rebuilds the tree,
            // so the previous node selection does not survive.
            Init();
        }

        /// <summary>
        /// Handles the incoming telegrams to display data 
        /// </summary>
        /// <param name="telegram"></param>
        public void DataUpdate(Telegram telegram)
        {
            // Only ModControlTelegram replies are handled; a null or other telegram is logged and
            // ignored.
            if (telegram == null || (telegram is ModControlTelegram == false))
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Telegram is NULL or not of type " +
                    "ModControlCommand");
                return;
            }

            ModControlTelegram mcTelegram = telegram as ModControlTelegram;
            try
            {
                switch (mcTelegram.Command)
                {
                    case EModControlCommand.SetOutState:
                        {
                            // Data[0] holds the output's physical position and Data[1] its state,
                            // and any nonzero state means on: Data {"2","1"} switches output 2 on.
                            // An unknown position skips the state change, yet the device is still
                            // stored and the tree redrawn.
                            uint phyPos = Convert.ToUInt32(mcTelegram.Data[0]);
                            int sw = Convert.ToInt16(mcTelegram.Data[1]);

                            Output output = _Device.GetOutput(phyPos);
                            if (output != null)
                            {
                                output.IsSwitchedOn = (sw == 0 ? false : true);
                            }
                            Core.Db.StoreObject(_Device);
                            this.RefreshTree();
                            break;
                        }
                        
                    // Data[0] holds the input's physical position and Data[1] the counter reading.
                    case EModControlCommand.GetCounterValue:
                        {
                            uint phyPos = Convert.ToUInt32(mcTelegram.Data[0]);
                            int count = Convert.ToInt32(mcTelegram.Data[1]);

                            // The reading is stamped with the local time of arrival, and inserting
                            // it at index 0 keeps the list newest first, which the price column
                            // relies on.
                            Value val = new Value(DateTime.Now, count);
                            // An unknown position makes GetInput return a value whose Values
                            // access throws; the catch below logs it.
                            _Device.GetInput(phyPos).Values.Insert(0, val);
                            Core.Db.StoreObject(_Device);

                            tInputsOutputs.SelectedNode = tInputsOutputs.SelectedNode;
                            // Reloads the list from the selected node so the new reading appears
                            // at once.
                            RefreshList();
                            break;
                        }
                        
                    // GetAllCounters and GetSerial replies are accepted here without changing the
                    // model or the view.
                    case EModControlCommand.GetAllCounters:
                        {
                            break;
                        }
                        
                    case EModControlCommand.GetSerial:
                        {
                            break;
                        }
                        
                }
            }
            catch (Exception ex)
            {
                // Any failure while parsing or applying the reply, such as a missing Data entry or
                // a bad number format, is logged with the command and is not rethrown.
                Core.Log.Write(TraceLevel.Error,
                               "DataUpdate() processing error! Command: " + mcTelegram.Command + " / Ex: " +
                               ex.Message);
            }
        }

        #endregion

        #region Eventhandler
        /// <summary>
        /// Reacts if the View is going to be switched
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rShowSeperated_CheckedChanged(object sender, EventArgs e)
        {
            // Only this radio button is wired; because the two buttons toggle together, this
            // single handler covers switching in both directions.
            RefreshTree();
        }

        /// <summary>
        /// Reacts if an item on the outputs context menu is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmOutputClick(object sender, EventArgs e)
        {
            // Both output menu items share this handler, and sender tells them apart.
            if (sender is ToolStripItem == false)
            {
                throw new ArgumentException("Expected ToolStripItem");
            }
            List<Telegram> tList = new List<Telegram>();
            ToolStripItem item = (ToolStripItem)sender;

            // MouseUp selects the right-clicked node before the menu opens, so SelectedNode is the
            // node the menu was shown for.
            if (tInputsOutputs.SelectedNode != null && tInputsOutputs.SelectedNode.Tag is Output)
            {
                Output selected = tInputsOutputs.SelectedNode.Tag as Output;
                if (item == tmiOutSwitchOff)
                {
                    // SetOutState carries the output position and "0" or "1", the same Data layout
                    // that DataUpdate parses from the reply.
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.SetOutState, new string[] { selected.PhysicalPos.ToString(), "0" }));
                }
                else if (item == tmiOutSwitchOn)
                {
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.SetOutState, new string[] { selected.PhysicalPos.ToString(), "1" }));

                }
            }

            if (tList.Count > 0)
            {
                OnDataRequest(tList);
            }
        }

        /// <summary>
        /// Reacts if an item on the inputs context menu is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmInputClick(object sender, EventArgs e)
        {
            if (sender is ToolStripItem == false)
            {
                throw new ArgumentException("Expected ToolStripItem");
            }
            List<Telegram> tList = new List<Telegram>();
            ToolStripItem item = (ToolStripItem)sender;

            if (tInputsOutputs.SelectedNode != null && tInputsOutputs.SelectedNode.Tag is Input)
            {
                Input selected = tInputsOutputs.SelectedNode.Tag as Input;
                if (item == tmiInReadout)
                {
                    // The readout request carries only the input position; the reply's Data[1]
                    // then carries the count.
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.GetCounterValue, new string[] { selected.PhysicalPos.ToString() }));
                }
            }

            if (tList.Count > 0)
            {
                OnDataRequest(tList);
            }
        }

        /// <summary>
        /// Reacts if an item on the inputs and outputs context menu is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmInOut_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem == false)
            {
                throw new ArgumentException("Expected ToolStripItem");
            }
            List<Telegram> tList = new List<Telegram>();
            ToolStripItem item = (ToolStripItem)sender;

            if (tInputsOutputs.SelectedNode != null && tInputsOutputs.SelectedNode.Tag is InOutPair)
            {
                InOutPair selected = tInputsOutputs.SelectedNode.Tag as InOutPair;
                if (item == tmiIOReadAndOff)
                {
                    // The switch-off telegram is placed in the list before the counter readout for
                    // the paired input.
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.SetOutState, new string[] { selected.Output.PhysicalPos.ToString(), "0" }));
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.GetCounterValue, new string[] { selected.Input.PhysicalPos.ToString() }));
                }
                else if (item == tmiIOSwitchOn)
                {
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.SetOutState, new string[] { selected.Output.PhysicalPos.ToString(), "1" }));
                }
                else if (item == tmiIOSwitchOff)
                {
                    tList.Add(new ModControlTelegram(_Device.Address, EModControlCommand.SetOutState, new string[] { selected.Output.PhysicalPos.ToString(), "0" }));
                }
            }

            if (tList.Count > 0)
            {
                OnDataRequest(tList);
            }
        }

        /// <summary>
        /// Reacts if another node in the treeview is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tInputsOutputs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tInputsOutputs.SelectedNode != null)
            {
                // A paired node or an input node shows that input's readings without groups, and
                // an output node hides the list. The top nodes carry no Tag, so neither branch
                // applies to them.
                if (tInputsOutputs.SelectedNode.Tag is InOutPair ||
                    tInputsOutputs.SelectedNode.Tag is Input)
                {
                    Input input;
                    if (tInputsOutputs.SelectedNode.Tag is InOutPair)
                    {
                        input = (tInputsOutputs.SelectedNode.Tag as InOutPair).Input;
                    }
                    else
                    {
                        input = tInputsOutputs.SelectedNode.Tag as Input;
                    }

                    olvValues.Visible = true;
                    olvValues.ShowGroups = false;
                    olvValues.SetObjects(input.Values);
                }
                else if (tInputsOutputs.SelectedNode.Tag is Output)
                {
                    olvValues.Visible = false;

                }

                // The top inputs node shows the readings of every input together, grouped by the
                // date column's GroupKeyGetter. For the top outputs node the list keeps its
                // previous content.
                if (tInputsOutputs.SelectedNode == _topNodeInputs)
                {
                    List<Value> tmpValues = new List<Value>();

                    foreach (Input input in _Device.GetInputs())
                    {
                        tmpValues.AddRange(input.Values);
                    }
                    // Each input contributes its newest-first list, so reversing flips both the
                    // inputs' order and each input's readings: inputs A [a2, a1] and B [b2, b1]
                    // become [b1, b2, a1, a2].
                    tmpValues.Reverse();

                    olvValues.Visible = true;
                    olvValues.ShowGroups = true;
                    olvValues.SetObjects(tmpValues);
                }
            }
        }

        /// <summary>
        /// Selects a treenode if the user right-clicks on it (so the context menu shows the right options)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tInputsOutputs_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click does not select a node by itself, so this makes the context menu
            // handlers act on the node under the cursor; a click on empty space keeps the old
            // selection.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = tInputsOutputs.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    tInputsOutputs.SelectedNode = node;
                }
            }
        }
        #endregion
        #region Methoden, die der Designer generiert hat

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the three context menus created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCountStandardOverview));
            this.tInputsOutputs = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rShowSeperated = new System.Windows.Forms.RadioButton();
            this.rShowPaired = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.olvValues = new BrightIdeasSoftware.ObjectListView();
            this.olvColValuesDate = new BrightIdeasSoftware.OLVColumn();
            this.olvColValuesCount = new BrightIdeasSoftware.OLVColumn();
            this.olvColValuesScaled = new BrightIdeasSoftware.OLVColumn();
            this.olvColPrice = new BrightIdeasSoftware.OLVColumn();
            this.cmOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiOutSwitchOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOutSwitchOff = new System.Windows.Forms.ToolStripMenuItem();
            this.cmInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiInReadout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmInOut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiIOSwitchOn = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiIOSwitchOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiIOReadAndOff = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvValues)).BeginInit();
            this.cmOutput.SuspendLayout();
            this.cmInput.SuspendLayout();
            this.cmInOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tInputsOutputs
            // 
            resources.ApplyResources(this.tInputsOutputs, "tInputsOutputs");
            this.tInputsOutputs.FullRowSelect = true;
            this.tInputsOutputs.HideSelection = false;
            this.tInputsOutputs.Name = "tInputsOutputs";
            this.tInputsOutputs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tInputsOutputs_MouseUp);
            this.tInputsOutputs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tInputsOutputs_AfterSelect);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rShowSeperated);
            this.splitContainer1.Panel1.Controls.Add(this.rShowPaired);
            this.splitContainer1.Panel1.Controls.Add(this.tInputsOutputs);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.olvValues);
            // 
            // rShowSeperated
            // 
            resources.ApplyResources(this.rShowSeperated, "rShowSeperated");
            this.rShowSeperated.Name = "rShowSeperated";
            this.rShowSeperated.UseVisualStyleBackColor = true;
            this.rShowSeperated.CheckedChanged += new System.EventHandler(this.rShowSeperated_CheckedChanged);
            // 
            // rShowPaired
            // 
            resources.ApplyResources(this.rShowPaired, "rShowPaired");
            this.rShowPaired.Checked = true;
            this.rShowPaired.Name = "rShowPaired";
            this.rShowPaired.TabStop = true;
            this.rShowPaired.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // olvValues
            // 
            this.olvValues.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.olvValues, "olvValues");
            this.olvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColValuesDate,
            this.olvColValuesCount,
            this.olvColValuesScaled,
            this.olvColPrice});
            this.olvValues.FullRowSelect = true;
            this.olvValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvValues.HideSelection = false;
            this.olvValues.Name = "olvValues";
            this.olvValues.ShowItemCountOnGroups = true;
            this.olvValues.UseCompatibleStateImageBehavior = false;
            this.olvValues.View = System.Windows.Forms.View.Details;
            // 
            // olvColValuesDate
            // 
            this.olvColValuesDate.AspectName = "TimeStamp";
            resources.ApplyResources(this.olvColValuesDate, "olvColValuesDate");
            // 
            // olvColValuesCount
            // 
            this.olvColValuesCount.AspectName = "Count";
            resources.ApplyResources(this.olvColValuesCount, "olvColValuesCount");
            // 
            // olvColValuesScaled
            // 
            this.olvColValuesScaled.AspectName = null;
            resources.ApplyResources(this.olvColValuesScaled, "olvColValuesScaled");
            // 
            // olvColPrice
            // 
            this.olvColPrice.AspectName = null;
            resources.ApplyResources(this.olvColPrice, "olvColPrice");
            // 
            // cmOutput
            // 
            this.cmOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiOutSwitchOn,
            this.tmiOutSwitchOff});
            this.cmOutput.Name = "cmOutput";
            resources.ApplyResources(this.cmOutput, "cmOutput");
            // 
            // tmiOutSwitchOn
            // 
            this.tmiOutSwitchOn.Name = "tmiOutSwitchOn";
            resources.ApplyResources(this.tmiOutSwitchOn, "tmiOutSwitchOn");
            this.tmiOutSwitchOn.Click += new System.EventHandler(this.cmOutputClick);
            // 
            // tmiOutSwitchOff
            // 
            this.tmiOutSwitchOff.Name = "tmiOutSwitchOff";
            resources.ApplyResources(this.tmiOutSwitchOff, "tmiOutSwitchOff");
            this.tmiOutSwitchOff.Click += new System.EventHandler(this.cmOutputClick);
            // 
            // cmInput
            // 
            this.cmInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiInReadout});
            this.cmInput.Name = "cmInput";
            resources.ApplyResources(this.cmInput, "cmInput");
            // 
            // tmiInReadout
            // 
            this.tmiInReadout.Name = "tmiInReadout";
            resources.ApplyResources(this.tmiInReadout, "tmiInReadout");
            this.tmiInReadout.Click += new System.EventHandler(this.cmInputClick);
            // 
            // cmInOut
            // 
            this.cmInOut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiIOSwitchOn,
            this.tmiIOSwitchOff,
            this.tmiIOReadAndOff});
            this.cmInOut.Name = "cmInOut";
            resources.ApplyResources(this.cmInOut, "cmInOut");
            // 
            // tmiIOSwitchOn
            // 
            this.tmiIOSwitchOn.Name = "tmiIOSwitchOn";
            resources.ApplyResources(this.tmiIOSwitchOn, "tmiIOSwitchOn");
            this.tmiIOSwitchOn.Click += new System.EventHandler(this.cmInOut_Click);
            // 
            // tmiIOSwitchOff
            // 
            this.tmiIOSwitchOff.Name = "tmiIOSwitchOff";
            resources.ApplyResources(this.tmiIOSwitchOff, "tmiIOSwitchOff");
            this.tmiIOSwitchOff.Click += new System.EventHandler(this.cmInOut_Click);
            // 
            // tmiIOReadAndOff
            // 
            this.tmiIOReadAndOff.Name = "tmiIOReadAndOff";
            resources.ApplyResources(this.tmiIOReadAndOff, "tmiIOReadAndOff");
            this.tmiIOReadAndOff.Click += new System.EventHandler(this.cmInOut_Click);
            // 
            // SCountStandardOverview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "SCountStandardOverview";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvValues)).EndInit();
            this.cmOutput.ResumeLayout(false);
            this.cmInput.ResumeLayout(false);
            this.cmInOut.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tInputsOutputs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Attached to output nodes in separated mode.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmOutput;
        private System.Windows.Forms.ToolStripMenuItem tmiOutSwitchOff;
        private System.Windows.Forms.ToolStripMenuItem tmiOutSwitchOn;
        /// <summary>
        /// Shows Value objects; the date and count columns bind by AspectName, and the scaled and
        /// price columns are computed by the delegates set in Init.
        /// </summary>
        private BrightIdeasSoftware.ObjectListView olvValues;
        private BrightIdeasSoftware.OLVColumn olvColValuesDate;
        private BrightIdeasSoftware.OLVColumn olvColValuesCount;
        private BrightIdeasSoftware.OLVColumn olvColValuesScaled;
        private System.Windows.Forms.RadioButton rShowSeperated;
        /// <summary>
        /// Its Checked state, true by default, chooses paired mode in RefreshTree.
        /// </summary>
        private System.Windows.Forms.RadioButton rShowPaired;
        /// <summary>
        /// Attached to input nodes in separated mode.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmInput;
        private System.Windows.Forms.ToolStripMenuItem tmiInReadout;
        /// <summary>
        /// Attached to every node in paired mode.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmInOut;
        private System.Windows.Forms.ToolStripMenuItem tmiIOSwitchOn;
        private System.Windows.Forms.ToolStripMenuItem tmiIOSwitchOff;
        private System.Windows.Forms.ToolStripMenuItem tmiIOReadAndOff;
        /// <summary>
        /// Its AspectName is null, so its text comes only from the AspectGetter set in Init.
        /// </summary>
        private BrightIdeasSoftware.OLVColumn olvColPrice;
        private System.Windows.Forms.Label label2;
        #endregion
    }
}
