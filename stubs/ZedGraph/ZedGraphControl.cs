// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System.Windows.Forms;

namespace ZedGraph
{
    // Shows one GraphPane, drawn with GDI+. Panning, zooming and the context menu are not offered.
    public class ZedGraphControl : UserControl
    {
        private GraphPane _pane = new GraphPane();

        public ZedGraphControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public GraphPane GraphPane
        {
            get { return _pane; }
            set { _pane = value; Invalidate(); }
        }

        public bool IsEnableHPan { get; set; }
        public bool IsEnableHZoom { get; set; }
        public bool IsEnableVPan { get; set; }
        public bool IsEnableVZoom { get; set; }
        public bool IsEnableWheelZoom { get; set; }
        public bool IsShowContextMenu { get; set; }
        public double ScrollGrace { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMaxY2 { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMinY2 { get; set; }

        public void AxisChange()
        {
            _pane.AxisChange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _pane.Draw(e.Graphics, ClientRectangle);
        }
    }
}
