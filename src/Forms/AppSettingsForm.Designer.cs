namespace Rensatix.Forms
{
    partial class AppSettingsForm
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
            this.cb_Language = new System.Windows.Forms.ComboBox();
            this.chb_MonitorMode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_MonitorFileName = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Language";
            // 
            // cb_Language
            // 
            this.cb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Language.FormattingEnabled = true;
            this.cb_Language.Location = new System.Drawing.Point(15, 25);
            this.cb_Language.Name = "cb_Language";
            this.cb_Language.Size = new System.Drawing.Size(169, 21);
            this.cb_Language.TabIndex = 2;
            // 
            // chb_MonitorMode
            // 
            this.chb_MonitorMode.AutoSize = true;
            this.chb_MonitorMode.Location = new System.Drawing.Point(15, 57);
            this.chb_MonitorMode.Name = "chb_MonitorMode";
            this.chb_MonitorMode.Size = new System.Drawing.Size(100, 17);
            this.chb_MonitorMode.TabIndex = 3;
            this.chb_MonitorMode.Text = "MonitorEnabled";
            this.chb_MonitorMode.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "MonitorFileName";
            // 
            // tb_MonitorFileName
            // 
            this.tb_MonitorFileName.Location = new System.Drawing.Point(15, 99);
            this.tb_MonitorFileName.Name = "tb_MonitorFileName";
            this.tb_MonitorFileName.Size = new System.Drawing.Size(250, 20);
            this.tb_MonitorFileName.TabIndex = 5;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(271, 97);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 6;
            this.btn_Browse.Text = "Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(15, 138);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(250, 20);
            this.tb_Password.TabIndex = 8;
            this.tb_Password.UseSystemPasswordChar = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "sml";
            this.openFileDialog1.Filter = "Rensatix|*.sml";
            // 
            // AppSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 205);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.tb_MonitorFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chb_MonitorMode);
            this.Controls.Add(this.cb_Language);
            this.Controls.Add(this.label1);
            this.Name = "AppSettingsForm";
            this.Text = "AppSettingsForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cb_Language, 0);
            this.Controls.SetChildIndex(this.chb_MonitorMode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tb_MonitorFileName, 0);
            this.Controls.SetChildIndex(this.btn_Browse, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tb_Password, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Language;
        private System.Windows.Forms.CheckBox chb_MonitorMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_MonitorFileName;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
