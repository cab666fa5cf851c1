namespace Rensatix.Forms
{
    partial class FindEthernetIxnerenDevicesForm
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
            this.dgv_Devices = new System.Windows.Forms.DataGridView();
            this.bw_ScanIp = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.ui_btn_Search = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Devices
            // 
            this.dgv_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Devices.Location = new System.Drawing.Point(13, 12);
            this.dgv_Devices.Name = "dgv_Devices";
            this.dgv_Devices.ReadOnly = true;
            this.dgv_Devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Devices.Size = new System.Drawing.Size(669, 193);
            this.dgv_Devices.TabIndex = 2;
            this.dgv_Devices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Devices_CellFormatting);
            // 
            // bw_ScanIp
            // 
            this.bw_ScanIp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_ScanIp_DoWork);
            this.bw_ScanIp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_ScanIp_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // ui_btn_Search
            // 
            this.ui_btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_btn_Search.Location = new System.Drawing.Point(525, 211);
            this.ui_btn_Search.Name = "ui_btn_Search";
            this.ui_btn_Search.Size = new System.Drawing.Size(75, 23);
            this.ui_btn_Search.TabIndex = 4;
            this.ui_btn_Search.Text = "Search";
            this.ui_btn_Search.UseVisualStyleBackColor = true;
            this.ui_btn_Search.Click += new System.EventHandler(this.ui_btn_Search_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(407, 216);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(112, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "DiscoverTopology";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // FindEthernetIxnerenDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 247);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.ui_btn_Search);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv_Devices);
            this.Name = "FindEthernetIxnerenDevicesForm";
            this.Text = "FindEthernetIxnerenDevicesForm";
            this.Load += new System.EventHandler(this.FindEthernetIxnerenDevicesForm_Load);
            this.Controls.SetChildIndex(this.dgv_Devices, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ui_btn_Search, 0);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgv_Devices;
        private System.ComponentModel.BackgroundWorker bw_ScanIp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ui_btn_Search;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
