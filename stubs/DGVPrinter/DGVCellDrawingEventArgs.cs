// Stand-in for the DGVPrinter library: only the members Rensatix calls, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    // Data for drawing one cell of the printout by the owner.
    public class DGVCellDrawingEventArgs : EventArgs
    {
        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            Graphics = g;
            DrawingBounds = bounds;
            CellStyle = style;
            RowIndex = row;
            ColumnIndex = column;
        }

        public Graphics Graphics { get; private set; }
        public RectangleF DrawingBounds { get; private set; }
        public DataGridViewCellStyle CellStyle { get; private set; }
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public bool Handled { get; set; }
    }
}
