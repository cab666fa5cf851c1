/*
 * Defines an arc shape item: a FillHatchItem with a start angle and a sweep angle, both shown
 * under Location in the property grid. The item creates an ArcControl to display itself.
 */
using System.ComponentModel;
using Rensatix.Controls;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;

namespace Rensatix.Items
{
    // *******************************************************************
    // Arc Item ----------------------------------------------------------
    // *******************************************************************
   
    public class ArcItem: FillHatchItem
    {
        public ArcItem()
            : base()
        {
            // Every new arc starts with a start angle of 10 and a sweep angle of 50.
            StartAngle = 10;
            SweepAngle = 50;
        }

        [
            Browsable(true),
            Category("Location"),
            DisplayName("Start angle"),
            DescriptionAttribute("")
        ]
        public int StartAngle
        {
            // The value is stored through ReadProperty and WriteProperty, keyed by the lambda that
            // names this property, and cast back to int. No range check is made here.
            get { return (int)ReadProperty(() => StartAngle); }
            set { WriteProperty(() => StartAngle, value); }
        }

        [
            Browsable(true),
            Category("Location"),
            DisplayName("Sweep angle"),
            DescriptionAttribute("")
        ]
        public int SweepAngle
        {
            get { return (int)ReadProperty(() => SweepAngle); }
            set { WriteProperty(() => SweepAngle, value); }
        }

        /// <summary>
        /// Each call returns a new ArcControl bound to this item.
        /// </summary>
        public override ItemControl CreateControl()
        {
            ArcControl p = new ArcControl(this);
            return p;
        }

    }
}
