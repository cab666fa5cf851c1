namespace Rensatix.Controls
{
    partial class EventControl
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Event = new System.Windows.Forms.TabPage();
            this.lb_Events = new System.Windows.Forms.ListBox();
            this.tabPage_Debug = new System.Windows.Forms.TabPage();
            this.lb_Debug = new System.Windows.Forms.ListBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_Event.SuspendLayout();
            this.tabPage_Debug.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage_Event);
            this.tabControl1.Controls.Add(this.tabPage_Debug);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(300, 150);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_Event
            // 
            this.tabPage_Event.Controls.Add(this.lb_Events);
            this.tabPage_Event.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Event.Name = "tabPage_Event";
            this.tabPage_Event.Size = new System.Drawing.Size(292, 124);
            this.tabPage_Event.TabIndex = 0;
            this.tabPage_Event.Text = "Event";
            this.tabPage_Event.UseVisualStyleBackColor = true;
            // 
            // lb_Events
            // 
            this.lb_Events.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Events.FormattingEnabled = true;
            this.lb_Events.HorizontalScrollbar = true;
            this.lb_Events.IntegralHeight = false;
            this.lb_Events.Location = new System.Drawing.Point(0, 0);
            this.lb_Events.Name = "lb_Events";
            this.lb_Events.Size = new System.Drawing.Size(292, 124);
            this.lb_Events.TabIndex = 0;
            // 
            // tabPage_Debug
            // 
            this.tabPage_Debug.Controls.Add(this.lb_Debug);
            this.tabPage_Debug.Location = new System.Drawing.Point(4, 4);
            this.tabPage_Debug.Name = "tabPage_Debug";
            this.tabPage_Debug.Size = new System.Drawing.Size(292, 124);
            this.tabPage_Debug.TabIndex = 1;
            this.tabPage_Debug.Text = "Debug";
            this.tabPage_Debug.UseVisualStyleBackColor = true;
            // 
            // lb_Debug
            // 
            this.lb_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Debug.FormattingEnabled = true;
            this.lb_Debug.HorizontalScrollbar = true;
            this.lb_Debug.IntegralHeight = false;
            this.lb_Debug.Location = new System.Drawing.Point(0, 0);
            this.lb_Debug.Name = "lb_Debug";
            this.lb_Debug.Size = new System.Drawing.Size(292, 124);
            this.lb_Debug.TabIndex = 0;
            // 
            // EventControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "EventControl";
            this.Size = new System.Drawing.Size(300, 150);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Event.ResumeLayout(false);
            this.tabPage_Debug.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Event;
        private System.Windows.Forms.ListBox lb_Events;
        private System.Windows.Forms.TabPage tabPage_Debug;
        private System.Windows.Forms.ListBox lb_Debug;
    }
}
