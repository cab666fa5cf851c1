/*
 * Writing a value casts it to bool, then sends the fixed command bytes 0x30 0xA5 through the
 * protocol connection without examining any reply.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmDoRestart : PgmProtocol
    {
        public PgmDoRestart()
            : base()
        {
        }
        protected override void WriteObject(object o)
        {
            bool b = (bool)o;

            List<byte> cmd = new List<byte>();
            cmd.Add((byte)0x30);
            cmd.Add((byte)0xA5);
            Con.ExchangePacket(cmd);
        }
    }
}
