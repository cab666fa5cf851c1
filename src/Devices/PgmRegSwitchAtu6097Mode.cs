/*
 * Reads and writes one port's egress mode through a switch register field. Register values 0 to 3
 * map onto the four PortAtu6097EgressMode members in both directions.
 */
using System;
using Rensatix.Tools;

namespace Rensatix.Devices
{
    public class PgmRegSwitchAtu6097Mode : PgmProtocol
    {
        protected Int32 Port;

        public PgmRegSwitchAtu6097Mode(Int32 p) 
        {
            // The port number is offset by 16 before being passed as the register's first
            // argument, so port 3 becomes 19.
            Port = p + 16;
        }

        protected override object ReadObject()
        {
            PgmRegSwitch reg = new PgmRegSwitch(Port,4,3,2);
            switch ((Int32)reg.Read(Con))
            {
                case 0: return PortAtu6097EgressMode.NoUnknownDa;
                case 1: return PortAtu6097EgressMode.NoMulticastDa;
                case 2: return PortAtu6097EgressMode.NoUnicastDa;
                case 3: return PortAtu6097EgressMode.All;
            }
            // A register value outside 0 to 3 returns null instead of a mode.
            return null;

        }

        protected override void WriteObject(object o)
        {
            PortAtu6097EgressMode mode = (PortAtu6097EgressMode)o;
            PgmRegSwitch reg = new PgmRegSwitch(Port, 4, 3, 2);
            // A mode not listed below is written as 0, the same as NoUnknownDa.
            Int32 v = 0;
            switch (mode)
            {
                case PortAtu6097EgressMode.NoUnknownDa:
                    v = 0;
                    break;
                case PortAtu6097EgressMode.NoMulticastDa:
                    v = 1;
                    break;
                case PortAtu6097EgressMode.NoUnicastDa:
                    v = 2;
                    break;
                case PortAtu6097EgressMode.All:
                    v = 3;
                    break;
            }
            reg.Write(Con, v);
        }

    }
}
