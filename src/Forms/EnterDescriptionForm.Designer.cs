namespace Rensatix.Forms
{
    partial class EnterDescriptionForm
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
            this.lbl_Text = new System.Windows.Forms.Label();
            this.tb_Description = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_Text
            // 
            this.lbl_Text.AutoEllipsis = true;
            this.lbl_Text.Location = new System.Drawing.Point(12, 9);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(330, 13);
            this.lbl_Text.TabIndex = 1;
            // 
            // tb_Description
            // 
            this.tb_Description.Location = new System.Drawing.Point(15, 25);
            this.tb_Description.MaxLength = 64;
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new System.Drawing.Size(327, 20);
            this.tb_Description.TabIndex = 2;
            // 
            // EnterDescriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 95);
            this.Controls.Add(this.tb_Description);
            this.Controls.Add(this.lbl_Text);
            this.Name = "EnterDescriptionForm";
            this.Text = "EnterDescriptionForm";
            this.Load += new System.EventHandler(this.EnterDescriptionForm_Load);
            this.Controls.SetChildIndex(this.lbl_Text, 0);
            this.Controls.SetChildIndex(this.tb_Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Text;
        private System.Windows.Forms.TextBox tb_Description;
    }
}
