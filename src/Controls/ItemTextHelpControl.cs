using System;
using System.Windows.Forms;
using Rensatix.Help;

namespace Rensatix.Controls
{
    /// <summary>
    /// Help page editor: an item name with its description.
    /// </summary>
    public class ItemTextHelpControl : UserControl
    {
        private System.Windows.Forms.Label lbl_ItemName;
        private System.Windows.Forms.TextBox tb_ItemName;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.TextBox tb_Description;
        private System.ComponentModel.IContainer components = null;
        private ItemTextPar _par;

        public ItemTextHelpControl()
        {
            InitializeComponent();
            Par = new ItemTextPar();
        }

        public ItemTextPar Par
        {
            get { return _par; }
            set
            {
                _par = value;
                tb_ItemName.Text = _par.ItemName;
                tb_Description.Text = _par.Description;
            }
        }

        private void tb_ItemName_TextChanged(object sender, EventArgs e)
        {
            _par.ItemName = tb_ItemName.Text;
        }

        private void tb_Description_TextChanged(object sender, EventArgs e)
        {
            _par.Description = tb_Description.Text;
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
            this.lbl_Description = new System.Windows.Forms.Label();
            this.tb_Description = new System.Windows.Forms.TextBox();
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
            // lbl_Description
            // 
            this.lbl_Description.AutoSize = true;
            this.lbl_Description.Location = new System.Drawing.Point(0, 40);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(35, 13);
            this.lbl_Description.TabIndex = 2;
            this.lbl_Description.Text = "Description";
            // 
            // tb_Description
            // 
            this.tb_Description.Location = new System.Drawing.Point(0, 55);
            this.tb_Description.Multiline = true;
            this.tb_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Description.Name = "tb_Description";
            this.tb_Description.Size = new System.Drawing.Size(240, 60);
            this.tb_Description.TabIndex = 3;
            this.tb_Description.TextChanged += new System.EventHandler(this.tb_Description_TextChanged);
            // 
            // ItemTextHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_ItemName);
            this.Controls.Add(this.tb_ItemName);
            this.Controls.Add(this.lbl_Description);
            this.Controls.Add(this.tb_Description);
            this.Name = "ItemTextHelpControl";
            this.Size = new System.Drawing.Size(243, 120);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
