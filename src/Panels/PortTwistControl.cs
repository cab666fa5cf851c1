/*
 * Port control that paints the PortTwist picture whatever the port's type. After the base frame
 * and name, it writes a blue PoE label at the top-left when the port is a PortTwistElement with
 * Poe set.
 */
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Panels
{
    /// <summary>
    /// Twisted-pair port; marks PoE ports.
    /// </summary>
    public class PortTwistControl : PortControl
    {
        public PortTwistControl() : base()
        {
        }

        protected override Image PanelImage
        {
            get { return ItemImages.PortTwist; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            PortTwistElement pt = Port as PortTwistElement;
            if (pt != null && pt.Poe)
            {
                pe.Graphics.DrawString("PoE", Font, Brushes.Blue, 2, 2);
            }
        }
    }
}
