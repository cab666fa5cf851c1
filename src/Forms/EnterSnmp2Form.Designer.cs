namespace Rensatix.Forms
{
    partial class EnterSnmp2Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Community = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "SnmpComm";
            // 
            // tb_Community
            // 
            this.tb_Community.Location = new System.Drawing.Point(15, 25);
            this.tb_Community.Name = "tb_Community";
            this.tb_Community.Size = new System.Drawing.Size(250, 20);
            this.tb_Community.TabIndex = 2;
            this.tb_Community.UseSystemPasswordChar = true;
            this.tb_Community.TextChanged += new System.EventHandler(this.tb_Community_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(85, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EnterSnmp2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 95);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Community);
            this.Controls.Add(this.label1);
            this.Name = "EnterSnmp2Form";
            this.Text = "EnterSnmp2Form";
            this.Load += new System.EventHandler(this.EnterSnmp2Form_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tb_Community, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_Community;
        private System.Windows.Forms.Label label2;
    }
}
