/*
 * Defines IpAddr, a four-byte address value, and protocol classes that each move one setting over
 * a Connection as a byte packet. A read builds a request whose first byte selects the operation,
 * calls ExchangePacket and decodes the reply from the same list starting at index 1. A write puts
 * the encoded value after a different leading byte. Some classes pad requests to a fixed length,
 * and PgmOut reads before it writes so that untouched bits survive. PgmAudioFlash works on the
 * connection directly instead of through ReadObject and WriteObject.
 */
namespace Rensatix.Devices
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	#region misc
	/// <summary>
	/// Equality and hashing look only at the first four bytes, so two addresses compare by content,
	/// not by array reference.
	/// </summary>
	public class IpAddr
	{
		private byte[] _addrBytes;

		public IpAddr()
		{
			this.AddrBytes = new byte[4];
		}

		/// <summary>
		/// Stores the given array itself, so later changes to that array show through in this
		/// address.
		/// </summary>
		public IpAddr(byte[] bbb)
		{
			this.AddrBytes = bbb;
		}

		public IpAddr(string s)
			: this(Parse(s).AddrBytes)
		{
		}

		public static IpAddr Parse(string s)
		{
			IpAddr ip = new IpAddr();

			string[] sarr = s.Split(new char[] { '.' });

			for (int q = 0; q < 4; q++)
			{
				ip.AddrBytes[q] = byte.Parse(sarr[q]);
			}

			return ip;
		}

		/// <summary>
		/// Accepts exactly four dot-separated integers, each from 0 to 255, and returns false
		/// instead of throwing.
		/// </summary>
		public static bool IsValidString(string s)
		{
			string[] sarr = s.Split(new char[] { '.' });

			if (sarr.Length != 4) return false;

			for (int q = 0; q < 4; q++)
			{
				int t;

				if (!int.TryParse(sarr[q], out t)) return false;
				if (t < 0 || t > 255) return false;
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is IpAddr)
			{
				IpAddr ip = (IpAddr)obj;
				for (int q = 0; q < 4; q++)
				{
					if (ip.AddrBytes[q] != this.AddrBytes[q])
					{
						return false;
					}
						
				}
				return true;
			}

			return false;
		}

		public byte[] AddrBytes
		{
			get { return _addrBytes; }
			protected set { _addrBytes = value; }
		}

		/// <summary>
		/// Joins every byte in AddrBytes with dots, not just the first four.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buildString = new StringBuilder();
			for (int q = 0; q < AddrBytes.Length; q++)
			{
				if (q > 0)
				{
					buildString.Append(".");
				}

				buildString.AppendFormat("{0}", AddrBytes[q]);
			}

			return buildString.ToString();
		}

		public override int GetHashCode()
		{
			if (AddrBytes == null) return 0;

			int hash = 0;
			for (int q = 0; q < 4 && q < AddrBytes.Length; q++)
			{
				hash = (hash << 8) | AddrBytes[q];
			}
			return hash;
		}
	}
	#endregion

	public class PgmTrapDst : PgmProtocol
	{
		/// <summary>
		/// Selects the field kind: 1 boolean, 2 IP address, 3 port number, 4 text. Other values
		/// read as null and write nothing.
		/// </summary>
		protected int DataOffset;
		/// <summary>
		/// Sent unchanged as the third request byte in both directions.
		/// </summary>
		protected int DataOffset2;

		public PgmTrapDst(int d, int d2)
		{
			DataOffset = d;
			DataOffset2 = d2;
		}

        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(87);
			bytes.Add((byte)DataOffset);
			bytes.Add((byte)DataOffset2);
			Con.ExchangePacket(bytes);

			switch (DataOffset)
			{
				case 1:
					// boolean
					if (bytes[1] > 0)
					{
						return true;
					}
					else
					{
						return false;
					}

				case 2:
					// ip address 4 bytes
					byte[] ipbytes = new byte[4];
					for (int q = 0; q < 4; q++)
					{
						ipbytes[q] = bytes[1 + q];
					}
					IpAddr ip = new IpAddr(ipbytes);
					return ip;

				case 3:
					// port number 2 bytes
					int portnum = (bytes[1] << 8 | bytes[2]);
					// The port is big-endian: reply bytes 0x1F and 0x90 give 8080.
					return portnum;

				case 4:
					// bytes to string
					string comm = GetDescription(bytes, 1);
					return comm;
			}

			return null;
		}
        
		protected override void WriteObject(object o)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(86);
			bytes.Add((byte)DataOffset);
			bytes.Add((byte)DataOffset2);

			int num;
			IpAddr ip1;
			byte[] ip;
			int q;
			switch (DataOffset)
			{
				case 1:
					// boolean
					num = (((bool)o) ? 1 : 0);
					bytes.Add((byte)num);

					break;

				case 2:
					// ip address 4 bytes
					ip1 = (IpAddr)o;
					ip = ip1.AddrBytes;
					for (q = 0; q < 4; q++)
					{
						byte pital = ip[q];
						bytes.Add(pital);
					}

					break;

				case 3:
					// port number 2 bytes
					num = (int)o;

					// High byte first, matching the read, so 8080 is sent as 0x1F, 0x90.
					bytes.Add((byte)((num >> 8) & 0xff));
					bytes.Add((byte)(num & 0xff));
					break;

				case 4:
					string comm = (string)o;
					// Always sends exactly 16 bytes. Longer text is cut, shorter text is
					// zero-filled, and each char keeps only its low byte.
					for (q = 0; q < 16; q++)
					{
						if (q < comm.Length)
						{
							bytes.Add((byte)comm[q]);
						}
						else
						{
							bytes.Add(0);
						}
					}

					break;

				// An unknown kind returns before anything is sent.
				default:
					// nothing to do
					return;
			}

			// Pads the request to at least 8 bytes. A 4-byte boolean request gains four zeros, a
			// 7-byte IP request gains one, and a 19-byte text request gains none.
			while (bytes.Count < 8)
			{
				bytes.Add(0);
			}
			Con.ExchangePacket(bytes);
		}
	}

	/// <summary>
	/// Members are in wire order, None as 0 through Expc15 as 15; these are the numbers
	/// PgmOutputRemap reads and writes.
	/// </summary>
	public enum RemapExpOffsetMode
	{
		None,
		Expc1,
		Expc2,
		Expc3,
		Expc4,
		Expc5,
		Expc6,
		Expc7,
		Expc8,
		Expc9,
		Expc10,
		Expc11,
		Expc12,
		Expc13,
		Expc14,
		Expc15,
	}

	public class PgmOutputRemap : PgmProtocol
	{
		protected int DataOffset;

		public PgmOutputRemap(int ofst)
		{
			DataOffset = ofst;
		}

        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(85);
			bytes.Add((byte)(DataOffset));
			Con.ExchangePacket(bytes);

			// Reply bytes 0 to 14 map to the member with the same number; 15 and any larger byte
			// map to Expc15.
			switch (bytes[1])
			{
				case 0:
					return RemapExpOffsetMode.None;

				case 1:
					return RemapExpOffsetMode.Expc1;

				case 2:
					return RemapExpOffsetMode.Expc2;

				case 3:
					return RemapExpOffsetMode.Expc3;

				case 4:
					return RemapExpOffsetMode.Expc4;

				case 5:
					return RemapExpOffsetMode.Expc5;

				case 6:
					return RemapExpOffsetMode.Expc6;

				case 7:
					return RemapExpOffsetMode.Expc7;

				case 8:
					return RemapExpOffsetMode.Expc8;

				case 9:
					return RemapExpOffsetMode.Expc9;

				case 10:
					return RemapExpOffsetMode.Expc10;

				case 11:
					return RemapExpOffsetMode.Expc11;

				case 12:
					return RemapExpOffsetMode.Expc12;

				case 13:
					return RemapExpOffsetMode.Expc13;

				case 14:
					return RemapExpOffsetMode.Expc14;

				default:
					return RemapExpOffsetMode.Expc15;
			}
		}

		protected override void WriteObject(object o)
		{
			List<byte> bytes = new List<byte>();

			// Starts at 0, so a value outside the enum is sent as None's number.
			int num = 0;
			switch ((RemapExpOffsetMode)o)
			{
				case RemapExpOffsetMode.None:
					num = 0;
					break;

				case RemapExpOffsetMode.Expc1:
					num = 1;
					break;

				case RemapExpOffsetMode.Expc2:
					num = 2;
					break;

				case RemapExpOffsetMode.Expc3:
					num = 3;
					break;

				case RemapExpOffsetMode.Expc4:
					num = 4;
					break;

				case RemapExpOffsetMode.Expc5:
					num = 5;
					break;

				case RemapExpOffsetMode.Expc6:
					num = 6;
					break;

				case RemapExpOffsetMode.Expc7:
					num = 7;
					break;

				case RemapExpOffsetMode.Expc8:
					num = 8;
					break;

				case RemapExpOffsetMode.Expc9:
					num = 9;
					break;

				case RemapExpOffsetMode.Expc10:
					num = 10;
					break;

				case RemapExpOffsetMode.Expc11:
					num = 11;
					break;

				case RemapExpOffsetMode.Expc12:
					num = 12;
					break;

				case RemapExpOffsetMode.Expc13:
					num = 13;
					break;

				case RemapExpOffsetMode.Expc14:
					num = 14;
					break;

				case RemapExpOffsetMode.Expc15:
					num = 15;
					break;
			}


			// The request is built after the mapping: leading byte, offset, then the mode number.
			bytes.Add(84);
			bytes.Add((byte)DataOffset);
			bytes.Add((byte)(num));

			Con.ExchangePacket(bytes);
		}
	}

	public class PgmSntpSwitch : PgmProtocol
	{
		/// <summary>
		/// Selects the field: 0 boolean; 1, 2 and 6 IP address; 3 port number; 4 and 5 signed
		/// one-byte values. Other offsets read as null.
		/// </summary>
		protected int DataOffset;

		public PgmSntpSwitch(int d)
		{
			DataOffset = d;
		}

        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(131);
			bytes.Add((byte)DataOffset);
			Con.ExchangePacket(bytes);

			switch (DataOffset)
			{
				case 0:
					// boolean
					if (bytes[1] > 0)
					{
						return true;
					}
					else
					{
						return false;
					}

				case 1:
				case 2:
				case 6:
					// ip address 4 bytes
					byte[] ipbytes = new byte[4];
					for (int q = 0; q < 4; q++)
					{
						ipbytes[q] = bytes[1 + q];
					}
					IpAddr ip = new IpAddr(ipbytes);
					return ip;

				case 3:
					// port number 2 bytes
					int portnum = (bytes[1] << 8 | bytes[2]);
					return portnum;

				case 4:
					// timezone
					portnum = 0;
					// Casting through sbyte keeps the sign, so reply byte 0xFE gives -2.
					portnum = (sbyte)bytes[1];
					return portnum;

				case 5:
					// daylight savings
					portnum = 0;
					portnum = (sbyte)bytes[1];
					return portnum;
			}

			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(130);
			bytes.Add((byte)DataOffset);

			int num;
			switch (DataOffset)
			{
				case 0:
					// boolean
					num = (((bool)o) ? 1 : 0);
					bytes.Add((byte)num);
					break;

				case 1:
				case 2:
				case 6:
					// ip address 4 bytes
					IpAddr ip = (IpAddr)o;
					for (num = 0; num < 4; num++)
					{
						bytes.Add(ip.AddrBytes[num]);
					}
					break;

				case 3:
					// port number 2 bytes
					num = (int)o;
					// High byte first; the byte cast keeps the low 8 bits of num shifted right by
					// 8.
					int b0 = (num >> 8);
					int b1 = (num & 0xff);

					bytes.Add((byte)b0);
					bytes.Add((byte)b1);
					break;

				case 4:
					// timezone
					num = (int)o;

					// Masking stores a negative value in two's complement, so -2 is sent as 0xFE
					// and the read turns it back into -2.
					bytes.Add((byte)(num & 0xff));
					break;

				case 5:
					// daylight savings
					num = (int)o;

					bytes.Add((byte)(num & 0xff));
					break;
			}


			// Pads every request to 7 bytes, even for an unknown field that added no data. A
			// 3-byte boolean request gains four zeros, and a 6-byte IP request gains one.
			num = 7 - bytes.Count;
			for (; num > 0; num--)
			{
				bytes.Add(0);
			}

			Con.ExchangePacket(bytes);
		}
	}

	public class PgmRingStatus16 : PgmProtocol
	{
		/// <summary>
		/// Sent with 32 added, as the request's second byte.
		/// </summary>
		private int Idx;

		public PgmRingStatus16(int idx)
		{
			Idx = idx;
		}

        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(73);
			bytes.Add((byte)(Idx + 32));
			Con.ExchangePacket(bytes);

			// Only the listed reply bytes map to a state; any other byte gives Unknown.
			switch (bytes[1])
			{
				case 0x00:
					// off
					return RingIxnerenState.Off;

				case 0x20: // RLSetupS::TransSlave
					return RingIxnerenState.SlaveListen;		

				case 0x22: // RLSetupS::Idle1Slave
					return RingIxnerenState.SlaveLoop;

				case 0x2B:
					return RingIxnerenState.SlaveBackup;

				case 0x2F:
					return RingIxnerenState.SlaveFail;

				case 0x40:
					return RingIxnerenState.MasterCheck;

				case 0x44:
					return RingIxnerenState.MasterLoop;

				case 0x4B:
					return RingIxnerenState.MasterBackup;

				default:
					return RingIxnerenState.Unknown;
			}
		}
	}

	public class PgmOut : PgmProtocol
	{
		protected int DataOffset;
		protected int DataOffset2;
		/// <summary>
		/// Selects what the object carries. Values 1, 2 and 3 are bits 0x01, 0x02 and 0x04 of reply
		/// byte 1; value 4 is a 16-bit value from bytes 2 and 3, high byte first. Other values read
		/// as null.
		/// </summary>
		protected int What;

		public PgmOut(int d, int d2, int w)
		{
			DataOffset = d;
			DataOffset2 = d2;
			What = w;
		}

        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(113);
			bytes.Add(33);
			bytes.Add((byte)DataOffset);
			bytes.Add((byte)DataOffset2);
			Con.ExchangePacket(bytes);

			switch (What)
			{
				case 1:
					if ((bytes[1] & 0x01) > 0)
					{
						return true;
					}
					else
					{
						return false;
					}

				case 2:
					if ((bytes[1] & 0x02) > 0)
					{
						return true;
					}
					else
					{
						return false;
					}

				case 3:
					if ((bytes[1] & 0x04) > 0)
					{
						return true;
					}
					else
					{
						return false;
					}

				case 4:
					// Example: bytes 2 and 3 of 0x01 and 0x2C give 300.
					int val = (bytes[2] << 8 | bytes[3]);
					return val;
			}

			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(113);
			bytes.Add(33);
			bytes.Add((byte)DataOffset);
			bytes.Add((byte)DataOffset2);
			// Reads the current state first, so writing one bit or the 16-bit value leaves
			// everything else as the device reported it.
			Con.ExchangePacket(bytes);

			bool val;
			int bval;
			switch (What)
			{
				case 1:
					val = (bool)o;
					bval = bytes[1];
					bval &= ~(0x01);
					bval |= (val ? 0x01 : 0x00);
					bytes[1] = (byte)bval;
					break;

				case 2:
					val = (bool)o;
					bval = bytes[1];
					// Example: byte 1 of 0x05 with What 2 and true becomes 0x07.
					bval &= ~(0x02);
					bval |= (val ? 0x02 : 0x00);
					bytes[1] = (byte)bval;
					break;

				case 3:
					val = (bool)o;
					bval = bytes[1];
					bval &= ~(0x04);
					bval |= (val ? 0x04 : 0x00);
					bytes[1] = (byte)bval;
					break;

				case 4:
					bval = (int)o;

					bytes[2] = (byte)((bval >> 8) & 0xff);
					bytes[3] = (byte)(bval & 0xff);
					break;
			}

			// Sends the patched bytes 1 to 3 back after a different leading byte. If What is
			// outside 1 to 4, they go back unchanged.
			List<byte> bytes2 = new List<byte>();
			bytes2.Add(112);
			bytes2.Add(33);
			bytes2.Add((byte)DataOffset);
			bytes2.Add((byte)DataOffset2);
			bytes2.Add(bytes[1]);
			bytes2.Add(bytes[2]);
			bytes2.Add(bytes[3]);
			Con.ExchangePacket(bytes2);
		}
	}
	
	/// <summary>
	/// Issues raw requests over the Connection it is given, one packet per method call.
	/// </summary>
	public class PgmAudioFlash
	{
		protected Connection Con;

		public PgmAudioFlash(Connection c)
		{
			Con = c;
		}

		public int ReadFileSize(int addr)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(149);
			// Play and ReadDesc use the same leading byte with idx added to 0x60 and 0x70 instead.
			// The three ranges stay apart while addr is below 32 and idx is below 16.
			bytes.Add((byte)(addr + 64));
			Con.ExchangePacket(bytes);

			// The size is big-endian over reply bytes 1 to 4, so 0x00, 0x01, 0x00, 0x00 gives
			// 65536.
			int siz = bytes[1] << 24 | bytes[2] << 16 | bytes[3] << 8 | bytes[4];

			return siz;
		}

		public void WriteFileSize(int addr, int filesize)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(148);
			bytes.Add((byte)(addr + 64));

			bytes.Add((byte)(filesize >> 24 & 0xff));
			bytes.Add((byte)(filesize >> 16 & 0xff));
			bytes.Add((byte)(filesize >> 8 & 0xff));
			bytes.Add((byte)(filesize & 0xff));

			Con.ExchangePacket(bytes);
		}

		public byte[] ReadFlash16(int addr)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(145);
			// The address goes as three bytes, high to low, each cast keeping its low 8 bits:
			// 0x012345 sends 0x01, 0x23, 0x45. Bits above 23 are not sent.
			bytes.Add((byte)(addr >> 16));
			bytes.Add((byte)(addr >> 8));
			bytes.Add((byte)(addr));
			Con.ExchangePacket(bytes);

			byte[] ret = new byte[16];
			for(int q = 0; q < 16; q++)
			{
				ret[q] = bytes[1 + q];
			}

			return ret;
		}

		public void WriteFlash(int addr, byte[] bindata)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(144);
			// The length byte comes before the address and holds bindata.Length cast to byte.
			bytes.Add((byte)bindata.Length);
			bytes.Add((byte)(addr >> 16));
			bytes.Add((byte)(addr >> 8));
			bytes.Add((byte)(addr));

			// Always sends 16 data bytes. Only the first 16 of bindata are sent, and a shorter
			// block is filled with 0xFF.
			for (int q = 0; q < 16; q++)
			{
				if (q < bindata.Length)
				{
					bytes.Add(bindata[q]);
				}
				else
				{
					bytes.Add(0xff);
				}
			}

			Con.ExchangePacket(bytes);
		}

		public void Test()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(0x11);
			Con.ExchangePacket(bytes);
		}

		public void Play(int idx)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(149);
			bytes.Add((byte)(0x60 + idx));
			Con.ExchangePacket(bytes);
		}

		public void Erase4k(int addr)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(146);
			bytes.Add((byte)(addr >> 16));
			bytes.Add((byte)(addr >> 8));
			bytes.Add((byte)(addr));
			Con.ExchangePacket(bytes);
		}

		public string ReadDesc(int idx)
		{
			StringBuilder buildString = new StringBuilder();

			List<byte> bytes = new List<byte>();
			bytes.Add(149);
			bytes.Add((byte)(0x70 + idx));
			Con.ExchangePacket(bytes);
			for (int q = 0; q < 16; q++)
			{
				// Stops at the first 0x00 or 0xFF, so a description has at most 16 chars and
				// cannot contain either byte.
				if (bytes[1 + q] == 0x00 || bytes[1 + q] == 0xff) break;
				buildString.Append((char)bytes[1+q]);
			}

			return buildString.ToString();
		}

		public void WriteDesc(int idx, string s)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(148);
			bytes.Add((byte)(0x70 + idx));
			// Sends exactly 16 bytes: text is cut or zero-filled, and each char keeps only its low
			// byte.
			for (int q = 0; q < 16; q++)
			{
				if (q < s.Length)
				{
					bytes.Add((byte)s[q]);
				}
				else
				{
					bytes.Add(0x00);
				}
			}
			Con.ExchangePacket(bytes);
		}

		public void WriteSpeed(int addr)
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(150);
			bytes.Add(0);
			// After a zero byte, sends addr's bits 8 to 15, 0 to 7, 24 to 31, then 16 to 23. So
			// 0x12345678 goes as 0x56, 0x78, 0x12, 0x34.
			bytes.Add((byte)(addr >> 8));
			bytes.Add((byte)(addr));

			bytes.Add((byte)(addr >> 24));
			bytes.Add((byte)(addr >> 16));
			Con.ExchangePacket(bytes);
		}
	}
}
