/*
 * Edits a MAC address as text under a label and keeps the inherited Value in step with it. Typing
 * writes a parsed MacAddr into Value only when MacAddr.IsValidString accepts the text, so partial
 * input leaves the last valid Value in place. When Value changes, its ToString text goes into the
 * box while myUpdate is set, so the text handler does not parse it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Controls
{
    /// <summary>
    /// MAC address value; the value changes only while the text is a valid address.
    /// </summary>
    public class MacAddrValueControl : ValueControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        bool myUpdate = false;

        public MacAddrValueControl()
        {
            InitializeComponent();
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            ValueChanged += new PropertyChangedEventHandler(MacAddrValueControl_ValueChanged);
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
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(148, 20);
            this.textBox1.TabIndex = 1;
            // 
            // MacAddrValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "MacAddrValueControl";
            this.Size = new System.Drawing.Size(185, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void MacAddrValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            // A null Value shows as an empty box.
            textBox1.Text = Value == null ? "" : Value.ToString();
            myUpdate = false;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            // Invalid or half-typed text is ignored without notice, so the box can show text that
            // differs from Value.
            if (!MacAddr.IsValidString(textBox1.Text)) return;
            Value = MacAddr.Parse(textBox1.Text);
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
