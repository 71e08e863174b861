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
                uint counter = input.PhysicalPos == (uint)Input.PhysicalInputs.S4 ? (uint)GM2.PhysicalCounterInputs.S3 : input.PhysicalPos;
                request.Add(new ModControlTelegram(1, EModControlCommand.GetCounterValue, counter.ToString()));
            }
            if (Request != null)
                Request(this, request);
        }

        public void DataUpdate(Telegram telegram)
        {
            ModControlTelegram recvTele = telegram as ModControlTelegram;
            if (recvTele == null || recvTele.Command != EModControlCommand.GetCounterValue)
                return;
            try
            {
                uint pos = Convert.ToUInt32(recvTele.Data[0]);
                if (pos == (uint)GM2.PhysicalCounterInputs.S3)
                    pos = (uint)Input.PhysicalInputs.S4;
                Input input = _GMx.GetInput(pos);
                if (input == null)
                    return;

                input.Count = Convert.ToUInt32(recvTele.Data[1]);
                ListViewItem item = lvInputs.Items[_GMx.GetInputs().IndexOf(input)];
                item.SubItems[2].Text = input.Count.ToString();
                item.SubItems[3].Text = DateTime.Now.ToLongTimeString();
            }
            catch (Exception ex)
            {
                Core.Log.Write(TraceLevel.Error, "DataUpdate() processing error! Command: " + recvTele.Command + " / Ex: " + ex.Message);
            }
        }

        #endregion

        #region Designer generated code

        private ListView lvInputs;

        private void InitializeComponent()
        {
            this.lvInputs = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvInputs
            // 
            this.lvInputs.Columns.Add("Eingang", 70);
            this.lvInputs.Columns.Add("Bezeichnung", 120);
            this.lvInputs.Columns.Add("Zählerstand", 100);
            this.lvInputs.Columns.Add("Gelesen um", 90);
            this.lvInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvInputs.FullRowSelect = true;
            this.lvInputs.GridLines = true;
            this.lvInputs.Name = "lvInputs";
            this.lvInputs.View = System.Windows.Forms.View.Details;
            // 
            // GM2Overview
            // 
            this.Controls.Add(this.lvInputs);
            this.Name = "GM2Overview";
            this.Size = new System.Drawing.Size(400, 150);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
