/*
 * Edits a string Value in a multi-line text box with a label above it. Every text change writes
 * the whole text into Value, and every Value change writes Value's ToString text back into the box
 * with myUpdate set, so that write-back does not trigger another Value assignment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    /// <summary>
    /// Multi-line text value (status texts marked [ValueMemo]).
    /// </summary>
    public class MemoValueControl : ValueControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        bool myUpdate = false;

        public MemoValueControl()
        {
            InitializeComponent();
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            ValueChanged += new PropertyChangedEventHandler(MemoValueControl_ValueChanged);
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(400, 120);
            this.textBox1.TabIndex = 1;
            // 
            // MemoValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "MemoValueControl";
            this.Size = new System.Drawing.Size(410, 142);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void MemoValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            // A null Value shows as empty text; a non-string Value is shown through ToString and
            // becomes a string after the next edit.
            textBox1.Text = Value == null ? "" : Value.ToString();
            myUpdate = false;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            // Nothing is validated: each keystroke, including one that clears the box to an empty
            // string, replaces Value.
            Value = textBox1.Text;
        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            textBox1.ReadOnly = r;
        }

        protected override void ShowDefault(bool def)
        {
            if (!def)
                label1.Font = new Font(label1.Font, FontStyle.Bold);
            else
                label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
