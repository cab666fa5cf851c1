namespace Rensatix.Forms
{
    partial class SelrovoAddDevice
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
            this.nud_Id = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Product = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Id)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "ID";
            // 
            // nud_Id
            // 
            this.nud_Id.Location = new System.Drawing.Point(15, 25);
            this.nud_Id.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nud_Id.Name = "nud_Id";
            this.nud_Id.Size = new System.Drawing.Size(120, 20);
            this.nud_Id.TabIndex = 2;
            this.nud_Id.ValueChanged += new System.EventHandler(this.nud_Id_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(145, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Product";
            // 
            // cb_Product
            // 
            this.cb_Product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Product.FormattingEnabled = true;
            this.cb_Product.Location = new System.Drawing.Point(148, 24);
            this.cb_Product.Name = "cb_Product";
            this.cb_Product.Size = new System.Drawing.Size(117, 21);
            this.cb_Product.TabIndex = 4;
            this.cb_Product.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cb_Product_Format);
            // 
            // SelrovoAddDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 95);
            this.Controls.Add(this.cb_Product);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_Id);
            this.Controls.Add(this.label1);
            this.Name = "SelrovoAddDevice";
            this.Text = "SelrovoAddDevice";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nud_Id, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cb_Product, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Id)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_Id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Product;
    }
}
