/*
 * Each port control paints itself from its PortElement. CreateFromElement picks the subclass by
 * the element's type, and the Port setter moves the PropertyChanged subscription, with every
 * change only invalidating. OnPaint draws the picture, then the status frame and the name. Model
 * sets only the height: 22 for DeviceSmall and Dev16, 30 otherwise, always with width 40.
 * Subclasses change the picture through PanelImage and can paint on top after calling the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Panels
{
    /// <summary>
    /// One port on a front panel: the port picture, its name and a status frame
    /// (green = link, red = no link, grey = unknown).
    /// </summary>
    public class PortControl : UserControl
    {
        private PortElement _port;
        /// <summary>
        /// The default model gives the 40×30 size the constructor sets through UpdateSize.
        /// </summary>
        private PortModel _model = PortModel.Device;

        public PortControl()
        {
            DoubleBuffered = true;
            UpdateSize();
        }

        public static PortControl CreateFromElement(PortElement pe)
        {
            PortControl pc;
            // Ports whose type matches none of these tests use the base control, whose PanelImage
            // tells SFP ports from the rest.
            if (pe is PortRs485Element)
                pc = new PortRs485Control();
            else if (pe is Port100TxElement)
                pc = new Port100TxControl();
            else if (pe is PortTwistElement)
                pc = new PortTwistControl();
            else
                pc = new PortControl();

            pc.Port = pe;
            return pc;
        }

        public PortElement Port
        {
            get { return _port; }
            set
            {
                if (_port != null)
                    _port.PropertyChanged -= new PropertyChangedEventHandler(Port_PropertyChanged);
                _port = value;
                if (_port != null)
                    _port.PropertyChanged += new PropertyChangedEventHandler(Port_PropertyChanged);
                // Invalidate on every port change, including null, so the frame and name are
                // redrawn or dropped.
                Invalidate();
            }
        }

        public PortModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                UpdateSize();
                Invalidate();
            }
        }

        protected virtual Image PanelImage
        {
            get
            {
                // Any port that is not a PortSfpElement, including no port, shows the fiber
                // picture.
                if (Port is PortSfpElement) return ItemImages.PortSfp;
                return ItemImages.PortFiber;
            }
        }

        private void UpdateSize()
        {
            switch (Model)
            {
                case PortModel.DeviceSmall:
                case PortModel.Dev16:
                    Size = new Size(40, 22);
                    break;
                default:
                    Size = new Size(40, 30);
                    break;
            }
        }

        void Port_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            Rectangle r = ClientRectangle;

            Image img = PanelImage;
            // The picture is stretched over the whole client area, then the frame and name are
            // drawn over it.
            if (img != null) g.DrawImage(img, r);

            // Without a port, only the picture is painted: no frame and no name.
            if (Port == null) return;

            // Active gives green, Inactive and Timeout give red, any other status stays grey; a
            // disabled control draws dark grey whatever the status.
            Color c = Color.Gray;
            if (Port.Status == PortStatus.Active) c = Color.LimeGreen;
            else if (Port.Status == PortStatus.Inactive || Port.Status == PortStatus.Timeout) c = Color.Red;
            using (Pen p = new Pen(Enabled ? c : Color.DarkGray, 2))
            {
                // A 2-pixel pen centred on a rectangle inset by 1 stays inside the control: for
                // 40×30 it draws from 1,1 with size 38×28.
                g.DrawRectangle(p, 1, 1, r.Width - 2, r.Height - 2);
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // The name is centred horizontally and placed at the bottom of the client rectangle.
            sf.LineAlignment = StringAlignment.Far;
            g.DrawString(Port.Name, Font, Brushes.Black, r, sf);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _port != null)
                _port.PropertyChanged -= new PropertyChangedEventHandler(Port_PropertyChanged);
            base.Dispose(disposing);
        }
    }
}
