/*
 * Index-based camera table config that adds a CameraName kept out of display by ValueDoNotDisplay.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class CameraTableBaseConfig : IndexConfig
    {
        [ValueDoNotDisplay]
        public string CameraName { get; set; }

        public CameraTableBaseConfig()
            : base()
        {
        }
    }
}
