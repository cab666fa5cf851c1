using System.Xml.Serialization;
using Rensatix.Controls;
using Rensatix.Elements;
using System.Drawing;

namespace Rensatix.Items
{
    /// <summary>
    /// Элемент кабеля, 
    /// представление элемента CableElement в виде ItemControl
    /// </summary>
    public class CableItem : ElementItem
    {
        /// <summary>
        /// A new cable starts unrotated with rotation locked, its line running from (0,0) to
        /// (100,30), and wraps a fresh CableElement.
        /// </summary>
        public CableItem()
        {
            Angle = 0;
            IsAngleLocked = true;

            PointA = new Point(0, 0);
            PointB = new Point(100, 30);

            Element = new CableElement();
        }

        /// <summary>
        /// Ссылка на элемент, 
        /// аналогичная Device.Element, но с реальным типом объекта,
        /// который поддерживается XmlSerializer'ом 
        /// </summary>
        [XmlIgnore]
        public new CableElement Element
        {
            // The cast throws if base.Element holds something other than a CableElement; subtypes
            // such as CableFiberElement pass.
            get { return (CableElement)base.Element; }
            set { base.Element = value; }
        }

        /// <summary>
        /// Точка начала линии кабеля
        /// </summary>
        [XmlIgnore]
        public Point PointA
        {
            // Points are boxed in the property store; the constructor writes both ends, so the
            // unboxing casts find a Point.
            get { return (Point)ReadProperty(() => PointA); }
            set { WriteProperty(() => PointA, value); }
        }

        /// <summary>
        /// Точка конца линии кабеля
        /// </summary>
        [XmlIgnore]
        public Point PointB
        {
            get { return (Point)ReadProperty(() => PointB); }
            set { WriteProperty(() => PointB, value); }
        }

        public override ItemControl CreateControl()
        {
            CableControl cc = new CableControl(this);
            return cc;
        }
    }
}
