/*
 * A print document that draws a header, a body and a footer on each page. Subclasses override
 * printBody and set TotalPages. The page counter is reset in OnBeginPrint and increased after each
 * page, and printing continues while it is below TotalPages. The header draws three strings in one
 * band with left, centre and right alignment. The footer draws a filled bar holding the assembly
 * version, the page "x/y" and a timestamp.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Rensatix.Settings;

namespace Rensatix.Print
{
    public class TemplatePrintDoc : PrintDocument
    {
        /// <summary>
        /// Zero-based. CurrentPage gives the one-based number used for display.
        /// </summary>
        int page = 0;
        /// <summary>
        /// With the default of 1, exactly one page is printed unless a subclass raises it.
        /// </summary>
        protected int TotalPages = 1;

        public string FontName = "arial";

        String strHeadLeft = "strHeadLeft";
        public String strHeadCenter = "strHeadCenter";
        String strHeadRight = "strHeadRight";

        String strFootLeft = "strFootLeft";
        String strFootCenter = "strFootCenter";
        String strFootRight = "strFootRight";

        public TemplatePrintDoc()
        {
            CreateHeadFoot();
        }

        /// <summary>
        /// Puts the project name in the left header and blanks the centre and right headers. A null
        /// proj throws at proj.Name.
        /// </summary>
        public TemplatePrintDoc(Project proj)
        {
            CreateHeadFoot();

            strHeadLeft = proj.Name;
            strHeadCenter = "";
            strHeadRight = "";
        }

        /// <summary>
        /// The footer timestamp is taken when the document is built, not when each page prints.
        /// </summary>
        private void CreateHeadFoot()
        {
            DateTime d = DateTime.Now;

            strHeadLeft = "Project name";
            strHeadCenter = "Workspace";
            strHeadRight = "Author name";

            strFootLeft = Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version;
            strFootRight = d.ToShortDateString() + " " + d.ToLongTimeString();
        }

        protected int CurrentPage
        {
            get { return page + 1; }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Resets the counter so that printing the same document again starts at page 1.
            page = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Example: the second of 3 pages gives "2/3".
            strFootCenter = CurrentPage.ToString() + "/" + TotalPages.ToString();

            printHead(e);
            printBody(e);
            printFoot(e);

            // Example with TotalPages 3: after the third page the counter is 3, so HasMorePages
            // becomes false.
            page++;
            if (page < TotalPages)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        public virtual void printBody(PrintPageEventArgs e)
        {
        }

        public virtual void printHead(PrintPageEventArgs e)
        {
            StringFormat f1 = new StringFormat()
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center
            };

            StringFormat f2 = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            StringFormat f3 = new StringFormat()
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };

            // A band 20 units high at the top margin, inset by 10 on each side. All three header
            // strings share it and differ only in alignment.
            RectangleF r1 = new RectangleF(e.MarginBounds.Left+10,
                                           e.MarginBounds.Top,
                                           e.MarginBounds.Width-20,
                                           20);


            Font hf = new Font(FontName, 14, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.FromArgb(255, 192, 0));

            e.Graphics.DrawString(strHeadLeft, hf, sb, r1, f1);
            e.Graphics.DrawString(strHeadCenter, hf, sb, r1, f2);
            e.Graphics.DrawString(strHeadRight, hf, sb, r1, f3);
        }
        

        public virtual void printFoot(PrintPageEventArgs e)
        {
            StringFormat f1 = new StringFormat()
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center
            };

            StringFormat f2 = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            StringFormat f3 = new StringFormat()
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };

            // r1 is the full-width filled bar, starting at the bottom margin and 30 units high.
            // r11 is the same band inset by 10 on each side for the text.
            RectangleF r1 = new RectangleF(e.MarginBounds.Left,
                                           e.MarginBounds.Bottom,
                                           e.MarginBounds.Width,
                                           30);

            RectangleF r11 = new RectangleF(e.MarginBounds.Left+10,
                                           e.MarginBounds.Bottom,
                                           e.MarginBounds.Width-20,
                                         30);

            Font hf = new Font(FontName, 12, FontStyle.Bold);

            SolidBrush sb = new SolidBrush(Color.FromArgb(255, 192, 0));

            e.Graphics.FillRectangle(sb, r1.Left, r1.Top, r1.Width, r1.Height);
            e.Graphics.DrawString(strFootLeft, hf, Brushes.Black, r11, f1);
            e.Graphics.DrawString(strFootCenter, hf, Brushes.Black, r11, f2);
            e.Graphics.DrawString(strFootRight, hf, Brushes.Black, r11, f3);
        }
    }
}
