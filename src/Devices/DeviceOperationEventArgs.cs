/*
 * Event data naming a configuration object and one of its property names.
 */
using System;

namespace Rensatix.Devices
{
    public class DeviceOperationEventArgs : EventArgs
    {
        public BaseConfig Conf { get; set; }
        public String PropName { get; set; }
    }
}
