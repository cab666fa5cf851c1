/*
 * Extension that draws every DGVPrinter.ImbeddedImage found in a sequence onto a Graphics surface
 * at its unscaled size. Each image goes at the position upperleft computes from the page width,
 * page height and margins.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public static class Extensions
    {
        public static void DrawImbeddedImage<T>(this IEnumerable<T> list, Graphics g, int pagewidth, int pageheight, Margins margins)
        {
            // The check uses exact type equality, so subclasses and all other items are skipped,
            // and a null item throws on GetType.
            foreach (T item in list)
                if (item.GetType() == typeof(DGVPrinter.ImbeddedImage))
                {
                    DGVPrinter.ImbeddedImage imageinfo = (DGVPrinter.ImbeddedImage)System.Convert.ChangeType(item, typeof(DGVPrinter.ImbeddedImage));
                        g.DrawImageUnscaled(imageinfo.theImage, imageinfo.upperleft(pagewidth, pageheight, margins));                    
                }
        }
    }
}
