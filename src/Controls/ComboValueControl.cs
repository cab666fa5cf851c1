/*
 * Shows a labelled drop-down of Selrovo_DeviceItem entries and keeps the inherited Value equal to
 * the chosen entry's IdDev. CreateList fills the list, the ValueChanged handler selects the entry
 * whose IdDev equals Value, and a user pick writes that entry's IdDev back into Value. The
 * myUpdate flag is raised around every change the code makes to the list, so the selection handler
 * skips those changes and writes Value only for real picks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Controls
{
    /// <summary>
    /// Int value chosen from a list of Selrovo devices (ComboParserType.DeviceId).
    /// </summary>
    public class ComboValueControl : ValueControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        private bool myUpdate = false;

        public ComboParserType Parser { get; set; }

        public ComboValueControl()
        {
            InitializeComponent();
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            ValueChanged += new PropertyChangedEventHandler(ComboValueControl_ValueChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "DisplayText";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(250, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // ComboValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Name = "ComboValueControl";
            this.Size = new System.Drawing.Size(260, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void ClearList()
        {
            myUpdate = true;
            comboBox1.Items.Clear();
            myUpdate = false;
        }

        public void CreateList(ComboParserType parser, List<Selrovo_DeviceItem> items)
        {
            Parser = parser;
            // Entries are appended to whatever the list already holds, and Value is not matched
            // here, so a Value set before filling stays unselected until it changes again.
            myUpdate = true;
            foreach (Selrovo_DeviceItem m in items)
            {
                comboBox1.Items.Add(m);
            }
            myUpdate = false;
        }

        void ComboValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            // Clearing first leaves nothing selected when no entry matches, e.g. a Value of 7 with
            // entries whose IdDev values are 1 and 2.
            comboBox1.SelectedIndex = -1;
            foreach (Selrovo_DeviceItem m in comboBox1.Items)
            {
                // object.Equals accepts a null Value and compares the boxed values by type and
                // content.
                if (object.Equals(m.IdDev, Value))
                {
                    comboBox1.SelectedItem = m;
                    break;
                }
            }
            myUpdate = false;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            Selrovo_DeviceItem m = comboBox1.SelectedItem as Selrovo_DeviceItem;
            if (m == null) return;
            // Reached only for user picks that landed on an entry, because of the two early
            // returns above.
            Value = m.IdDev;
        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            comboBox1.Enabled = !r;
        }

        protected override void ShowDefault(bool def)
        {
            // When def is false the label is bold; when it is true the label uses regular weight.
            if (!def)
                label1.Font = new Font(label1.Font, FontStyle.Bold);
            else
                label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
