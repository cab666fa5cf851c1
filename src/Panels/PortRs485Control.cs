/*
 * Panel control for an RS485 port that chooses its picture from the port model. Painting defers to
 * the base control, and disposal also releases a designer component container.
 */
using Rensatix.Resources;
using System.Windows.Forms;
using System.Drawing;

namespace Rensatix.Panels
{
    public class PortRs485Control : PortControl
    {
        private System.ComponentModel.IContainer components = null;

        public PortRs485Control()
        {
            InitializeComponent();
        }

        protected override Image PanelImage
        {
            get
            {
                // Backbone gets its own image; Device and every other model fall back to the plain
                // RS485 image.
                switch (Model)
                {
                    case PortModel.Backbone:
                        return PanelImages.PortRs485Bb;
                    case PortModel.Device:
                        return PanelImages.PortRs485;
                }
                return PanelImages.PortRs485;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on explicit disposal, not from a finalizer, and always
            // before the base cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
