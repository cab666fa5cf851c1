/*
 * Base config group for pins, carrying the pin's device and name as plain properties hidden from
 * display.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// ピンのCfグループ
    /// </summary>
    public class PinBaseConfig : IndexConfig,IPinConfig
    {
        [ValueDoNotDisplay]
        public string PinDevice { get; set; }

        [ValueDoNotDisplay]
        public string PinName { get; set; }
    }
}
