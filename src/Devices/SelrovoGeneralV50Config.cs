/*
 * Adds a syslog switch and a hidden button property to the general Selrovo config.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SelrovoGeneralV50Config : SelrovoGeneralBaseConfig
    {
        public bool SyslogEnabled
        {
            get { return (bool)ReadProperty(() => SyslogEnabled); }
            set { WriteProperty(() => SyslogEnabled, value); }
        }
        /// <summary>
        /// EventWrite stores nothing. It always reads true and discards writes, so it only carries
        /// the button attribute.
        /// </summary>
        [ValueDoNotDisplay, ValueButton(ValueButtonEnum.SelrovoEventWrite)]
        public bool EventWrite
        {
            get { return true; }
            set { }
        }
    }
}
