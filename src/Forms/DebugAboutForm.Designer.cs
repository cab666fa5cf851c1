namespace Rensatix.Forms
{
    partial class DebugAboutForm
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
            this.ui_rb_History = new System.Windows.Forms.RichTextBox();
            this.ui_btn_Ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ui_rb_History
            // 
            this.ui_rb_History.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_rb_History.Location = new System.Drawing.Point(0, 0);
            this.ui_rb_History.Name = "ui_rb_History";
            this.ui_rb_History.ReadOnly = true;
            this.ui_rb_History.Size = new System.Drawing.Size(462, 302);
            this.ui_rb_History.TabIndex = 1;
            this.ui_rb_History.Text = "";
            // 
            // ui_btn_Ok
            // 
            this.ui_btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ui_btn_Ok.Location = new System.Drawing.Point(12, 320);
            this.ui_btn_Ok.Name = "ui_btn_Ok";
            this.ui_btn_Ok.Size = new System.Drawing.Size(438, 23);
            this.ui_btn_Ok.TabIndex = 0;
            this.ui_btn_Ok.Text = "OK";
            this.ui_btn_Ok.UseVisualStyleBackColor = true;
            this.ui_btn_Ok.Click += new System.EventHandler(this.ui_btn_Ok_Click);
            // 
            // DebugAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 355);
            this.Controls.Add(this.ui_btn_Ok);
            this.Controls.Add(this.ui_rb_History);
            this.Name = "DebugAboutForm";
            this.Text = "DebugAboutForm";
            this.Load += new System.EventHandler(this.DebugAboutForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox ui_rb_History;
        private System.Windows.Forms.Button ui_btn_Ok;
    }
}
