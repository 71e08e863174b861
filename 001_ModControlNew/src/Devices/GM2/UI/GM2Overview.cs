/*
 * Shows one row per input of a GM2, in GetInputs order, with physical input, name, last count and
 * time read. RefreshData builds one GetCounterValue telegram per input and raises Request. The
 * owner sends the telegrams and passes each reply to DataUpdate, which maps the counter number
 * back to an input, stores the count on it and updates its row. Rows are found by index, so
 * GetInputs must keep the order it had when the control was built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;
using ModControlNew.Devices.SCount;
using ModControlNew.Interfaces;

namespace ModControlNew.Devices.GM2.UI
{
    /// <summary>
    /// Overview of a GM2, GM3 or GM4: one row per input with its counter value. RefreshData asks
    /// the device for the counters, DataUpdate fills them in.
    /// </summary>
    internal class GM2Overview : UserControl, IDevOverviewUI
    {
        /// <summary>
        /// Raised once per refresh with the whole batch; without a subscriber nothing is sent.
        /// </summary>
        public event MultiRequestHandler Request;

        private GM2 _GMx;

        public GM2Overview(GM2 device)
        {
            InitializeComponent();
            _GMx = device;

            foreach (Input input in _GMx.GetInputs())
            {
                ListViewItem item = new ListViewItem(((Input.PhysicalInputs)input.PhysicalPos).ToString());
                item.SubItems.Add(input.Name);
                item.SubItems.Add(input.Count.ToString());
                // The read-time column stays empty until the first reply for the input.
                item.SubItems.Add("");
                lvInputs.Items.Add(item);
            }
        }

        #region IDevOverviewUI Members

        public void RefreshData()
        {
            // The counter of input S4 is counter 7, as in GM2Config.
            List<Telegram> request = new List<Telegram>();
            foreach (Input input in _GMx.GetInputs())
            {
                // Every other input asks for the counter numbered by its own physical position.
                uint counter = input.PhysicalPos == (uint)Input.PhysicalInputs.S4 ? (uint)GM2.PhysicalCounterInputs.S3 : input.PhysicalPos;
                // Always sent to address 1.
                request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, counter.ToString()));
            }
            if (Request != null)
                Request(this, request);
        }

        public void DataUpdate(Telegram telegram)
        {
            ModControlTelegram recvTele = telegram as ModControlTelegram;
            // Replies to other commands are ignored.
            if (recvTele == null || recvTele.Command != EModControlCommand.GetCounterValue)
                return;
            try
            {
                // Data[0] is the counter number and Data[1] its value; missing or non-numeric
                // items throw and end up in the catch below.
                uint pos = Convert.ToUInt32(recvTele.Data[0]);
                // The reverse of the mapping in RefreshData, so this counter's reply lands on
                // input S4.
                if (pos == (uint)GM2.PhysicalCounterInputs.S3)
                    pos = (uint)Input.PhysicalInputs.S4;
                Input input = _GMx.GetInput(pos);
                if (input == null)
                    return;

                input.Count = Convert.ToUInt32(recvTele.Data[1]);
                // The row index equals the input's position in GetInputs.
                ListViewItem item = lvInputs.Items[_GMx.GetInputs().IndexOf(input)];
                item.SubItems[2].Text = input.Count.ToString();
                item.SubItems[3].Text = DateTime.Now.ToLongTimeString();
            }
            catch (Exception ex)
            {
                // The row keeps its previous values.
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Command: " + recvTele.Command + " / Ex: " + ex.Message);
            }
        }

        #endregion

        #region Designer generated code

        private ListView lvInputs;
        private ColumnHeader chInput;
        private ColumnHeader chName;
        private ColumnHeader chCount;
        private ColumnHeader chRead;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GM2Overview));
            this.lvInputs = new System.Windows.Forms.ListView();
            this.chInput = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.chRead = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvInputs
            // 
            this.lvInputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chInput,
            this.chName,
            this.chCount,
            this.chRead});
            resources.ApplyResources(this.lvInputs, "lvInputs");
            this.lvInputs.FullRowSelect = true;
            this.lvInputs.GridLines = true;
            this.lvInputs.Name = "lvInputs";
            this.lvInputs.View = System.Windows.Forms.View.Details;
            // 
            // chInput
            // 
            resources.ApplyResources(this.chInput, "chInput");
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chCount
            // 
            resources.ApplyResources(this.chCount, "chCount");
            // 
            // chRead
            // 
            resources.ApplyResources(this.chRead, "chRead");
            // 
            // GM2Overview
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lvInputs);
            this.Name = "GM2Overview";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
