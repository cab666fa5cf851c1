// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System;
using System.Globalization;

namespace ZedGraph
{
    /// <summary>
    /// Imitates ZedGraph axis titles, fonts, scale limits and label formats, which the pane stub
    /// reads to size and label its axes.
    /// </summary>
    public class FontSpec
    {
        public FontSpec(float size, bool isBold)
        {
            Size = size;
            IsBold = isBold;
        }

        public float Size { get; set; }
        public bool IsBold { get; set; }
    }

    public class AxisLabel
    {
        public AxisLabel(string text, float size)
        {
            Text = text;
            FontSpec = new FontSpec(size, true);
        }

        public string Text { get; set; }
        public FontSpec FontSpec { get; private set; }
    }

    public class Scale
    {
        private double _min;
        private double _max = 1;

        public Scale()
        {
            MinAuto = true;
            MaxAuto = true;
            FormatAuto = true;
            Format = "g";
            FontSpec = new FontSpec(9F, false);
        }

        // Setting a limit fixes it; AxisChange then leaves it alone.
        public double Min
        {
            get { return _min; }
            set { _min = value; MinAuto = false; }
        }

        public double Max
        {
            get { return _max; }
            set { _max = value; MaxAuto = false; }
        }

        public bool MinAuto { get; set; }
        public bool MaxAuto { get; set; }
        public bool FormatAuto { get; set; }
        public string Format { get; set; }
        public FontSpec FontSpec { get; private set; }

        internal void SetRange(double min, double max)
        {
            if (MinAuto) _min = min;
            if (MaxAuto) _max = max;
        }

        internal string FormatValue(double value, AxisType type)
        {
            if (type == AxisType.Date)
            {
                DateTime t = DateTime.FromOADate(value);
                // An automatic date format is always the long time pattern here, while ZedGraph
                // picks it from the span of the axis.
                return FormatAuto ? t.ToString("T", CultureInfo.CurrentCulture) : t.ToString(Format, CultureInfo.CurrentCulture);
            }
            return FormatAuto ? value.ToString("g", CultureInfo.CurrentCulture) : value.ToString(Format, CultureInfo.CurrentCulture);
        }
    }

    public class Axis
    {
        public Axis(string title)
        {
            Type = AxisType.Linear;
            Title = new AxisLabel(title, 10F);
            Scale = new Scale();
        }

        public AxisType Type { get; set; }
        public AxisLabel Title { get; private set; }
        public Scale Scale { get; private set; }
    }
}
