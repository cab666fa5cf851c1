namespace Rensatix.Forms
{
    partial class SelrovoDeviceListForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView ui_dgv;
        private System.Windows.Forms.Button ui_btn_Refresh;
        private System.Windows.Forms.Label ui_lbl_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Idx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;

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
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ui_dgv = new System.Windows.Forms.DataGridView();
            this.ui_btn_Refresh = new System.Windows.Forms.Button();
            this.ui_lbl_Status = new System.Windows.Forms.Label();
            this.Idx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ui_dgv
            // 
            this.ui_dgv.AllowUserToAddRows = false;
            this.ui_dgv.AllowUserToDeleteRows = false;
            this.ui_dgv.AllowUserToResizeRows = false;
            this.ui_dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ui_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Idx,
            this.Id,
            this.Type,
            this.Description});
            this.ui_dgv.Location = new System.Drawing.Point(12, 12);
            this.ui_dgv.Name = "ui_dgv";
            this.ui_dgv.Size = new System.Drawing.Size(513, 323);
            this.ui_dgv.TabIndex = 2;
            // 
            // ui_btn_Refresh
            // 
            this.ui_btn_Refresh.Location = new System.Drawing.Point(94, 341);
            this.ui_btn_Refresh.Name = "ui_btn_Refresh";
            this.ui_btn_Refresh.Size = new System.Drawing.Size(75, 23);
            this.ui_btn_Refresh.TabIndex = 3;
            this.ui_btn_Refresh.Text = "Refresh";
            this.ui_btn_Refresh.UseVisualStyleBackColor = true;
            this.ui_btn_Refresh.Click += new System.EventHandler(this.ui_btn_Refresh_Click);
            // 
            // ui_lbl_Status
            // 
            this.ui_lbl_Status.AutoSize = true;
            this.ui_lbl_Status.Location = new System.Drawing.Point(175, 346);
            this.ui_lbl_Status.Name = "ui_lbl_Status";
            this.ui_lbl_Status.Size = new System.Drawing.Size(35, 13);
            this.ui_lbl_Status.TabIndex = 4;
            this.ui_lbl_Status.Text = "label1";
            // 
            // Idx
            // 
            this.Idx.HeaderText = "Idx";
            this.Idx.Name = "Idx";
            this.Idx.ReadOnly = true;
            this.Idx.Width = 30;
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 230;
            // 
            // SelrovoDeviceListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 377);
            this.Controls.Add(this.ui_lbl_Status);
            this.Controls.Add(this.ui_btn_Refresh);
            this.Controls.Add(this.ui_dgv);
            this.Name = "SelrovoDeviceListForm";
            this.Text = "SelrovoDeviceList";
            this.Load += new System.EventHandler(this.SelrovoDeviceList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelrovoDeviceList_FormClosing);
            this.Controls.SetChildIndex(this.ui_dgv, 0);
            this.Controls.SetChildIndex(this.ui_btn_Refresh, 0);
            this.Controls.SetChildIndex(this.ui_lbl_Status, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
