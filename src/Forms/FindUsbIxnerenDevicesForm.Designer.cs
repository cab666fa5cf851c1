namespace Rensatix.Forms
{
	partial class FindUsbIxnerenDevicesForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lb_Usb = new System.Windows.Forms.ListBox();
			this.btn_RefreshCom = new System.Windows.Forms.Button();
			this.btn_Info = new System.Windows.Forms.Button();
			this.tb_Product = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_Serial = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_Description = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_UsbReset = new System.Windows.Forms.Button();
			this.btn_Config = new System.Windows.Forms.Button();
			this.btn_Status = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_Usb
			// 
			this.lb_Usb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lb_Usb.FormattingEnabled = true;
			this.lb_Usb.Location = new System.Drawing.Point(12, 38);
			this.lb_Usb.Name = "lb_Usb";
			this.lb_Usb.Size = new System.Drawing.Size(75, 160);
			this.lb_Usb.TabIndex = 0;
			this.lb_Usb.SelectedIndexChanged += new System.EventHandler(this.lb_Usb_SelectedIndexChanged);
			// 
			// btn_RefreshCom
			// 
			this.btn_RefreshCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_RefreshCom.Location = new System.Drawing.Point(12, 210);
			this.btn_RefreshCom.Name = "btn_RefreshCom";
			this.btn_RefreshCom.Size = new System.Drawing.Size(75, 23);
			this.btn_RefreshCom.TabIndex = 1;
			this.btn_RefreshCom.Text = "RefreshCom";
			this.btn_RefreshCom.UseVisualStyleBackColor = true;
			this.btn_RefreshCom.Visible = false;
			this.btn_RefreshCom.Click += new System.EventHandler(this.btn_RefreshCom_Click);
			// 
			// btn_Info
			// 
			this.btn_Info.Location = new System.Drawing.Point(93, 210);
			this.btn_Info.Name = "btn_Info";
			this.btn_Info.Size = new System.Drawing.Size(75, 23);
			this.btn_Info.TabIndex = 2;
			this.btn_Info.Text = "Info";
			this.btn_Info.UseVisualStyleBackColor = true;
			this.btn_Info.Click += new System.EventHandler(this.btn_Info_Click);
			// 
			// tb_Product
			// 
			this.tb_Product.Location = new System.Drawing.Point(33, 52);
			this.tb_Product.Name = "tb_Product";
			this.tb_Product.ReadOnly = true;
			this.tb_Product.Size = new System.Drawing.Size(173, 20);
			this.tb_Product.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(30, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Product";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(30, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Serial";
			// 
			// tb_Serial
			// 
			this.tb_Serial.Location = new System.Drawing.Point(33, 91);
			this.tb_Serial.Name = "tb_Serial";
			this.tb_Serial.ReadOnly = true;
			this.tb_Serial.Size = new System.Drawing.Size(173, 20);
			this.tb_Serial.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 114);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Description";
			// 
			// tb_Description
			// 
			this.tb_Description.Location = new System.Drawing.Point(33, 130);
			this.tb_Description.Name = "tb_Description";
			this.tb_Description.ReadOnly = true;
			this.tb_Description.Size = new System.Drawing.Size(173, 20);
			this.tb_Description.TabIndex = 7;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btn_UsbReset);
			this.groupBox1.Controls.Add(this.tb_Product);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tb_Description);
			this.groupBox1.Controls.Add(this.tb_Serial);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(93, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(237, 186);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Device";
			// 
			// btn_UsbReset
			// 
			this.btn_UsbReset.Enabled = false;
			this.btn_UsbReset.Location = new System.Drawing.Point(156, 19);
			this.btn_UsbReset.Name = "btn_UsbReset";
			this.btn_UsbReset.Size = new System.Drawing.Size(75, 23);
			this.btn_UsbReset.TabIndex = 9;
			this.btn_UsbReset.Text = "UsbReset";
			this.btn_UsbReset.UseVisualStyleBackColor = true;
			this.btn_UsbReset.Click += new System.EventHandler(this.btn_UsbReset_Click);
			// 
			// btn_Config
			// 
			this.btn_Config.Location = new System.Drawing.Point(174, 210);
			this.btn_Config.Name = "btn_Config";
			this.btn_Config.Size = new System.Drawing.Size(75, 23);
			this.btn_Config.TabIndex = 10;
			this.btn_Config.Text = "Config";
			this.btn_Config.UseVisualStyleBackColor = true;
			this.btn_Config.Click += new System.EventHandler(this.btn_Config_Click);
			// 
			// btn_Status
			// 
			this.btn_Status.Location = new System.Drawing.Point(255, 210);
			this.btn_Status.Name = "btn_Status";
			this.btn_Status.Size = new System.Drawing.Size(75, 23);
			this.btn_Status.TabIndex = 11;
			this.btn_Status.Text = "Status";
			this.btn_Status.UseVisualStyleBackColor = true;
			this.btn_Status.Click += new System.EventHandler(this.btn_Status_Click);
			// 
			// FindUsbIxnerenDevicesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(336, 245);
			this.Controls.Add(this.btn_Status);
			this.Controls.Add(this.btn_Config);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_Info);
			this.Controls.Add(this.btn_RefreshCom);
			this.Controls.Add(this.lb_Usb);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindUsbIxnerenDevicesForm";
			this.Text = "FindUsbIxnerenDevicesForm";
			this.Load += new System.EventHandler(this.FindUsbIxnerenDevicesForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox lb_Usb;
		private System.Windows.Forms.Button btn_RefreshCom;
		private System.Windows.Forms.Button btn_Info;
		private System.Windows.Forms.TextBox tb_Product;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tb_Serial;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tb_Description;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_Config;
		private System.Windows.Forms.Button btn_Status;
		private System.Windows.Forms.Button btn_UsbReset;
	}
}
