/*
 * Represents a camera on the canvas: its data lives in a CameraElement held through the base
 * Element, the picture is chosen from the camera's model and temperature class, and UpdateSize
 * resizes the item to that picture; drawing is left to a generic DeviceControl.
 */
using System.Xml.Serialization;
using Rensatix.Elements;
using System.ComponentModel;
using System.Drawing;
using Rensatix.Controls;
using Rensatix.Help;
using Rensatix.Resources;

namespace Rensatix.Items
{
    /// <summary>
    /// Камера
    /// </summary>
    public class CameraItem : DeviceItem
    {
        /// <summary>
        /// Конструктор, создающий элемент камеры
        /// </summary>
        public CameraItem()
        {
            Camera = new CameraElement();
        }

        /// <summary>
        /// Элемент, содержащий данные для камеры
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public CameraElement Camera
        {
            // Returns null when the base Element holds something other than a CameraElement, since
            // it uses as rather than a cast.
            get { return Element as CameraElement; }
            set { Element = value; }
        }

        /// <summary>
        /// Изображение, соответствющее типу камеры
        /// </summary>
        public override Image Image
        {
            get
            {
                try
                {
                    // A null Camera throws here and the empty catch swallows it; that case, and
                    // any model or temperature value not listed, falls through to the fixed indoor
                    // picture, e.g. Rotate with Outdoor gives CameraRotateOutdoor but Rotate with
                    // an unlisted temperature gives CameraFixedIndoor.
                    switch (Camera.Model)
                    {
                        case CameraModel.Fixed:
                            switch (Camera.Temperature)
                            {
                                case CameraTemperature.Indoor:
                                    return ItemImages.CameraFixedIndoor;
                                case CameraTemperature.Outdoor:
                                    return ItemImages.CameraFixedOutdoor;
                            }
                            break;

                        case CameraModel.Rotate:
                            switch (Camera.Temperature)
                            {
                                case CameraTemperature.Indoor:
                                    return ItemImages.CameraRotateIndoor;
                                case CameraTemperature.Outdoor:
                                    return ItemImages.CameraRotateOutdoor;
                            }
                            break;
                    }
                }
                catch
                {
                }

                return ItemImages.CameraFixedIndoor;
            }
        }

        public override ItemControl CreateControl()
        {
            DeviceControl dc = new DeviceControl(this);
            return dc;
        }

        internal void UpdateSize()
        {
            // The size follows the picture chosen at call time, so it reflects the Model and
            // Temperature current then.
            ChangeSize(Image.Size);
        }
    }
}
