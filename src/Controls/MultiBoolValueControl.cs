/*
 * Shows one check box per MultiBools entry under a label and keeps them in step with the inherited
 * Value. The MultiBools constructor builds the boxes once from the entries' names and values;
 * later Value changes only re-tick the existing boxes by position. A user tick copies the current
 * MultiBools, sets each entry from the box at the same position and assigns the copy as the new
 * Value.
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
    /// One check box per item of a MultiBools value (e.g. port lists).
    /// </summary>
    public class MultiBoolValueControl : ValueControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        private List<CheckBox> cbs = new List<CheckBox>();
        bool myUpdate = false;

        public MultiBoolValueControl()
        {
            InitializeComponent();
            ValueChanged += new PropertyChangedEventHandler(MultiBoolValueControl_ValueChanged);
        }

        public MultiBoolValueControl(MultiBools mbs)
            : this()
        {
            // With a null list, or through the parameterless constructor, no boxes are created and
            // the control shows only its label.
            if (mbs == null) return;
            for (int i = 0; i < mbs.Count; i++)
            {
                CheckBox cb = new CheckBox();
                cb.AutoSize = true;
                cb.Text = mbs[i].Name;
                cb.Checked = mbs[i].Value;
                cb.CheckedChanged += new EventHandler(cb_CheckedChanged);
                cbs.Add(cb);
                flowLayoutPanel1.Controls.Add(cb);
            }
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.MaximumSize = new System.Drawing.Size(600, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // MultiBoolValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "MultiBoolValueControl";
            this.Size = new System.Drawing.Size(206, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void MultiBoolValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            MultiBools mbs = Value as MultiBools;
            if (mbs == null) return;
            myUpdate = true;
            // Both counts bound the loop, so a Value with 5 entries on a control with 3 boxes
            // updates only the first 3.
            for (int i = 0; i < mbs.Count && i < cbs.Count; i++)
            {
                cbs[i].Checked = mbs[i].Value;
            }
            myUpdate = false;
        }

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            MultiBools mbs = Value as MultiBools;
            // Ticks are ignored while Value is not a MultiBools, e.g. while it is still null.
            if (mbs == null) return;
            MultiBools nmbs = new MultiBools(mbs);
            for (int i = 0; i < nmbs.Count && i < cbs.Count; i++)
            {
                nmbs[i].Value = cbs[i].Checked;
            }
            Value = nmbs;
        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            // Boxes are created only in the constructor, so this loop reaches every box the
            // control has.
            foreach (CheckBox cb in cbs)
            {
                cb.Enabled = !r;
            }
        }

        protected override void ShowDefault(bool def)
        {
            if (!def)
                label1.Font = new Font(label1.Font, FontStyle.Bold);
            else
                label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
