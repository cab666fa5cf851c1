using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    public class TopicViewHelpControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public TopicViewHelpControl()
        {
            InitializeComponent();
        }
        public void ProcHelpReq(Help.HelpReq h)
        {
            flowLayoutPanel1.Controls.Clear();
            if (h == null)
            {
                return;
            }

            Help.PageHelp ph = Resources.HelpPages.LoadPage(h.Key);
            if (ph == null)
            {
                ph = new Help.PageHelp();
                ph.Key = h.Key;
            }

            int w = Math.Max(40, Width - 40);
            
            foreach(Help.ParBase pb in ph.Lines)
            {
                if(pb is Rensatix.Help.TextPar)
                {
                    Label l = new Label(); 
                    l.Text = (pb as Rensatix.Help.TextPar).Text;
                    l.AutoSize = true;
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                    l = new Label();
                    l.Text = " ";
                    l.AutoSize = true;
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                }
                else if (pb is Rensatix.Help.ItemTextPar)
                {
                    Label l = new Label();
                    l.Text = (pb as Rensatix.Help.ItemTextPar).ItemName;
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Bold);
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                    l = new Label();
                    l.Text = (pb as Rensatix.Help.ItemTextPar).Description;
                    l.AutoSize = true;
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                    l = new Label();
                    l.Text = " ";
                    l.AutoSize = true;
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                }
                else if (pb is Rensatix.Help.CheckboxPar)
                {
                    Label l = new Label();
                    l.Text = (pb as Rensatix.Help.CheckboxPar).ItemName;
                    l.AutoSize = true;
                    l.Font = new System.Drawing.Font(l.Font, System.Drawing.FontStyle.Bold);
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                    CheckboxText ctxt = new CheckboxText();
                    ctxt.Checked = true;
                    ctxt.DescSizeMax = new Size(w, 0);
                    ctxt.Description = (pb as Rensatix.Help.CheckboxPar).DescTrue;
                    flowLayoutPanel1.Controls.Add(ctxt);
                    ctxt = new CheckboxText();
                    ctxt.Checked = false;
                    ctxt.DescSizeMax = new Size(w, 0);
                    ctxt.Description = (pb as Rensatix.Help.CheckboxPar).DescFalse;
                    flowLayoutPanel1.Controls.Add(ctxt);
                    l = new Label();
                    l.Text = " ";
                    l.AutoSize = true;
                    l.MaximumSize = new System.Drawing.Size(w, 0);
                    flowLayoutPanel1.Controls.Add(l);
                }
                else if (pb is Rensatix.Help.ImagePar)
                {
                    if ((pb as Rensatix.Help.ImagePar).ShowInRensatix)
                    {
                        PictureBox p = new PictureBox();
                        p.SizeMode = PictureBoxSizeMode.StretchImage;
                        p.Image = (pb as Rensatix.Help.ImagePar).Image;
                        p.Width = Math.Min(w, p.Image.Width);
                        p.Height = p.Width * p.Image.Height / p.Image.Width;
                        if (p.Height > 100)
                        {
                            p.Height = 100;
                            p.Width = p.Height * p.Image.Width / p.Image.Height;
                        }
                        flowLayoutPanel1.Controls.Add(p);
                    }
                }
            }
        }

        private void TopicViewHelpControl_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(0, 0);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // TopicViewHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "TopicViewHelpControl";
            this.Size = new System.Drawing.Size(217, 122);
            this.Load += new System.EventHandler(this.TopicViewHelpControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
