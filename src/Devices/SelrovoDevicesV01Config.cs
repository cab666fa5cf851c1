/*
 * Adds a hidden DeviceList property tied to the SelrovoDeviceList button. Reads always return true
 * and writes are ignored.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SelrovoDevicesV01Config : SelrovoDevicesBaseConfig
    {
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoDeviceList)]
        public bool DeviceList
        {
            get { return true; }
            set { }
        }
    }
}
