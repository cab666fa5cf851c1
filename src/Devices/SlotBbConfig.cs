/*
 * Slot settings that add a read-only Serial string, kept through the inherited property store.
 */
using System;

namespace Rensatix.Devices
{
    public class SlotBbConfig : SlotBaseConfig
    {
        [Rensatix.Attributes.ValueReadOnly]
        public String Serial { 
            get { return (String)ReadProperty(() => Serial); }
            set { WriteProperty(() => Serial, value); }
        }
    }
}
