/*
 * Designer half of the topology-scanning dialog. It creates the single label and sets up a small,
 * fixed, topmost dialog with no control box. It wires Load to start the scans and Click to close
 * the form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using Rensatix.Resources;
using Rensatix.Elements;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Events;
using Rensatix.Tools;
using Rensatix.Forms;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Resources;
using Rensatix.Attributes;
using Rensatix.Interfaces;

namespace Rensatix.Forms
{
    partial class DiscoverTopology
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are disposed only when the call comes from Dispose, not from the
        /// finalizer.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Scanning topology ...";
            // 
            // DiscoverTopology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(159, 43);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoverTopology";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DiscoverTopology_Load);
            this.Click += new System.EventHandler(this.DiscoverTopology_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
