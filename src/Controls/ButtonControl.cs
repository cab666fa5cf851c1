/*
 * Wraps a single auto-sized button in a user control and re-raises its clicks through the MyClick
 * event, so a host subscribes once to the wrapper rather than to the inner button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Selrovo;
using System.Xml.XPath;
using System.Linq.Expressions;

namespace Rensatix.Controls
{
    public class ButtonControl : UserControl
    {
        private System.Windows.Forms.Button button1;

        private System.ComponentModel.IContainer components = null;

        public ButtonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the button caption. Because both the button and this control are auto-sized, a
        /// longer text widens the whole control as well.
        /// </summary>
        public void SetDescription(string d)
        {
            button1.Text = d;
        }

        public Attributes.ValueButtonEnum ButtonEnum;

        public Rensatix.Devices.BaseConfig MyConfig=null;

        private void ButtonControl_Load(object sender, EventArgs e)
        {

        }


        public event EventHandler MyClick;

        /// <summary>
        /// Forwards the click with this control as sender, so handlers see the wrapper and not the
        /// inner button. With no subscribers the click is dropped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MyClick != null)
            {
                MyClick(this, e);
            }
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
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.button1);
            this.Name = "ButtonControl";
            this.Size = new System.Drawing.Size(86, 29);
            this.Load += new System.EventHandler(this.ButtonControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
    }
}
