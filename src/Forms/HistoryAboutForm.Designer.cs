namespace Rensatix.Forms
{
    partial class HistoryAboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox ui_rb_History;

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
            this.ui_rb_History = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // ui_rb_History
            // 
            this.ui_rb_History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ui_rb_History.Location = new System.Drawing.Point(0, 0);
            this.ui_rb_History.Name = "ui_rb_History";
            this.ui_rb_History.ReadOnly = true;
            this.ui_rb_History.Size = new System.Drawing.Size(470, 262);
            this.ui_rb_History.TabIndex = 0;
            this.ui_rb_History.Text = "";
            // 
            // HistoryAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 262);
            this.Controls.Add(this.ui_rb_History);
            this.Name = "HistoryAboutForm";
            this.Text = "HistoryAboutForm";
            this.Load += new System.EventHandler(this.HistoryAboutForm_Load);
            this.ResumeLayout(false);
        }
    }
}
