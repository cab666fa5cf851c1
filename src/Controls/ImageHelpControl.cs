using System;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Help;

namespace Rensatix.Controls
{
    /// <summary>
    /// Help page editor: a picture loaded from a file, and whether Rensatix shows it.
    /// </summary>
    public class ImageHelpControl : UserControl
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_Load;
        private System.Windows.Forms.CheckBox cb_ShowInRensatix;
        private System.ComponentModel.IContainer components = null;
        private ImagePar _par;

        public ImageHelpControl()
        {
            InitializeComponent();
            Par = new ImagePar();
        }

        /// <summary>
        /// Value must not be null. Its image and flag are shown at once.
        /// </summary>
        public ImagePar Par
        {
            get { return _par; }
            set
            {
                _par = value;
                pictureBox1.Image = _par.Image;
                cb_ShowInRensatix.Checked = _par.ShowInRensatix;
            }
        }

        private void btn_Load_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*";
            if (ofd.ShowDialog() != DialogResult.OK) return;
            Image img;
            try
            {
                // Image.FromFile keeps the file open for as long as the image exists.
                img = Image.FromFile(ofd.FileName);
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("The selected file is not a valid image.");
                return;
            }
            _par.Image = img;
            pictureBox1.Image = _par.Image;
        }

        private void cb_ShowInRensatix_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when the Par setter changes Checked, which writes the same value back.
            _par.ShowInRensatix = cb_ShowInRensatix.Checked;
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Load = new System.Windows.Forms.Button();
            this.cb_ShowInRensatix = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btn_Load
            // 
            this.btn_Load.Location = new System.Drawing.Point(166, 0);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(75, 23);
            this.btn_Load.TabIndex = 1;
            this.btn_Load.Text = "Load";
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // cb_ShowInRensatix
            // 
            this.cb_ShowInRensatix.AutoSize = true;
            this.cb_ShowInRensatix.Location = new System.Drawing.Point(166, 29);
            this.cb_ShowInRensatix.Name = "cb_ShowInRensatix";
            this.cb_ShowInRensatix.Size = new System.Drawing.Size(56, 17);
            this.cb_ShowInRensatix.TabIndex = 2;
            this.cb_ShowInRensatix.Text = "Rensatix";
            this.cb_ShowInRensatix.UseVisualStyleBackColor = true;
            this.cb_ShowInRensatix.CheckedChanged += new System.EventHandler(this.cb_ShowInRensatix_CheckedChanged);
            // 
            // ImageHelpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.cb_ShowInRensatix);
            this.Name = "ImageHelpControl";
            this.Size = new System.Drawing.Size(243, 103);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
