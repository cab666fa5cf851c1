/*
 * Camera device element with two enum settings, Model and Temperature, stored through ReadProperty
 * and WriteProperty. The constructor sets them to Fixed and Indoor and gives the element a
 * translated default name.
 */
using Rensatix.Attributes;
using Rensatix.Resources;

namespace Rensatix.Elements
{
    /// <summary>
    /// Kamera
    /// </summary>
    public class CameraElement : DeviceElement
    {
        public CameraElement()
        {
            Name = TextStrings.CameraElement;
            Model = CameraModel.Fixed;
            Temperature = CameraTemperature.Indoor;
        }

        [TranslateDescription("Model")]
        public CameraModel Model
        {
            get { return (CameraModel)ReadProperty(() => Model); }
            set { WriteProperty(() => Model, value); }
        }

        [TranslateDescription("Temperature")]
        public CameraTemperature Temperature
        {
            get { return (CameraTemperature)ReadProperty(() => Temperature); }
            set { WriteProperty(() => Temperature, value); }
        }
    }
}
