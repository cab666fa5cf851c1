namespace Rensatix.Forms
{
    partial class DeviceListExportForm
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.listRadioButton = new System.Windows.Forms.RadioButton();
            this.valuesRadioButton = new System.Windows.Forms.RadioButton();
            this.printButton = new System.Windows.Forms.Button();
            this.formDataSet1 = new FormDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 73);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(736, 206);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // listRadioButton
            // 
            this.listRadioButton.AutoSize = true;
            this.listRadioButton.Checked = true;
            this.listRadioButton.Location = new System.Drawing.Point(12, 29);
            this.listRadioButton.Name = "listRadioButton";
            this.listRadioButton.Size = new System.Drawing.Size(52, 17);
            this.listRadioButton.TabIndex = 1;
            this.listRadioButton.TabStop = true;
            this.listRadioButton.Text = global::Rensatix.Resources.ControlStrings.Enum;
            this.listRadioButton.UseVisualStyleBackColor = true;
            this.listRadioButton.CheckedChanged += new System.EventHandler(this.listRadioButton_CheckedChanged);
            // 
            // valuesRadioButton
            // 
            this.valuesRadioButton.AutoSize = true;
            this.valuesRadioButton.Location = new System.Drawing.Point(104, 29);
            this.valuesRadioButton.Name = "valuesRadioButton";
            this.valuesRadioButton.Size = new System.Drawing.Size(83, 17);
            this.valuesRadioButton.TabIndex = 2;
            this.valuesRadioButton.Text = global::Rensatix.Resources.ControlStrings.Cumulative;
            this.valuesRadioButton.UseVisualStyleBackColor = true;
            this.valuesRadioButton.CheckedChanged += new System.EventHandler(this.valuesRadioButton_CheckedChanged);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(228, 26);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(75, 23);
            this.printButton.TabIndex = 3;
            this.printButton.Text = global::Rensatix.Resources.ControlStrings.Print;
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // formDataSet1
            // 
            this.formDataSet1.DataSetName = "FormDataSet";
            this.formDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DeviceListExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 291);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.valuesRadioButton);
            this.Controls.Add(this.listRadioButton);
            this.Controls.Add(this.dataGridView1);
            this.Name = "DeviceListExport";
            this.Text = global::Rensatix.Resources.ControlStrings.ExportDevices;
            this.Load += new System.EventHandler(this.DeviceListExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FormDataSet formDataSet1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton listRadioButton;
        private System.Windows.Forms.RadioButton valuesRadioButton;
        private System.Windows.Forms.Button printButton;
    }
}
