namespace Rensatix.Forms
{
    partial class ChooseBackboneForm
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
            this.cb_Slot1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Slot2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Slot3 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "S1";
            // 
            // cb_Slot1
            // 
            this.cb_Slot1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Slot1.FormattingEnabled = true;
            this.cb_Slot1.Location = new System.Drawing.Point(45, 12);
            this.cb_Slot1.Name = "cb_Slot1";
            this.cb_Slot1.Size = new System.Drawing.Size(169, 21);
            this.cb_Slot1.TabIndex = 2;
            this.cb_Slot1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cb_Slot_Format);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "S2";
            // 
            // cb_Slot2
            // 
            this.cb_Slot2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Slot2.FormattingEnabled = true;
            this.cb_Slot2.Location = new System.Drawing.Point(45, 39);
            this.cb_Slot2.Name = "cb_Slot2";
            this.cb_Slot2.Size = new System.Drawing.Size(169, 21);
            this.cb_Slot2.TabIndex = 4;
            this.cb_Slot2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cb_Slot_Format);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "S3";
            // 
            // cb_Slot3
            // 
            this.cb_Slot3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Slot3.FormattingEnabled = true;
            this.cb_Slot3.Location = new System.Drawing.Point(45, 66);
            this.cb_Slot3.Name = "cb_Slot3";
            this.cb_Slot3.Size = new System.Drawing.Size(169, 21);
            this.cb_Slot3.TabIndex = 6;
            this.cb_Slot3.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cb_Slot_Format);
            // 
            // ChooseBackboneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 140);
            this.Controls.Add(this.cb_Slot3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_Slot2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_Slot1);
            this.Controls.Add(this.label1);
            this.Name = "ChooseBackboneForm";
            this.Text = "ChooseBackboneForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChooseBackboneForm_FormClosing);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cb_Slot1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cb_Slot2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cb_Slot3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Slot1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Slot2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Slot3;
    }
}
