/*
 * Keeps one IntValueControl per index in a sorted dictionary and creates each one the first time
 * GetValueControl asks for it. FinishMe then lays them out top to bottom in ascending index order
 * and replaces whatever the panel showed before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    /// <summary>
    /// The alarm thresholds of an EZS (alarm loop) input, one int value per [AlarmValue(idx)] property, in index order.
    /// </summary>
    public class EzsValueControl : UserControl
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        private SortedDictionary<int, IntValueControl> vcs = new SortedDictionary<int, IntValueControl>();

        public EzsValueControl()
        {
            InitializeComponent();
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 50);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // EzsValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "EzsValueControl";
            this.Size = new System.Drawing.Size(200, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ValueControl GetValueControl(int idx)
        {
            // Repeated calls with the same index return the same control, so an index never gets
            // two controls.
            if (!vcs.ContainsKey(idx))
            {
                vcs[idx] = new IntValueControl();
            }
            return vcs[idx];
        }

        /// <summary>
        /// Called when every threshold is set: shows them in index order.
        /// </summary>
        public void FinishMe()
        {
            flowLayoutPanel1.Controls.Clear();
            // The dictionary is sorted, so indices requested as 3, 1, 2 appear as 1, 2, 3.
            foreach (IntValueControl ic in vcs.Values)
            {
                flowLayoutPanel1.Controls.Add(ic);
            }
        }
    }
}
