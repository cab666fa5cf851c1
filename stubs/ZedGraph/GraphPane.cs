// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    /// <summary>
    /// Imitates ZedGraph's GraphPane with a plain GDI+ renderer: AxisChange sets the automatic
    /// scale limits from the curve points, and Draw lays out the title, axis labels and chart area,
    /// then fills the chart and draws curves, grid, ticks and titles.
    /// </summary>
    public class Border
    {
        public Border()
        {
            IsVisible = true;
            Color = Color.Black;
        }

        public bool IsVisible { get; set; }
        public Color Color { get; set; }
    }

    public class Chart
    {
        public Chart()
        {
            Fill = new Fill(Color.White);
        }

        public Fill Fill { get; set; }
    }

    public class GraphPane
    {
        /// <summary>
        /// Each axis gets five equal intervals between Min and Max, where ZedGraph chooses a
        /// rounded step for its major ticks.
        /// </summary>
        private const int TickCount = 5;

        private readonly List<LineItem> _curves = new List<LineItem>();

        public GraphPane()
        {
            Title = new AxisLabel("", 12F);
            XAxis = new Axis("X Axis");
            YAxis = new Axis("Y Axis");
            Border = new Border();
            Fill = new Fill(Color.White);
            Chart = new Chart();
        }

        public AxisLabel Title { get; private set; }
        public Axis XAxis { get; private set; }
        public Axis YAxis { get; private set; }
        public Border Border { get; private set; }
        public Fill Fill { get; set; }
        public Chart Chart { get; private set; }

        public List<LineItem> CurveList
        {
            get { return _curves; }
        }

        public LineItem AddCurve(string label, IPointList points, Color color, SymbolType symbolType)
        {
            LineItem curve = new LineItem(label, points, color, symbolType);
            _curves.Add(curve);
            return curve;
        }

        // Recomputes the automatic axis ranges from the data of the curves.
        public void AxisChange()
        {
            // Automatic limits are the bare data extremes, with no rounding or margin, unlike
            // ZedGraph, which widens them to rounded values.
            double xMin = double.MaxValue, xMax = double.MinValue;
            double yMin = double.MaxValue, yMax = double.MinValue;
            foreach (LineItem curve in _curves)
            {
                for (int i = 0; i < curve.Points.Count; i++)
                {
                    PointPair p = curve.Points[i];
                    xMin = Math.Min(xMin, p.X);
                    xMax = Math.Max(xMax, p.X);
                    yMin = Math.Min(yMin, p.Y);
                    yMax = Math.Max(yMax, p.Y);
                }
            }
            if (xMin > xMax)
            {
                xMin = 0;
                xMax = 1;
                yMin = 0;
                yMax = 1;
            }
            if (xMin == xMax)
            {
                double grace = XAxis.Type == AxisType.Date ? 1.0 / 1440.0 : 1.0;
                xMin -= grace;
                xMax += grace;
            }
            if (yMin == yMax)
            {
                yMin -= 1;
                yMax += 1;
            }
            XAxis.Scale.SetRange(xMin, xMax);
            YAxis.Scale.SetRange(yMin, yMax);
        }

        /// <summary>
        /// ZedGraph's Draw takes only the Graphics and uses the pane's own rectangle; it also shows
        /// a legend, which is never drawn here.
        /// </summary>
        public void Draw(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush b = new SolidBrush(Fill.Color))
                g.FillRectangle(b, rect);
            if (Border.IsVisible)
            {
                using (Pen p = new Pen(Border.Color))
                    g.DrawRectangle(p, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }

            // Font sizes are used as set, whereas ZedGraph by default scales them with the size of
            // the pane.
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, Title.FontSpec.Size, FontStyle.Bold))
            using (Font axisTitleFont = new Font(FontFamily.GenericSansSerif, XAxis.Title.FontSpec.Size, FontStyle.Bold))
            using (Font xFont = new Font(FontFamily.GenericSansSerif, XAxis.Scale.FontSpec.Size))
            using (Font yFont = new Font(FontFamily.GenericSansSerif, YAxis.Scale.FontSpec.Size))
            {
                int titleHeight = string.IsNullOrEmpty(Title.Text) ? 5 : titleFont.Height + 8;
                float yLabelWidth = 0;
                for (int i = 0; i <= TickCount; i++)
                {
                    double y = YAxis.Scale.Min + (YAxis.Scale.Max - YAxis.Scale.Min) * i / TickCount;
                    yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(YAxis.Scale.FormatValue(y, YAxis.Type), yFont).Width + 6);
                }
                int left = rect.X + axisTitleFont.Height + (int)yLabelWidth + 6;
                int right = rect.Right - 20;
                int top = rect.Y + titleHeight;
                int bottom = rect.Bottom - xFont.Height - axisTitleFont.Height - 12;
                if (right - left < 10 || bottom - top < 10)
                    return;
                Rectangle chartRect = new Rectangle(left, top, right - left, bottom - top);

                StringFormat center = new StringFormat();
                center.Alignment = StringAlignment.Center;
                if (!string.IsNullOrEmpty(Title.Text))
                    g.DrawString(Title.Text, titleFont, Brushes.Black, rect.X + rect.Width / 2f, rect.Y + 4, center);

                using (SolidBrush b = new SolidBrush(Chart.Fill.Color))
                    g.FillRectangle(b, chartRect);

                DrawCurves(g, chartRect);

                DrawAxes(g, rect, chartRect, xFont, yFont, center);

                g.DrawRectangle(Pens.Black, chartRect);

                g.DrawString(XAxis.Title.Text, axisTitleFont, Brushes.Black, chartRect.X + chartRect.Width / 2f, rect.Bottom - axisTitleFont.Height - 4, center);

                GraphicsState state = g.Save();
                g.TranslateTransform(rect.X + 4, chartRect.Y + chartRect.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(YAxis.Title.Text, axisTitleFont, Brushes.Black, 0, 0, center);
                g.Restore(state);
            }
        }

        private void DrawAxes(Graphics g, Rectangle rect, Rectangle chartRect, Font xFont, Font yFont, StringFormat center)
        {
            StringFormat rightAlign = new StringFormat();
            rightAlign.Alignment = StringAlignment.Far;
            rightAlign.LineAlignment = StringAlignment.Center;
            using (Pen grid = new Pen(Color.FromArgb(128, Color.Gray)))
            {
                grid.DashStyle = DashStyle.Dot;
                for (int i = 0; i <= TickCount; i++)
                {
                    double y = YAxis.Scale.Min + (YAxis.Scale.Max - YAxis.Scale.Min) * i / TickCount;
                    float py = chartRect.Bottom - chartRect.Height * i / (float)TickCount;
                    g.DrawLine(grid, chartRect.Left, py, chartRect.Right, py);
                    g.DrawLine(Pens.Black, chartRect.Left - 4, py, chartRect.Left, py);
                    g.DrawString(YAxis.Scale.FormatValue(y, YAxis.Type), yFont, Brushes.Black, chartRect.Left - 5, py, rightAlign);

                    double x = XAxis.Scale.Min + (XAxis.Scale.Max - XAxis.Scale.Min) * i / TickCount;
                    float px = chartRect.Left + chartRect.Width * i / (float)TickCount;
                    g.DrawLine(grid, px, chartRect.Top, px, chartRect.Bottom);
                    g.DrawLine(Pens.Black, px, chartRect.Bottom, px, chartRect.Bottom + 4);
                    // A date axis labels only every second tick, where ZedGraph labels every major
                    // tick.
                    if (i % 2 == 0 || XAxis.Type != AxisType.Date)
                    {
                        string label = XAxis.Scale.FormatValue(x, XAxis.Type);
                        float half = g.MeasureString(label, xFont).Width / 2;
                        float lx = Math.Max(rect.Left + half, Math.Min(rect.Right - half, px));
                        g.DrawString(label, xFont, Brushes.Black, lx, chartRect.Bottom + 5, center);
                    }
                }
            }
        }

        // Curves are drawn last-added first, so the first curve ends on top.
        private void DrawCurves(Graphics g, Rectangle chartRect)
        {
            double xRange = XAxis.Scale.Max - XAxis.Scale.Min;
            double yRange = YAxis.Scale.Max - YAxis.Scale.Min;
            if (xRange <= 0 || yRange <= 0)
                return;

            GraphicsState state = g.Save();
            g.SetClip(chartRect);
            for (int c = _curves.Count - 1; c >= 0; c--)
            {
                LineItem curve = _curves[c];
                if (curve.Points.Count == 0)
                    continue;
                PointF[] pts = new PointF[curve.Points.Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    PointPair p = curve.Points[i];
                    pts[i] = new PointF(
                        (float)(chartRect.Left + (p.X - XAxis.Scale.Min) / xRange * chartRect.Width),
                        (float)(chartRect.Bottom - (p.Y - YAxis.Scale.Min) / yRange * chartRect.Height));
                }
                if (curve.Line.Fill != null && pts.Length > 1)
                {
                    PointF[] area = new PointF[pts.Length + 2];
                    pts.CopyTo(area, 0);
                    area[pts.Length] = new PointF(pts[pts.Length - 1].X, chartRect.Bottom);
                    area[pts.Length + 1] = new PointF(pts[0].X, chartRect.Bottom);
                    using (SolidBrush b = new SolidBrush(curve.Line.Fill.Color))
                        g.FillPolygon(b, area);
                }
                using (Pen pen = new Pen(curve.Line.Color, curve.Line.Width))
                {
                    if (pts.Length > 1)
                        g.DrawLines(pen, pts);
                    else
                        g.DrawEllipse(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
                }
            }
            g.Restore(state);
        }
    }
}
