namespace Rensatix.Forms
{
    partial class UpgradeEthernetIxnerenDeviceForm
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ui_btn_Do22 = new System.Windows.Forms.Button();
            this.ui_btn_Search = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Upgrade = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Devices
            // 
            this.dgv_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Devices.Location = new System.Drawing.Point(12, 12);
            this.dgv_Devices.Name = "dgv_Devices";
            this.dgv_Devices.ReadOnly = true;
            this.dgv_Devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Devices.Size = new System.Drawing.Size(635, 158);
            this.dgv_Devices.TabIndex = 3;
            this.dgv_Devices.SelectionChanged += new System.EventHandler(this.dgv_Devices_SelectionChanged);
            // 
            // bw_ScanIp
            // 
            this.bw_ScanIp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_ScanIp_DoWork);
            this.bw_ScanIp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_ScanIp_RunWorkerCompleted);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(108, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(438, 20);
            this.textBox1.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 53);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "FirmwareDirectory";
            // 
            // btn_Browse
            // 
            this.btn_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Browse.Location = new System.Drawing.Point(552, 48);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 6;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ui_btn_Do22);
            this.groupBox1.Controls.Add(this.ui_btn_Search);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Upgrade);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.btn_Browse);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 140);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firmware";
            // 
            // ui_btn_Do22
            // 
            this.ui_btn_Do22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_btn_Do22.Location = new System.Drawing.Point(552, 106);
            this.ui_btn_Do22.Name = "ui_btn_Do22";
            this.ui_btn_Do22.Size = new System.Drawing.Size(75, 23);
            this.ui_btn_Do22.TabIndex = 12;
            this.ui_btn_Do22.Text = "DO 22";
            this.ui_btn_Do22.UseVisualStyleBackColor = true;
            this.ui_btn_Do22.Click += new System.EventHandler(this.ui_btn_Do22_Click);
            // 
            // ui_btn_Search
            // 
            this.ui_btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_btn_Search.Location = new System.Drawing.Point(552, 19);
            this.ui_btn_Search.Name = "ui_btn_Search";
            this.ui_btn_Search.Size = new System.Drawing.Size(75, 23);
            this.ui_btn_Search.TabIndex = 11;
            this.ui_btn_Search.Text = "Search";
            this.ui_btn_Search.UseVisualStyleBackColor = true;
            this.ui_btn_Search.Click += new System.EventHandler(this.ui_btn_Search_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "label1";
            // 
            // btn_Upgrade
            // 
            this.btn_Upgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Upgrade.Location = new System.Drawing.Point(552, 77);
            this.btn_Upgrade.Name = "btn_Upgrade";
            this.btn_Upgrade.Size = new System.Drawing.Size(75, 23);
            this.btn_Upgrade.TabIndex = 9;
            this.btn_Upgrade.Text = "Upgrade";
            this.btn_Upgrade.UseVisualStyleBackColor = true;
            this.btn_Upgrade.Click += new System.EventHandler(this.btn_Upgrade_Click);
            // 
            // UpgradeEthernetIxnerenDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 328);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv_Devices);
            this.MinimumSize = new System.Drawing.Size(314, 242);
            this.Name = "UpgradeEthernetIxnerenDeviceForm";
            this.Text = "UpgradeEthernetIxnerenDeviceForm";
            this.Load += new System.EventHandler(this.UpgradeEthernetIxnerenDeviceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgv_Devices;
        private System.ComponentModel.BackgroundWorker bw_ScanIp;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btn_Upgrade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ui_btn_Search;
        private System.Windows.Forms.Button ui_btn_Do22;
    }
}
