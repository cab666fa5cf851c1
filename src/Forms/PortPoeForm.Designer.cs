namespace Rensatix.Forms
{
    partial class PortPoeForm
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
            this.lbl_Active = new System.Windows.Forms.Label();
            this.lbl_ActiveValue = new System.Windows.Forms.Label();
            this.lbl_Voltage = new System.Windows.Forms.Label();
            this.lbl_VoltageValue = new System.Windows.Forms.Label();
            this.lbl_Current = new System.Windows.Forms.Label();
            this.lbl_CurrentValue = new System.Windows.Forms.Label();
            this.lbl_Temperature = new System.Windows.Forms.Label();
            this.lbl_TemperatureValue = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Active
            // 
            this.lbl_Active.AutoSize = true;
            this.lbl_Active.Location = new System.Drawing.Point(12, 12);
            this.lbl_Active.Name = "lbl_Active";
            this.lbl_Active.Size = new System.Drawing.Size(100, 13);
            this.lbl_Active.TabIndex = 0;
            this.lbl_Active.Text = "Active";
            // 
            // lbl_ActiveValue
            // 
            this.lbl_ActiveValue.AutoSize = true;
            this.lbl_ActiveValue.Location = new System.Drawing.Point(120, 12);
            this.lbl_ActiveValue.Name = "lbl_ActiveValue";
            this.lbl_ActiveValue.Size = new System.Drawing.Size(120, 13);
            this.lbl_ActiveValue.TabIndex = 1;
            this.lbl_ActiveValue.Text = "-";
            // 
            // lbl_Voltage
            // 
            this.lbl_Voltage.AutoSize = true;
            this.lbl_Voltage.Location = new System.Drawing.Point(12, 37);
            this.lbl_Voltage.Name = "lbl_Voltage";
            this.lbl_Voltage.Size = new System.Drawing.Size(100, 13);
            this.lbl_Voltage.TabIndex = 2;
            this.lbl_Voltage.Text = "Voltate";
            // 
            // lbl_VoltageValue
            // 
            this.lbl_VoltageValue.AutoSize = true;
            this.lbl_VoltageValue.Location = new System.Drawing.Point(120, 37);
            this.lbl_VoltageValue.Name = "lbl_VoltageValue";
            this.lbl_VoltageValue.Size = new System.Drawing.Size(120, 13);
            this.lbl_VoltageValue.TabIndex = 3;
            this.lbl_VoltageValue.Text = "-";
            // 
            // lbl_Current
            // 
            this.lbl_Current.AutoSize = true;
            this.lbl_Current.Location = new System.Drawing.Point(12, 62);
            this.lbl_Current.Name = "lbl_Current";
            this.lbl_Current.Size = new System.Drawing.Size(100, 13);
            this.lbl_Current.TabIndex = 4;
            this.lbl_Current.Text = "Current";
            // 
            // lbl_CurrentValue
            // 
            this.lbl_CurrentValue.AutoSize = true;
            this.lbl_CurrentValue.Location = new System.Drawing.Point(120, 62);
            this.lbl_CurrentValue.Name = "lbl_CurrentValue";
            this.lbl_CurrentValue.Size = new System.Drawing.Size(120, 13);
            this.lbl_CurrentValue.TabIndex = 5;
            this.lbl_CurrentValue.Text = "-";
            // 
            // lbl_Temperature
            // 
            this.lbl_Temperature.AutoSize = true;
            this.lbl_Temperature.Location = new System.Drawing.Point(12, 87);
            this.lbl_Temperature.Name = "lbl_Temperature";
            this.lbl_Temperature.Size = new System.Drawing.Size(100, 13);
            this.lbl_Temperature.TabIndex = 6;
            this.lbl_Temperature.Text = "Temperature";
            // 
            // lbl_TemperatureValue
            // 
            this.lbl_TemperatureValue.AutoSize = true;
            this.lbl_TemperatureValue.Location = new System.Drawing.Point(120, 87);
            this.lbl_TemperatureValue.Name = "lbl_TemperatureValue";
            this.lbl_TemperatureValue.Size = new System.Drawing.Size(120, 13);
            this.lbl_TemperatureValue.TabIndex = 7;
            this.lbl_TemperatureValue.Text = "-";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(165, 115);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // PortPoeForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(252, 150);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_TemperatureValue);
            this.Controls.Add(this.lbl_Temperature);
            this.Controls.Add(this.lbl_CurrentValue);
            this.Controls.Add(this.lbl_Current);
            this.Controls.Add(this.lbl_VoltageValue);
            this.Controls.Add(this.lbl_Voltage);
            this.Controls.Add(this.lbl_ActiveValue);
            this.Controls.Add(this.lbl_Active);
            this.Name = "PortPoeForm";
            this.Text = "PortPoeForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Active;
        private System.Windows.Forms.Label lbl_ActiveValue;
        private System.Windows.Forms.Label lbl_Voltage;
        private System.Windows.Forms.Label lbl_VoltageValue;
        private System.Windows.Forms.Label lbl_Current;
        private System.Windows.Forms.Label lbl_CurrentValue;
        private System.Windows.Forms.Label lbl_Temperature;
        private System.Windows.Forms.Label lbl_TemperatureValue;
        private System.Windows.Forms.Button btn_OK;
    }
}
