namespace Rensatix.Forms
{
    partial class PortStatsForm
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
            this.lbl_Speed = new System.Windows.Forms.Label();
            this.lbl_SpeedValue = new System.Windows.Forms.Label();
            this.lv_Stats = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Speed
            // 
            this.lbl_Speed.AutoSize = true;
            this.lbl_Speed.Location = new System.Drawing.Point(12, 12);
            this.lbl_Speed.Name = "lbl_Speed";
            this.lbl_Speed.Size = new System.Drawing.Size(37, 13);
            this.lbl_Speed.TabIndex = 0;
            this.lbl_Speed.Text = "Status";
            // 
            // lbl_SpeedValue
            // 
            this.lbl_SpeedValue.AutoSize = true;
            this.lbl_SpeedValue.Location = new System.Drawing.Point(120, 12);
            this.lbl_SpeedValue.Name = "lbl_SpeedValue";
            this.lbl_SpeedValue.Size = new System.Drawing.Size(10, 13);
            this.lbl_SpeedValue.TabIndex = 1;
            this.lbl_SpeedValue.Text = "-";
            // 
            // lv_Stats
            // 
            this.lv_Stats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_Stats.FullRowSelect = true;
            this.lv_Stats.GridLines = true;
            this.lv_Stats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_Stats.Location = new System.Drawing.Point(15, 34);
            this.lv_Stats.Name = "lv_Stats";
            this.lv_Stats.Size = new System.Drawing.Size(320, 110);
            this.lv_Stats.TabIndex = 2;
            this.lv_Stats.UseCompatibleStateImageBehavior = false;
            this.lv_Stats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ingress";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Egress";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 105;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(260, 152);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // PortStatsForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(347, 187);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lv_Stats);
            this.Controls.Add(this.lbl_SpeedValue);
            this.Controls.Add(this.lbl_Speed);
            this.Name = "PortStatsForm";
            this.Text = "PortStatsForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Speed;
        private System.Windows.Forms.Label lbl_SpeedValue;
        private System.Windows.Forms.ListView lv_Stats;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btn_OK;
    }
}
