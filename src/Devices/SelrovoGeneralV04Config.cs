/*
 * Configuration with three stored flags read and written through ReadProperty and WriteProperty.
 * It also has five hidden bool properties that only carry ValueButton attributes. Those button
 * properties always read true and ignore writes, so they hold no state.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SelrovoGeneralV04Config : SelrovoGeneralBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
        public bool AutostartEnabled
        {
            get { return (bool)ReadProperty(() => AutostartEnabled); }
            set { WriteProperty(() => AutostartEnabled, value); }
        }
        public bool SyslogEnabled
        {
            get { return (bool)ReadProperty(() => SyslogEnabled); }
            set { WriteProperty(() => SyslogEnabled, value); }
        }
        /// <summary>
        /// The getter returns a constant and the setter discards its value, so only the attributes
        /// carry meaning here; the same holds for the four properties below.
        /// </summary>
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoDeviceList)]
        public bool DeviceList
        {
            get { return true; }
            set { }
        }
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoScan)]
        public bool Scan
        {
            get { return true; }
            set { }
        }
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoStart)]
        public bool Start
        {
            get { return true; }
            set { }
        }
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoStop)]
        public bool Stop
        {
            get { return true; }
            set { }
        }
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoEventWrite)]
        public bool EventWrite
        {
            get { return true; }
            set { }
        }
    }
}
