using Rensatix.Attributes;
using System.Drawing;
using System.Drawing.Drawing2D;
using Rensatix.Elements;
using Rensatix.Controls;

namespace Rensatix.Items
{
    /// <summary>
    /// Represents a filled and hatched shape item.
    /// </summary>
    public class FillHatchItem : WorkspaceItem
    {
        /// <summary>
        /// Constructors a <see cref="FillHatchItem"/> object.
        /// </summary>
        public FillHatchItem()
        {
            //Set default values.
            LineColor = Color.Black;
            // Defaults are stored through the same setters the user edits, so a new item reads
            // these values before any change is made.
            FillColor = Color.Transparent;
            BackgroundColor = Color.Transparent;
            Hatch = HatchStyle.DiagonalCross;
            LineColor = Color.Black;
            LineWidth = 1;
        }

        /// <summary>
        /// The color of the line that defines the shape.
        /// </summary>
        [TranslateDescription("LineColor")]
        public Color LineColor
        {
            // The lambda selects which property is stored. The stored value is cast back to the
            // declared type, so it must always be written as that type.
            get { return (Color)ReadProperty(() => LineColor); ; }
            set { WriteProperty(() => LineColor, value); }
        }

        /// <summary>
        /// The color of the background that fills the shape.
        /// </summary>
        [TranslateDescription("FillColor")]
        public Color FillColor
        {
            get { return (Color)ReadProperty(() => FillColor); }
            set { WriteProperty(() => FillColor, value); }
        }

        /// <summary>
        /// The color of the hatch that fills the shape.
        /// </summary>
        [TranslateDescription("BackgroundColor")]
        public Color BackgroundColor
        {
            get { return (Color)ReadProperty(() => BackgroundColor); }
            set { WriteProperty(() => BackgroundColor, value); }
        }

        /// <summary>
        /// The hatch style that will define the shape.
        /// </summary>
        [TranslateDescription("Hatch")]
        public HatchStyle Hatch
        {
            get { return (HatchStyle)ReadProperty(() => Hatch); }
            set { WriteProperty(() => Hatch, value); }
        }

        /// <summary>
        /// The width of the border that defines the shape (in pixels).
        /// </summary>
        [TranslateDescription("LineWidth")]
        public int LineWidth
        {
            // The value is stored and read as an int, in pixels.
            get { return (int)ReadProperty(() => LineWidth); }
            set { WriteProperty(() => LineWidth, value); }
        }
    }
}
