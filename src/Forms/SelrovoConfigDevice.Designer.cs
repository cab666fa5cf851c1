namespace Rensatix.Forms
{
    partial class SelrovoConfigDevice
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
            this.tb_Id = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Product = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_ConnId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Description = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "ID";
            // 
            // tb_Id
            // 
            this.tb_Id.Location = new System.Drawing.Point(100, 12);
            this.tb_Id.Name = "tb_Id";
            this.tb_Id.ReadOnly = true;
            this.tb_Id.Size = new System.Drawing.Size(180, 20);
            this.tb_Id.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Product";
            // 
            // tb_Product
            // 
            this.tb_Product.Location = new System.Drawing.Point(100, 38);
            this.tb_Product.Name = "tb_Product";
            this.tb_Product.ReadOnly = true;
            this.tb_Product.Size = new System.Drawing.Size(180, 20);
            this.tb_Product.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Connection";
            // 
            // tb_ConnId
            // 
            this.tb_ConnId.Location = new System.Drawing.Point(100, 64);
            this.tb_ConnId.Name = "tb_ConnId";
            this.tb_ConnId.ReadOnly = true;
            this.tb_ConnId.Size = new System.Drawing.Size(180, 20);
            this.tb_ConnId.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Description";
            // 
            // tb_Description
            // 
            this.tb_Description.Location = new System.Drawing.Point(100, 90);
            this.tb_Description.MaxLength = 64;
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new System.Drawing.Size(180, 20);
            this.tb_Description.TabIndex = 8;
            // 
            // SelrovoConfigDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 160);
            this.Controls.Add(this.tb_Description);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_ConnId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_Product);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Id);
            this.Controls.Add(this.label1);
            this.Name = "SelrovoConfigDevice";
            this.Text = "SelrovoConfigDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelrovoConfigDevice_FormClosing);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.tb_Id, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tb_Product, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tb_ConnId, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.tb_Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_Id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Product;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_ConnId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_Description;
    }
}
