using System;
using System.Collections.Generic;	

namespace Rensatix.Devices
{
	/// <summary>
	/// IP-Watchdog Konfiguration des IP-Switches
	/// </summary>
	public class PgmIpWatchdogSwitch16 : PgmProtocol 
	{
		protected int Addr = 0;
		protected int What = 0;

		/// <summary>
		/// IP-Watchdog Konfiguration des IP-Switches
		/// </summary>
		/// <param name="adr">Adresse des Switches</param>
		/// <param name="w">Art der zu liefernden/schreibenden Daten: 0=Time, 1=Action, 2=IP, 3=Enabled</param>
		public PgmIpWatchdogSwitch16(int adr, int w)
		{
			Addr = adr;
			What = w;
		}

		#region PgmProtocol Members
		protected override object ReadObject()
		{
			List<byte> 	LocRc = new List<byte>();
			
			// Byte 1 carries both the time (the whole byte) and the enabled flag (bit 0), byte 2
			// the action, and bytes 3 to 6 the address.
			LocRc.Add( 0xb3 ); // reading setup
			LocRc.Add( (byte)(Addr & 0xff) );
			Con.ExchangePacket( LocRc );
			switch (What)
			{
				case 0:	// time
					return (int)(LocRc[1]);
				case 1:	// action
					return (int)(LocRc[2]);
				case 2:  // ip
					IpAddr LocIp = new IpAddr();
					for (int i = 0; i < 4; i++)
						LocIp.AddrBytes[i] = LocRc[3 + i];
					return LocIp;
				case 3:	// enabled?
					return ((LocRc[1] & 0x01) > 0);
			}
			return null;
		}
	
		protected override void WriteObject(object o)
		{

			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( 0xb3 ); // reading setup
			LocRc.Add( (byte)(Addr & 0xff) );
			Con.ExchangePacket( LocRc );
			switch (What)
			{
				// The setup is still written back below, unchanged.
				case 0:	// time can't write
					break;
				case 1:	// action
					int a = (int)(o);
					LocRc[2] = (byte)(a);
					break;
				case 2:  // ip
					IpAddr ip = (IpAddr)(o);
					for (int i = 0; i < 4; i++)
						LocRc[3 + i] = ip.AddrBytes[i];
					break;
				case 3:	// enabled?
					bool b = (bool)o;
					// Clears only bit 0 so that the other bits of byte 1 are kept.
					LocRc[1] &= 0xfe;
					if (b)
						LocRc[1] |= 0x01;
					break;
			}
			// Turns the reply into a write: drop its first byte and prepend 0xb2 and the address,
			// so the payload starts at reply byte 1.
			LocRc.RemoveAt(0);
			LocRc.Insert(0,0xb2);
			LocRc.Insert(1,(byte)(Addr & 0xff));
			Con.ExchangePacket( LocRc );
		}

		#endregion
	}
}
