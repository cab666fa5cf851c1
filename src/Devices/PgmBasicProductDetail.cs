/*
 * Sends a one-byte 0x11 request over the connection, then builds a ProductDetailIxneren from the
 * packet contents after the exchange, starting at offset 1.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmBasicProductDetail : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> packet = new List<byte>();

            packet.Add((byte)0x11);
            this.Con.ExchangePacket(packet);

            ProductDetailIxneren s = new ProductDetailIxneren(packet.ToArray(), 1);

            return s;
        }
    }
}
