namespace Rensatix.Forms
{
    partial class VoltageForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_GraphPri = new System.Windows.Forms.TabPage();
            this.priZedGraphControl = new ZedGraph.ZedGraphControl();
            this.tabPage_GraphSec = new System.Windows.Forms.TabPage();
            this.secZedGraphControl = new ZedGraph.ZedGraphControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage_GraphPri.SuspendLayout();
            this.tabPage_GraphSec.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_GraphPri);
            this.tabControl1.Controls.Add(this.tabPage_GraphSec);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(423, 261);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_GraphPri
            // 
            this.tabPage_GraphPri.Controls.Add(this.priZedGraphControl);
            this.tabPage_GraphPri.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GraphPri.Name = "tabPage_GraphPri";
            this.tabPage_GraphPri.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GraphPri.Size = new System.Drawing.Size(415, 235);
            this.tabPage_GraphPri.TabIndex = 0;
            this.tabPage_GraphPri.Text = "Primary";
            this.tabPage_GraphPri.UseVisualStyleBackColor = true;
            // 
            // priZedGraphControl
            // 
            this.priZedGraphControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.priZedGraphControl.IsEnableHPan = false;
            this.priZedGraphControl.IsEnableHZoom = false;
            this.priZedGraphControl.IsEnableVPan = false;
            this.priZedGraphControl.IsEnableVZoom = false;
            this.priZedGraphControl.IsEnableWheelZoom = false;
            this.priZedGraphControl.IsShowContextMenu = false;
            this.priZedGraphControl.Location = new System.Drawing.Point(6, 6);
            this.priZedGraphControl.Name = "priZedGraphControl";
            this.priZedGraphControl.ScrollGrace = 0D;
            this.priZedGraphControl.ScrollMaxX = 0D;
            this.priZedGraphControl.ScrollMaxY = 0D;
            this.priZedGraphControl.ScrollMaxY2 = 0D;
            this.priZedGraphControl.ScrollMinX = 0D;
            this.priZedGraphControl.ScrollMinY = 0D;
            this.priZedGraphControl.ScrollMinY2 = 0D;
            this.priZedGraphControl.Size = new System.Drawing.Size(403, 223);
            this.priZedGraphControl.TabIndex = 1;
            // 
            // tabPage_GraphSec
            // 
            this.tabPage_GraphSec.Controls.Add(this.secZedGraphControl);
            this.tabPage_GraphSec.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GraphSec.Name = "tabPage_GraphSec";
            this.tabPage_GraphSec.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GraphSec.Size = new System.Drawing.Size(415, 235);
            this.tabPage_GraphSec.TabIndex = 1;
            this.tabPage_GraphSec.Text = "Backup";
            this.tabPage_GraphSec.UseVisualStyleBackColor = true;
            // 
            // secZedGraphControl
            // 
            this.secZedGraphControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secZedGraphControl.IsEnableHPan = false;
            this.secZedGraphControl.IsEnableHZoom = false;
            this.secZedGraphControl.IsEnableVPan = false;
            this.secZedGraphControl.IsEnableVZoom = false;
            this.secZedGraphControl.IsEnableWheelZoom = false;
            this.secZedGraphControl.IsShowContextMenu = false;
            this.secZedGraphControl.Location = new System.Drawing.Point(6, 6);
            this.secZedGraphControl.Name = "secZedGraphControl";
            this.secZedGraphControl.ScrollGrace = 0D;
            this.secZedGraphControl.ScrollMaxX = 0D;
            this.secZedGraphControl.ScrollMaxY = 0D;
            this.secZedGraphControl.ScrollMaxY2 = 0D;
            this.secZedGraphControl.ScrollMinX = 0D;
            this.secZedGraphControl.ScrollMinY = 0D;
            this.secZedGraphControl.ScrollMinY2 = 0D;
            this.secZedGraphControl.Size = new System.Drawing.Size(403, 223);
            this.secZedGraphControl.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // VoltageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 286);
            this.Controls.Add(this.tabControl1);
            this.Name = "VoltageForm";
            this.Text = "VoltageForm";
            this.Load += new System.EventHandler(this.VoltageForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VoltageForm_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_GraphPri.ResumeLayout(false);
            this.tabPage_GraphSec.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_GraphPri;
        private System.Windows.Forms.TabPage tabPage_GraphSec;
        private ZedGraph.ZedGraphControl priZedGraphControl;
        private ZedGraph.ZedGraphControl secZedGraphControl;
        private System.Windows.Forms.Timer timer1;
    }
}
