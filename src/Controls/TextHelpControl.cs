using System;
using System.Windows.Forms;
using Rensatix.Help;

namespace Rensatix.Controls
{
    /// <summary>
    /// Help page editor: a text paragraph.
    /// </summary>
    public class TextHelpControl : UserControl
    {
        private System.Windows.Forms.Label lbl_Text;
        private System.Windows.Forms.TextBox tb_Text;
        private System.ComponentModel.IContainer components = null;
        private TextPar _par;

        public TextHelpControl()
        {
            InitializeComponent();
            Par = new TextPar();
        }

        public TextPar Par
        {
            get { return _par; }
            set
            {
                _par = value;
                tb_Text.Text = _par.Text;
            }
        }

        private void tb_Text_TextChanged(object sender, EventArgs e)
        {
            _par.Text = tb_Text.Text;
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
            this.lbl_Text = new System.Windows.Forms.Label();
            this.tb_Text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_Text
            // 
            this.lbl_Text.AutoSize = true;
            this.lbl_Text.Location = new System.Drawing.Point(0, 0);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(35, 13);
            this.lbl_Text.TabIndex = 0;
            this.lbl_Text.Text = "Text";
            // 
            // tb_Text
            // 
            this.tb_Text.Location = new System.Drawing.Point(0, 15);
            this.tb_Text.Multiline = true;
            this.tb_Text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Text.Name = "tb_Text";
            this.tb_Text.Size = new System.Drawing.Size(240, 60);
            this.tb_Text.TabIndex = 1;
            this.tb_Text.TextChanged += new System.EventHandler(this.tb_Text_TextChanged);
            // 
            // TextHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.tb_Text);
            this.Name = "TextHelpControl";
            this.Size = new System.Drawing.Size(243, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
