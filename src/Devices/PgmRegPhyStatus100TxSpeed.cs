/*
 * Reads a port's link speed and duplex through PgmRegPhy (register 0x11, arguments 14 and 13) and
 * maps status 0 to 3 onto a PortSpeed100Tx value; any other status gives null.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PgmRegPhyStatus100TxSpeed : PgmProtocol
	{
		protected int Port;

		public PgmRegPhyStatus100TxSpeed (int p)
		{
			Port = p;
		}

		protected override object ReadObject ()
		{
			PgmRegPhy prp = new PgmRegPhy (Port, 0x11, 14, 13);
			int status = (int)prp.Read (Con);

			switch (status) {
				case 0x00:
					return PortSpeed100Tx.Speed10Hdx;
				case 0x01:
					return PortSpeed100Tx.Speed10Fdx;
				case 0x02:
					return PortSpeed100Tx.Speed100Hdx;
				case 0x03:
					return PortSpeed100Tx.Speed100Fdx;
				default:
					return null;
			}
		}
	}
}
