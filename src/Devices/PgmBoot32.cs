using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// this class is for a write operation only, since it causes a reboot
    /// as a result, it does not MATCH the normal structures and has one-off code
    /// </summary>
    public class PgmBoot32 : PgmProtocol
    {
        public PgmBoot32()
        {
        }

        /// <summary>
        /// Expects a Boolean; any other type throws on the cast. The reply is not read because the
        /// device reboots.
        /// </summary>
        protected override void WriteObject(object o)
        {                        
            Boolean b = (Boolean)o;
            List<byte> a = new List<byte>();

            a.Add(0x30);    // (48)0011-0000
            a.Add((byte)(b ? 0x00 : 0xA5 ));  // (00/165)0000-0000/1010-0101
                                              // reset/factory
                        
            this.Con.ExchangePacket(a);
        }
    }
}
