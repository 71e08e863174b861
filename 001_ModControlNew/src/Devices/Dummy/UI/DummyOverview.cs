/*
 * A placeholder device overview that implements IDevOverviewUI and shows a fixed label and a
 * button. RefreshData, DataUpdate and the button handler have empty bodies, so refresh calls,
 * incoming telegrams and clicks leave the control unchanged. The constructor must run
 * InitializeComponent before the control is shown, because that call creates both child controls
 * and wires the click handler.
 */
using System;
using System.Windows.Forms;
using SoltaRo;
using ModControlNew.Comm;
using ModControlNew.Comm.Protocols;
using ModControlNew.Interfaces;

namespace ModControlNew.Devices.Dummy.UI
{
    internal partial class DummyOverview : System.Windows.Forms.UserControl, IDevOverviewUI
    {
        #region Methoden, die der Designer generiert hat

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates a components container, so the field stays
            // null and the null check lets Dispose reach the base call without failing.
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
            this.label1 = new System.Windows.Forms.Label();
            this.b1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dummy Overview";
            // 
            // b1
            // 
            this.b1.Location = new System.Drawing.Point(101, 113);
            this.b1.Name = "b1";
            this.b1.Size = new System.Drawing.Size(75, 23);
            this.b1.TabIndex = 1;
            this.b1.Text = "Dummy";
            this.b1.UseVisualStyleBackColor = true;
            this.b1.Click += new System.EventHandler(this.b1_Click);
            // 
            // DummyOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.b1);
            this.Controls.Add(this.label1);
            this.Name = "DummyOverview";
            this.Size = new System.Drawing.Size(287, 203);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b1;

        public event ModControlNew.Comm.MultiRequestHandler Request;

        #endregion

        public DummyOverview()
            : base()
        {
            // Creates label1 and b1 and wires b1_Click; without this call both fields stay null
            // and nothing is shown.
            InitializeComponent();
        }

        #region IDevOverviewUI Members

        public void RefreshData()
        {
        }

        /// <summary>
        /// Holds no data, so replies are ignored.
        /// </summary>
        public void DataUpdate(Telegram telegram)
        {
        }

        #endregion

        private void b1_Click(object sender, EventArgs e)
        {
        }
    }
}
