/*
 * Exposes one port's mode as a PortVlan6097Mode by reading and writing a PgmRegSwitch value built
 * from the shifted port number and the fixed arguments 8, 11 and 10. Values 0 to 3 map in order to
 * Disabled, Fallback, Check and Secure.
 */
namespace Rensatix.Devices
{
    public class PgmRegSwitchVlan6097Mode : PgmProtocol
    {
        protected int Port;
        
        public PgmRegSwitchVlan6097Mode(int p)
        {
            // The stored port is the given one plus 16, so port 2 becomes 18.
            Port = p + 16;
        }

        protected override object ReadObject()
        {            
            PgmRegSwitch reg = new PgmRegSwitch(Port, 8, 11, 10);
            switch ((int)reg.Read(Con))
            {
                case 0:  { return PortVlan6097Mode.Disabled; }
                case 1:  { return PortVlan6097Mode.Fallback; }
                case 2:  { return PortVlan6097Mode.Check; }
                case 3:  { return PortVlan6097Mode.Secure; }
                // Values outside 0 to 3 read as null.
                default: { return null; }
            }
        }

        protected override void WriteObject(object o)
        {
            PortVlan6097Mode mode = (PortVlan6097Mode)o;            
            PgmRegSwitch reg = new PgmRegSwitch(Port, 8, 11, 10);

            // An unlisted mode keeps 0 and so is written as Disabled.
            int v = 0;
            switch (mode)
            {
                case PortVlan6097Mode.Disabled: { v = 0; break; }
                case PortVlan6097Mode.Fallback: { v = 1; break; }
                case PortVlan6097Mode.Check: { v = 2; break; }
                case PortVlan6097Mode.Secure: { v = 3; break; }
            }

            reg.Write(Con, v);                        
        }
    }
}
