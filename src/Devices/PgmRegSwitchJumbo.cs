/*
 * Translates between PortJumbo values and the two-bit field values 0, 1 and 2 of a 6097 port
 * register, creating a new PgmRegSwitch on each call.
 */
using System;

namespace Rensatix.Devices
{
    // Jumbo mode of a 6097 port: Port Control 2 register (8), bits 13:12
    public class PgmRegSwitchJumbo : PgmProtocol
    {
        protected Int32 Port;

        public PgmRegSwitchJumbo(Int32 p) 
        {
            // Port stores the register device address, the port number plus 16; for example, port
            // 2 uses 18.
            Port = p + 16;
        }

        protected override object ReadObject()
        {
            PgmRegSwitch reg = new PgmRegSwitch(Port, 8, 13, 12);
            switch ((Int32)reg.Read(Con))
            {
                case 0: return PortJumbo.Normal;
                case 1: return PortJumbo.Jumbo2k;
                case 2: return PortJumbo.Jumbo10k;
            }
            // Field value 3 has no PortJumbo and reads as null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            PortJumbo mode = (PortJumbo)o;
            PgmRegSwitch reg = new PgmRegSwitch(Port, 8, 13, 12);
            // Any PortJumbo value not listed below writes 0, the same as Normal.
            Int32 v = 0;
            switch (mode)
            {
                case PortJumbo.Normal:
                    v = 0;
                    break;
                case PortJumbo.Jumbo2k:
                    v = 1;
                    break;
                case PortJumbo.Jumbo10k:
                    v = 2;
                    break;
            }
            reg.Write(Con, v);
        }
    }
}
