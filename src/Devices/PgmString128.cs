/*
 * Stores a string of up to 128 bytes at DataOffset, transferred in 16-byte chunks addressed by
 * their byte offset. Command 0x87 reads and 0x86 writes; each reply carries its chunk's data from
 * index 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rensatix.Devices
{
	public class PgmString128 : PgmProtocol
	{
		protected int DataOffset;

		public PgmString128(int d)
		{
			DataOffset = d;
		}

		protected override object ReadObject()
		{
			List<byte> dt = new List<byte>();
			StringBuilder ss = new StringBuilder();

			for (int i = 0; i < 128; i += 16)
			{
				dt.Clear();

				dt.Add(0x87);
				dt.Add((byte)DataOffset);
				dt.Add((byte)i);

				Con.ExchangePacket(dt);

				for (int j = 0; j < 16; j++)
				{
					int ch = dt[1 + j];
					// A zero or 0xFF byte ends the string, so the remaining chunks are not
					// requested.
					if (ch == 0 || ch == 255)
						return ss.ToString();
					ss.Append((char)ch);
				}
			}
			return (ss.ToString());
		}

		protected override void WriteObject(object o)
		{
			List<byte> dt = new List<byte>();
			List<byte> ss = new List<byte>();

			string s = (string)o;
			// Each character is cast to a byte, keeping its low 8 bits; the buffer is padded with
			// zeros to 128 bytes, and characters past 128 are dropped.
			for (int j = 0; j < 128; j++)
			{
				if (j < s.Length)
					ss.Add((byte)s[j]);
				else
					ss.Add(0);
			}

			// Writing starts at the chunk holding the first byte after the text and works down to
			// 0; chunks above that are not sent. For example, length 20 sends chunks 16 and 0, and
			// length 32 sends chunk 32, which is all zeros and so supplies the terminator. The cap
			// of 112 keeps the last chunk inside the 128-byte buffer.
			int first = Math.Min((s.Length / 16) * 16, 112);
			for (int i = first; i >= 0; i -= 16)
			{
				dt.Clear();

				dt.Add(0x86);
				dt.Add((byte)DataOffset);
				dt.Add((byte)i);

				for (int j = 0; j < 16; j++)
				{
					dt.Add(ss[i + j]);
				}

				Con.ExchangePacket(dt);
			}
		}
	}
}
