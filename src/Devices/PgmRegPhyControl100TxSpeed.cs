/*
 * Maps a port's PHY register value to a PortSpeed100Tx member and back. Bit 0x20 picks the 100
 * versus 10 members, and bit 0x01 picks Fdx versus Hdx.
 */
namespace Rensatix.Devices
{
    public class PgmRegPhyControl100TxSpeed : PgmProtocol
    {
		/// <summary>
		/// Port number passed to PgmRegPhy on both read and write.
		/// </summary>
		protected int Port;

		public PgmRegPhyControl100TxSpeed(int p)
		{
			Port = p;
		}

        protected override object ReadObject()
        {
            PgmRegPhy pgmLoopback = new PgmRegPhy(Port, 0, 13, 8);
            int reg8 = (int)pgmLoopback.Read(Con);
            // Example: reg8 0x21 gives Speed100Fdx, 0x20 gives Speed100Hdx, 0x01 gives Speed10Fdx,
            // 0x00 gives Speed10Hdx.
            bool lsb = ((reg8 & 0x0001) != 0);
            bool msb = ((reg8 & 0x0020) != 0);

            if (msb)
            {
                return lsb ? PortSpeed100Tx.Speed100Fdx : PortSpeed100Tx.Speed100Hdx;
            }
            else
            {
                return lsb ? PortSpeed100Tx.Speed10Fdx : PortSpeed100Tx.Speed10Hdx;
            }
        }

        protected override void WriteObject(object o)
        {
            PortSpeed100Tx speed = (PortSpeed100Tx)o;

            PgmRegPhy pgmLoopback = new PgmRegPhy(Port, 0, 13, 8);
            // The register is read first, so the write changes only bits 0x20 and 0x01. For reg8
            // 0x35 and Speed10Hdx, both bits are cleared and 0x14 is written.
            int reg8 = (int)pgmLoopback.Read(Con);

            switch (speed)
            {
                case PortSpeed100Tx.Speed100Fdx:
                case PortSpeed100Tx.Speed100Hdx:
                    reg8 |= 0x20;
                    break;

                case PortSpeed100Tx.Speed10Fdx:
                case PortSpeed100Tx.Speed10Hdx:
                    reg8 &= ~0x20;
                    break;
            }

            switch (speed)
            {
                case PortSpeed100Tx.Speed100Fdx:
                case PortSpeed100Tx.Speed10Fdx:
                    reg8 |= 0x01;
                    break;

                case PortSpeed100Tx.Speed100Hdx:
                case PortSpeed100Tx.Speed10Hdx:
                    reg8 &= ~0x01;
                    break;
            }

			pgmLoopback.Write(Con, reg8);
		}
	}
}
