/*
 * Reads and writes one VoIP setting of a device, selected by the DataOffset given to the
 * constructor. ReadObject sends command 73 with the encoded offset through Con and decodes the
 * reply into bool, AudioChannel, IpAddr, CallManager4, string or a number. WriteObject sends
 * command 72 with the same offset encoding and the value encoded the same way. Flags travel as one
 * byte, 16-bit values as two big-endian bytes and addresses as four bytes.
 */
using System;
using System.Collections.Generic;	

namespace Rensatix.Devices
{
	/// <summary>
	/// Typ Britannia 20 EIPI-VoIP
	/// </summary>
	public class PgmEipiVoip : PgmProtocol 
	{
		protected int DataOffset = 0;

		public PgmEipiVoip(int d)
		{
			DataOffset = d;
		}

		#region PgmProtocol Members
		protected override object ReadObject()
		{
			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( 73 );
			// Offsets from 0x0500 up are sent as two bytes, 0x05 and the offset minus 0x0501, so
			// 0x0503 becomes 0x05, 0x02. Smaller offsets are sent as a single byte.
			if (DataOffset >= 0x0500)
			{
				LocRc.Add( 0x05 );
				LocRc.Add( (byte)(DataOffset - 0x0500 - 1) );
			}
			else
			{
				LocRc.Add( (byte)(DataOffset) );
			}
			Con.ExchangePacket( LocRc );
			// Values are taken from reply index 1 onward, read from the same list after the
			// exchange.
			switch (DataOffset)
			{
				case 0x01:
					// Any nonzero byte counts as true.
					if (LocRc[1] > 0)
						return true;
					else
						return false;
				case 0x02:
					switch (LocRc[1])
					{
						case 0:		return (AudioChannel.Left);
						// Any nonzero byte reads as Right.
						default:	return (AudioChannel.Right);
					}
				case 0x03:
					return (LocRc[1]);
				case 0x04:
					byte[] LocIp = new byte[4];
					for (int i = 0; i < 4; i++)
						LocIp[i] = LocRc[1 + i];
					IpAddr a = new IpAddr(LocIp);
					return a;
				case 0x11:
				case 0x12:
				case 0x13:
				case 0x14:
				case 0x15:
				case 0x16:
				case 0x17:
					return (int)((LocRc[1] << 8) | LocRc[2]);
				case 0x21:
				case 0x22:
				case 0x23:
					if (LocRc[1] > 0)
						return true;
					else
						return false;
				case 0x31:
					if (LocRc[1] > 0)
						return true;
					else
						return false;
				case 0x32:
				case 0x34:
					return (LocRc[1]);
				case 0x33:
					return (int)((LocRc[1] << 8) | LocRc[2]);
				case 0x41:
				case 0x42:
				case 0x43:
					if (LocRc[1] > 0)
						return true;
					else
						return false;
				case 0x51:
				case 0x52:
				case 0x53:
				case 0x54:
				case 0x55:
					return (int)LocRc[1];
				case 0x56:
					switch (LocRc[1])
					{
						case 0:	return (AudioChannel.Left);
						default:return (AudioChannel.Right);
					}
				case 0x0501:
				case 0x0502:
				case 0x0503:
				case 0x0504:
				case 0x0505:
				case 0x0506:
					return (int)((LocRc[1] << 8) | LocRc[2]);
				case 0x61:
					if (LocRc[1] > 0)
						return true;
					else
						return false;
				case 0x62:	// Setting CallMangager which one you wish to use
					switch (LocRc[1])
					{
						case 0:	return (CallManager4.CallManager1);
						case 1:	return (CallManager4.CallManager2);
						case 2:	return (CallManager4.CallManager3);
						case 3:	return (CallManager4.CallManager4);
					}
					// Reply bytes above 3 give null.
					return null;

				case 0x63:	// Port Number to be used
					int a_i = 0;
					return (int)((LocRc[1] << 8) | LocRc[2]);

				case 0x64:	// Micro-noe Serial Number
					System.Text.StringBuilder _sb = new System.Text.StringBuilder();
					int _b;

					// Reads at most 20 bytes and stops at the first zero byte, taking each byte as
					// one character.
					for (_b = 0; _b < 20; ++_b)
					{
						a_i = (int)LocRc[1 + _b];
						if (a_i == 0x00) break;

						_sb.Append((char)(a_i));
					}
					return (_sb.ToString());
			}
			// Offsets not listed give null.
			return null;
		}
		protected override void WriteObject( object o )
		{
			List<byte> 	LocRc = new List<byte>();
			
			LocRc.Add( 72 );
			// This must match the encoding in ReadObject, so that a value written at an offset can
			// be read back at the same offset.
			if (DataOffset >= 0x0500)
			{
				LocRc.Add((byte)0x05);
				LocRc.Add( (byte)(DataOffset - 0x0500 - 1) );
			}
			else 
			{
				LocRc.Add( (byte)(DataOffset) );
			}
			int a = 0;
			switch (DataOffset)
			{
				case 0x01:
					a = (((bool)(o)) ? 0x01 : 0x00);
					LocRc.Add( (byte)(a) );
					break;
				case 0x02:
					switch ((AudioChannel)(o))
					{
						case AudioChannel.Left:		LocRc.Add( 0x00 ); break;
						case AudioChannel.Right:	LocRc.Add( 0x01 ); break;
					}
					break;
				case 0x03:
					a = (int)(o);
					LocRc.Add((byte)(a));
					break;
				case 0x04:
					IpAddr v = (IpAddr)(o);
					byte[] t = v.AddrBytes;
					for (a = 0; a < 4; a++)
					{
						byte c = t[a];
						LocRc.Add(c);
					}
					break;
				case 0x11:
				case 0x12:
				case 0x13:
				case 0x14:
				case 0x15:
				case 0x16:
				case 0x17:
					a = (int)(o);
					// High byte first: 1000 becomes 0x03, 0xE8.
					int ah = a >> 8;
					int al = a & 0xFF;
					LocRc.Add( (byte)(ah) );
					LocRc.Add( (byte)(al) );
					break;
				case 0x21:
				case 0x22:
				case 0x23:
					a = (((bool)(o)) ? 0x01 : 0x00);
					LocRc.Add( (byte)(a) );
					break;
				case 0x31:
					a = (((bool)(o)) ? 0x01 : 0x00);
					LocRc.Add( (byte)(a) );
					break;
				case 0x32:
				case 0x34:
					a = (int)(o);
					LocRc.Add( (byte)(a) );
					break;
				case 0x33:
					a = (int)(o);
					ah = a >> 8;
					al = a & 0xFF;
					LocRc.Add( (byte)(ah) );
					LocRc.Add( (byte)(al) );
					break;
				case 0x41:
				case 0x42:
				case 0x43:
					a = (((bool)(o)) ? 0x01 : 0x00);
					LocRc.Add( (byte)(a) );
					break;
				case 0x51:
				case 0x52:
				case 0x53:
				case 0x54:
				case 0x55:
					a = (int)(o);
					LocRc.Add( (byte)(a) );
					break;
				case 0x56:
					switch ((AudioChannel)(o))
					{
						case AudioChannel.Left:		LocRc.Add( 0x00 ); break;
						case AudioChannel.Right:	LocRc.Add( 0x01 ); break;
					}
					break;
				case 0x0501:
				case 0x0502:
				case 0x0503:
				case 0x0504:
				case 0x0505:
				case 0x0506:
					a = (int)(o);
					ah = a >> 8;
					al = a & 0xFF;
					LocRc.Add( (byte)(ah) );
					LocRc.Add( (byte)(al) );
					break;
				case 0x61:
					a = (((bool)(o)) ? 0x01 : 0x00);
					LocRc.Add( (byte)(a) );
					break;
				case 0x62:	// Setting CallMangager to be used
					switch ((CallManager4)(o))
					{
						case CallManager4.CallManager1:
						// Any value other than the four listed is written as 0x00, the same as
						// CallManager1.
						default:						LocRc.Add( 0x00 ); break;
						case CallManager4.CallManager2:	LocRc.Add( 0x01 ); break;
						case CallManager4.CallManager3:	LocRc.Add( 0x02 ); break;
						case CallManager4.CallManager4:	LocRc.Add( 0x03 ); break;
					}
					break;

				case 0x63:	// Supplying Portnumber to be used
					a = (int)(o);
					ah = a >> 8;
					al = a & 0xFF;
					LocRc.Add( (byte)(ah) );
					LocRc.Add( (byte)(al) );
					break;

				case 0x64:	// Supplying Micro-Node Serial Number
					String _s = o as String;
					// Always writes exactly 20 bytes: longer strings are cut, shorter ones are
					// zero-padded, and each char keeps only its low byte.
					for (a = 0; a < 20; ++a)
					{
						if (a < _s.Length)
							LocRc.Add((byte)_s[a]);
						else
							LocRc.Add(0);
					}
					break;
			}

			Con.ExchangePacket( LocRc );
		}
		#endregion
	}
}
