// Stand-in for the DGVPrinter library: only the members Rensatix calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    // Prints the visible columns and rows of a DataGridView: title, subtitle, column headers,
    // rows over as many pages as needed, footer and page numbers.
    public class DGVPrinter
    {
        // An image placed on every page, relative to the top-left margin corner.
        public class ImbeddedImage
        {
            public Image theImage { get; set; }
            public int ImageX { get; set; }
            public int ImageY { get; set; }

            /// <summary>
            /// This stub ignores pagewidth and pageheight and always offsets the image from the
            /// margin corner. In the DGVPrinter library, the position also follows the image's
            /// ImageLocation and ImageAlignment settings and uses the page size.
            /// </summary>
            public Point upperleft(int pagewidth, int pageheight, Margins margins)
            {
                return new Point(margins.Left + ImageX, margins.Top + ImageY);
            }
        }

        private DataGridView dgv;
        private List<DataGridViewColumn> columns;
        private List<DataGridViewRow> rows;
        private float[] colWidths;
        private int nextRow;
        private int pageNumber;

        public DGVPrinter()
        {
            Title = "";
            SubTitle = "";
            Footer = "";
            SubTitleFormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            HeaderCellAlignment = StringAlignment.Near;
            PageNumbers = true;
        }

        public string Title { get; set; }
        public string SubTitle { get; set; }
        public StringFormatFlags SubTitleFormatFlags { get; set; }
        public bool PageNumbers { get; set; }
        public bool PageNumberInHeader { get; set; }
        // Stretch or shrink the columns so the table fills the printable width.
        public bool PorportionalColumns { get; set; }
        public StringAlignment HeaderCellAlignment { get; set; }
        public string Footer { get; set; }
        public float FooterSpacing { get; set; }

        public void PrintDataGridView(DataGridView dgv)
        {
            this.dgv = dgv;
            using (PrintDocument doc = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                doc.DocumentName = Title;
                doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                dialog.Document = doc;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                doc.Print();
            }
        }

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Visible)
                    columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Visible && !r.IsNewRow)
                    rows.Add(r);

            nextRow = 0;
            pageNumber = 0;
            colWidths = null;
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            RectangleF area = e.MarginBounds;
            pageNumber++;

            if (colWidths == null)
            {
                colWidths = new float[columns.Count];
                float total = 0;
                for (int i = 0; i < columns.Count; i++)
                {
                    colWidths[i] = columns[i].Width;
                    total += colWidths[i];
                }
                if (PorportionalColumns && total > 0)
                {
                    for (int i = 0; i < colWidths.Length; i++)
                        colWidths[i] = colWidths[i] * area.Width / total;
                }
            }

            Font cellFont = dgv.DefaultCellStyle.Font ?? dgv.Font;
            Font headerFont = dgv.ColumnHeadersDefaultCellStyle.Font ?? cellFont;
            float y = area.Top;

            using (Font titleFont = new Font(cellFont.FontFamily, 18, FontStyle.Bold))
            using (Font subTitleFont = new Font(cellFont.FontFamily, 12, FontStyle.Bold))
            using (Font pageFont = new Font(cellFont.FontFamily, 8))
            {
                string pageText = string.Format("Page {0}", pageNumber);
                if (PageNumbers && PageNumberInHeader)
                {
                    DrawText(g, pageText, pageFont, new RectangleF(area.Left, y, area.Width, pageFont.GetHeight(g)), StringAlignment.Far, StringFormatFlags.NoWrap);
                    y += pageFont.GetHeight(g);
                }

                y += DrawText(g, Title, titleFont, new RectangleF(area.Left, y, area.Width, area.Height), StringAlignment.Center, StringFormatFlags.LineLimit | StringFormatFlags.NoClip);
                y += DrawText(g, SubTitle, subTitleFont, new RectangleF(area.Left, y, area.Width, area.Height), StringAlignment.Center, SubTitleFormatFlags);
                y += 4;

                float footerHeight = FooterSpacing;
                if (!string.IsNullOrEmpty(Footer))
                    footerHeight += pageFont.GetHeight(g);
                if (PageNumbers && !PageNumberInHeader)
                    footerHeight += pageFont.GetHeight(g);
                float bottom = area.Bottom - footerHeight;

                float headerHeight = RowHeight(g, headerFont, null);
                DrawRow(g, headerFont, area.Left, y, headerHeight, null, HeaderCellAlignment, true);
                y += headerHeight;

                int firstRow = nextRow;
                while (nextRow < rows.Count)
                {
                    float h = RowHeight(g, cellFont, rows[nextRow]);
                    if (y + h > bottom && nextRow > firstRow)
                        break;
                    // Here every cell is drawn in black, in the grid's default font, left aligned.
                    // The DGVPrinter library takes the font, colours and alignment from each
                    // cell's own style.
                    DrawRow(g, cellFont, area.Left, y, h, rows[nextRow], StringAlignment.Near, false);
                    y += h;
                    nextRow++;
                }

                float fy = bottom + FooterSpacing;
                if (!string.IsNullOrEmpty(Footer))
                {
                    DrawText(g, Footer, pageFont, new RectangleF(area.Left, fy, area.Width, pageFont.GetHeight(g)), StringAlignment.Center, StringFormatFlags.NoWrap);
                    fy += pageFont.GetHeight(g);
                }
                if (PageNumbers && !PageNumberInHeader)
                    DrawText(g, pageText, pageFont, new RectangleF(area.Left, fy, area.Width, pageFont.GetHeight(g)), StringAlignment.Far, StringFormatFlags.NoWrap);
            }

            e.HasMorePages = nextRow < rows.Count;
        }

        private float DrawText(Graphics g, string text, Font font, RectangleF rect, StringAlignment alignment, StringFormatFlags flags)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            StringFormat format = new StringFormat(flags);
            format.Alignment = alignment;
            SizeF size = g.MeasureString(text, font, (int)rect.Width, format);
            FillText(g, text, font, rect, format);
            return size.Height;
        }

        // Text is filled as a path: Mono's print graphics place DrawString text in points while all else is in
        // hundredths of an inch, which puts it off its cell; a path goes through the same units as the lines.
        private void FillText(Graphics g, string text, Font font, RectangleF rect, StringFormat format)
        {
            FontFamily family = font.FontFamily;
            float emSize = font.GetHeight(g) * family.GetEmHeight(font.Style) / family.GetLineSpacing(font.Style);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(text, family, (int)font.Style, emSize, rect, format);
                g.FillPath(Brushes.Black, path);
            }
        }

        private string CellText(DataGridViewRow row, int col)
        {
            if (row == null)
                return columns[col].HeaderText;
            object v = row.Cells[columns[col].Index].FormattedValue;
            return v == null ? "" : v.ToString();
        }

        private float RowHeight(Graphics g, Font font, DataGridViewRow row)
        {
            float h = font.GetHeight(g);
            for (int i = 0; i < columns.Count; i++)
            {
                SizeF size = g.MeasureString(CellText(row, i), font, (int)Math.Max(colWidths[i] - 4, 1));
                h = Math.Max(h, size.Height);
            }
            return h + 4;
        }

        private void DrawRow(Graphics g, Font font, float left, float y, float height, DataGridViewRow row, StringAlignment alignment, bool header)
        {
            StringFormat format = new StringFormat();
            format.Alignment = alignment;
            format.LineAlignment = StringAlignment.Center;
            for (int i = 0; i < columns.Count; i++)
            {
                RectangleF cell = new RectangleF(left, y, colWidths[i], height);
                left += colWidths[i];
                if (header)
                    g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                FillText(g, CellText(row, i), font, RectangleF.Inflate(cell, -2, -2), format);
            }
        }
    }
}
