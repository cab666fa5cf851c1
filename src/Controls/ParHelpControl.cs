using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    /// <summary>
    /// Frame of one paragraph editor in the help page editor: the editor (Par) and the Up, Down and Delete buttons.
    /// </summary>
    public class ParHelpControl : UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_Delete;
        private System.ComponentModel.IContainer components = null;
        private Control _par;

        public event RefreshEventHandler DoUp;
        public event RefreshEventHandler DoDown;
        public event RefreshEventHandler DoDelete;

        public ParHelpControl()
        {
            InitializeComponent();
        }

        public Control Par
        {
            get { return _par; }
            set
            {
                panel1.Controls.Clear();
                _par = value;
                if (_par != null)
                {
                    _par.Location = new System.Drawing.Point(0, 0);
                    panel1.Controls.Add(_par);
                }
            }
        }

        private void Raise(RefreshEventHandler h)
        {
            if (h != null) h(new RefreshEventArgs(this));
        }

        private void btn_Up_Click(object sender, EventArgs e) { Raise(DoUp); }
        private void btn_Down_Click(object sender, EventArgs e) { Raise(DoDown); }
        private void btn_Delete_Click(object sender, EventArgs e) { Raise(DoDelete); }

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Location = new System.Drawing.Point(30, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 75);
            this.panel1.TabIndex = 3;
            // 
            // btn_Up
            // 
            this.btn_Up.Location = new System.Drawing.Point(0, 0);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(25, 23);
            this.btn_Up.TabIndex = 0;
            this.btn_Up.Text = "^";
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.Location = new System.Drawing.Point(0, 26);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(25, 23);
            this.btn_Down.TabIndex = 1;
            this.btn_Down.Text = "v";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(0, 52);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(25, 23);
            this.btn_Delete.TabIndex = 2;
            this.btn_Delete.Text = "X";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // ParHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Up);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.btn_Delete);
            this.Name = "ParHelpControl";
            this.Size = new System.Drawing.Size(272, 77);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
