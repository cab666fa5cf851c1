/*
 * Writes a boolean to the device as a two-byte command, 0x30 followed by a selector byte, choosing
 * between the two targets named in the method summary.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmDoBoot :PgmProtocol
    {
        /// <summary>
        /// false = BootLoader
        /// true  = Firmware
        /// </summary>
        protected override void WriteObject(object o)
        {
            // Anything other than a boxed bool throws InvalidCastException here.
            bool boot = (bool)o;

            List<byte> tx = new List<byte>();

            // true sends 0x30, 0; false sends 0x30, 0xA5.
            if (boot)
            {
                tx.Add(0x30);
                tx.Add(0);

                Con.ExchangePacket(tx);
            }
            else
            {
                tx.Add(0x30);
                tx.Add(0xA5);

                Con.ExchangePacket(tx);
            }
        }
    }
}
