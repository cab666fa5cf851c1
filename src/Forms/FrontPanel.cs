/*
 * A fixed-border form that, on Load, asks PanelControl.NewControl for a panel built from the
 * Project and Element fields and adds it to its controls; Load runs once, at first display, so
 * those fields are read only then.
 */
using Rensatix.Settings;
using System.Windows.Forms;
using Rensatix.Panels;
using Rensatix.Elements;
using System;

namespace Rensatix.Forms
{
    public class FrontPanel : IxnerenForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrontPanel()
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

        public Project Project;
        public Element Element;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(116, 144);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrontPanel";
            this.Text = "FrontPanel";
            this.Load += new System.EventHandler(this.FrontPanel_Load);
            this.ResumeLayout(false);

        }

        private void FrontPanel_Load(object sender, EventArgs e)
        {
            PanelControl pc = PanelControl.NewControl(Project, Element);
            this.Controls.Add(pc);
        }
    }
}
