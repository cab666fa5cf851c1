/*
 * Reads and writes one global TCP setting of a device, selected by Addr: 0x00 and 0x10 are 16-bit
 * ports, 0x01 and 0x11 are IPv4 addresses. Reading sends 0x6d with Addr and decodes the reply from
 * index 1. Writing sends 0x6c, Addr and the encoded value.
 */
using System.Collections.Generic;	

namespace Rensatix.Devices
{
	/// <summary>
	/// Typ Britannia 09: Globale TCP Einstellungen
	/// </summary>
	public class PgmTcpClient : PgmProtocol 
	{
		protected int Addr = 0;

		public PgmTcpClient(int addr)
		{
			Addr = addr;	
		}

		#region PgmProtocol Members
		protected override object ReadObject()
		{
			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( 0x6d ); // reading setup
			LocRc.Add( (byte)(Addr) );
			Con.ExchangePacket( LocRc );
			switch (Addr)
			{
				case 0x00:	// client port
				case 0x10:	// server port
					return (int)((LocRc[1] << 8) | LocRc[2]);
				case 0x01:	// broadcast ip
				case 0x11:  // administration ip
					byte[] LocIp = new byte[4];
					for (int i = 0; i < 4; i++)
						LocIp[i] = LocRc[1 + i];
					IpAddr a = new IpAddr(LocIp);
					return a;
			}
			// Any other Addr gives null here, and WriteObject sends nothing for it.
			return null;
		}
	
		protected override void WriteObject(object o)
		{
			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( 0x6c); // write setup
			LocRc.Add( (byte)(Addr) );

			switch (Addr)
			{
				case 0x00:	// client port
				case 0x10:	// server port
					int a = (int)(o);
					// High byte first, matching the read side: 8080 becomes 0x1F, 0x90.
					LocRc.Add((byte)(a >> 8));
					LocRc.Add((byte)(a & 0xFF));
					break;
				case 0x01:	// broadcast ip
				case 0x11:  // administration ip
					IpAddr v = (IpAddr)(o);
					byte[] t = v.AddrBytes;
					for (int i = 0; i < 4; i++)
					{
						byte c = t[i];
						LocRc.Add(c);
					}
					break;
				default:
					return;
			}
			Con.ExchangePacket( LocRc );
		}
		#endregion
	}
}
