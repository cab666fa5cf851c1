/*
 * A custom control paints an image inset by 3 pixels and sizes itself to fit that image. It shows
 * a red background while it has focus. Clicking it takes focus, and the Enter and Leave events
 * then switch Selected on and off, which sets the colour. Subclasses supply the image by
 * overriding PanelImage, which the constructor reads once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rensatix.Panels
{
    public class OnPanelControl : System.Windows.Forms.Control
    {
        protected Image _backImage;
        public OnPanelControl()
        {
            InitializeComponent();


            // Without this style, the Color.Transparent that the Selected setter assigns would not
            // be accepted as a background colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.MouseDown += new MouseEventHandler(OnPanelControl_MouseDown);
            this.Enter += new EventHandler(OnPanelControl_Enter);
            this.Leave += new EventHandler(OnPanelControl_Leave);
            BackImage = PanelImage;
        }

        protected virtual Image PanelImage
        {
            get { return new Bitmap(10, 10); }
        }


        void OnPanelControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Taking focus here raises Enter, so a click is what marks the control as selected.
            this.Focus();
        }

        void OnPanelControl_Leave(object sender, EventArgs e)
        {
            this.Selected = false;
        }

        void OnPanelControl_Enter(object sender, EventArgs e)
        {
            this.Selected = true;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The 3-pixel offset matches half of the 6 pixels that the BackImage setter adds to
            // the size.
            pe.Graphics.DrawImage(BackImage, new Rectangle(3, 3, BackImage.Width, BackImage.Height));
        }

        protected Image BackImage
        {
            set
            {
                _backImage = value;
                // The control is 6 pixels larger than the image, leaving a 3-pixel border on each
                // side; the default 10x10 bitmap gives a 16x16 control.
                this.Size = _backImage.Size + new Size(6, 6);
            }
            get { return _backImage; }
        }

        public bool _selected = false;
        public bool Selected
        {
            set
            {

                _selected = value;
                if (Selected)
                {
                    this.BackColor = Color.Red;
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }

            }
            get { return _selected; }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }
}
