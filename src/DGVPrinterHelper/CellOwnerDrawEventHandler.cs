using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DGVPrinterHelper;
namespace DGVPrinterHelper
{
        // handler for the CellDrawingEventHandler
    public delegate void CellOwnerDrawEventHandler( Object sender, DGVCellDrawingEventArgs e );
}
