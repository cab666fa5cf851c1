using System;
using System.Windows.Forms;
using Rensatix.Help;

namespace Rensatix.Controls
{
    /// <summary>
    /// Help page editor: an item name with the texts for checked and unchecked.
    /// </summary>
    public class CheckboxHelpControl : UserControl
    {
        private System.Windows.Forms.Label lbl_ItemName;
        private System.Windows.Forms.TextBox tb_ItemName;
        private System.Windows.Forms.Label lbl_DescTrue;
        private System.Windows.Forms.TextBox tb_DescTrue;
        private System.Windows.Forms.Label lbl_DescFalse;
        private System.Windows.Forms.TextBox tb_DescFalse;
        private System.ComponentModel.IContainer components = null;
        private CheckboxPar _par;

        public CheckboxHelpControl()
        {
            InitializeComponent();
            Par = new CheckboxPar();
        }

        public CheckboxPar Par
        {
            get { return _par; }
            set
            {
                _par = value;
                tb_ItemName.Text = _par.ItemName;
                tb_DescTrue.Text = _par.DescTrue;
                tb_DescFalse.Text = _par.DescFalse;
            }
        }

        private void tb_ItemName_TextChanged(object sender, EventArgs e)
        {
            _par.ItemName = tb_ItemName.Text;
        }

        private void tb_DescTrue_TextChanged(object sender, EventArgs e)
        {
            _par.DescTrue = tb_DescTrue.Text;
        }

        private void tb_DescFalse_TextChanged(object sender, EventArgs e)
        {
            _par.DescFalse = tb_DescFalse.Text;
        }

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
            this.lbl_ItemName = new System.Windows.Forms.Label();
            this.tb_ItemName = new System.Windows.Forms.TextBox();
            this.lbl_DescTrue = new System.Windows.Forms.Label();
            this.tb_DescTrue = new System.Windows.Forms.TextBox();
            this.lbl_DescFalse = new System.Windows.Forms.Label();
            this.tb_DescFalse = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_ItemName
            // 
            this.lbl_ItemName.AutoSize = true;
            this.lbl_ItemName.Location = new System.Drawing.Point(0, 0);
            this.lbl_ItemName.Name = "lbl_ItemName";
            this.lbl_ItemName.Size = new System.Drawing.Size(35, 13);
            this.lbl_ItemName.TabIndex = 0;
            this.lbl_ItemName.Text = "Name";
            // 
            // tb_ItemName
            // 
            this.tb_ItemName.Location = new System.Drawing.Point(0, 15);
            this.tb_ItemName.Name = "tb_ItemName";
            this.tb_ItemName.Size = new System.Drawing.Size(240, 20);
            this.tb_ItemName.TabIndex = 1;
            this.tb_ItemName.TextChanged += new System.EventHandler(this.tb_ItemName_TextChanged);
            // 
            // lbl_DescTrue
            // 
            this.lbl_DescTrue.AutoSize = true;
            this.lbl_DescTrue.Location = new System.Drawing.Point(0, 40);
            this.lbl_DescTrue.Name = "lbl_DescTrue";
            this.lbl_DescTrue.Size = new System.Drawing.Size(35, 13);
            this.lbl_DescTrue.TabIndex = 2;
            this.lbl_DescTrue.Text = "Active";
            // 
            // tb_DescTrue
            // 
            this.tb_DescTrue.Location = new System.Drawing.Point(0, 55);
            this.tb_DescTrue.Multiline = true;
            this.tb_DescTrue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_DescTrue.Name = "tb_DescTrue";
            this.tb_DescTrue.Size = new System.Drawing.Size(240, 60);
            this.tb_DescTrue.TabIndex = 3;
            this.tb_DescTrue.TextChanged += new System.EventHandler(this.tb_DescTrue_TextChanged);
            // 
            // lbl_DescFalse
            // 
            this.lbl_DescFalse.AutoSize = true;
            this.lbl_DescFalse.Location = new System.Drawing.Point(0, 120);
            this.lbl_DescFalse.Name = "lbl_DescFalse";
            this.lbl_DescFalse.Size = new System.Drawing.Size(35, 13);
            this.lbl_DescFalse.TabIndex = 4;
            this.lbl_DescFalse.Text = "Inactive";
            // 
            // tb_DescFalse
            // 
            this.tb_DescFalse.Location = new System.Drawing.Point(0, 135);
            this.tb_DescFalse.Multiline = true;
            this.tb_DescFalse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_DescFalse.Name = "tb_DescFalse";
            this.tb_DescFalse.Size = new System.Drawing.Size(240, 60);
            this.tb_DescFalse.TabIndex = 5;
            this.tb_DescFalse.TextChanged += new System.EventHandler(this.tb_DescFalse_TextChanged);
            // 
            // CheckboxHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_ItemName);
            this.Controls.Add(this.tb_ItemName);
            this.Controls.Add(this.lbl_DescTrue);
            this.Controls.Add(this.tb_DescTrue);
            this.Controls.Add(this.lbl_DescFalse);
            this.Controls.Add(this.tb_DescFalse);
            this.Name = "CheckboxHelpControl";
            this.Size = new System.Drawing.Size(243, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
