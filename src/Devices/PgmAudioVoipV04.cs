/*
 * Reads and writes one audio setting of a device, chosen by the DataOffset given to the
 * constructor, as a short byte packet through Con. ReadObject sends 0x95 and the offset and
 * decodes the reply into an enum, int or IpAddr depending on the offset. WriteObject sends 0x94,
 * the offset and the encoded value, zero-padded to six bytes.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	/// <summary>
	/// Typ Britannia 20 Audio-Vorverarbeitung
	/// </summary>
	internal class PgmAudioVoipV04 : PgmProtocol
	{
		protected int DataOffset = 0;

		public PgmAudioVoipV04(int d)
		{
			DataOffset = d;
		}

		#region PgmProtocol Members

		protected override object ReadObject()
		{
			List<byte> LocRc = new List<byte>();

			LocRc.Add(0x95);
			LocRc.Add((byte)(DataOffset));

			// The reply is read from LocRc after this call, so the code relies on ExchangePacket
			// leaving the device's answer in the same list, with value bytes starting at index 1.
			Con.ExchangePacket(LocRc);
			int a;
			byte[] LocIp;
			IpAddr b;

			switch (DataOffset)
			{
				case 0x01:		// Mode
					switch (LocRc[1])
					{
						case 0x01:	return (AudioModeV04.Player);
						case 0x02:	return (AudioModeV04.Recorder);
						case 0x03:	return (AudioModeV04.Both);
					}
					// A reply byte outside the known codes gives null.
					return null;

				case 0x02:		// Codec/Compression
					switch (LocRc[1])
					{
						case 0x01:	return (AudioCodecV04.Alaw);
						case 0x02:	return (AudioCodecV04.Ulaw);
					}
					return null;

				case 0x03:		// Format
					switch (LocRc[1])
					{
						case 0x01:	return (AudioFormatV04.Sam8Res8);
					}
					return null;

				case 0x04:		// Attenuation-Left
				case 0x05:		// Attenuation-Right
					return (int)LocRc[1];

				case 0x10:		// Port to be used
				case 0x11:		// Port as reported
					// Big-endian: reply bytes 0x1F and 0x90 give 0x1F90 = 8080.
					return (int)((LocRc[1] << 8) | LocRc[2]);

				case 0x20:		// RTP Destination-Address
				case 0x30:		// Record Source-Address
					LocIp = new byte[4];
					for (a = 0; a < 4; ++a)
						LocIp[a] = LocRc[1 + a];
					b = new IpAddr(LocIp);
					return (b);

				case 0x40:		// Starttime	
					// Four bytes, most significant first: 0x00, 0x01, 0x00, 0x00 give 65536.
					a = (int)((LocRc[1] << 24) | (LocRc[2] << 16) | (LocRc[3] << 8) | LocRc[4]);
					return (a);
			}

			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> LocRc = new List<byte>();

			LocRc.Add(0x94);
			LocRc.Add((byte)(DataOffset));
			int a, b, c, d;
			IpAddr LocIp;

			switch (DataOffset)
			{
				case 0x01:		// Mode
					switch((AudioModeV04)(o))
					{
						case AudioModeV04.Player:	LocRc.Add(0x01);	break;
						case AudioModeV04.Recorder:	LocRc.Add(0x02);	break;
						case AudioModeV04.Both:		LocRc.Add(0x03);	break;
					}
					break;

				case 0x02:		// Codec/Compression
					switch((AudioCodecV04)(o))
					{
						case AudioCodecV04.Alaw:	LocRc.Add(0x01);	break;
						case AudioCodecV04.Ulaw:	LocRc.Add(0x02);	break;
					}
					break;

				case 0x03:		// Format
					switch ((AudioFormatV04)(o))
					{
						case AudioFormatV04.Sam8Res8:	LocRc.Add(0x01);	break;
					}
					break;

				case 0x04:		// Attenuation left
				case 0x05:		// Attenuation right
					a = (int)(o);
					LocRc.Add((byte)(a));
					break;

				case 0x10:		// Port
				case 0x11:
					a = (int)(o);
					b = (byte)(a >> 8);
					c = (byte)(a & 0xff);
					LocRc.Add((byte)(b));
					LocRc.Add((byte)(c));
					break;

				case 0x20:		// Destination-Address
				case 0x30:
					LocIp = (IpAddr)(o);
					for (a = 0; a < 4; a++)
						LocRc.Add(LocIp.AddrBytes[a]);
					break;

				case 0x40:		// Starttime
					a = (int)(o);
					b = (byte)((a & 0xFF000000) >> 24);
					c = (byte)((a & 0x00FF0000) >> 16);
					d = (byte)((a & 0x0000FF00) >> 8);
					int e = (byte)((a & 0x000000FF));
					LocRc.Add((byte)(b));
					LocRc.Add((byte)(c));
					LocRc.Add((byte)(d));
					LocRc.Add((byte)(e));
					break;
				// An offset not listed sends nothing.
				default:
					return;
			}

			// Pads the packet to six bytes: a mode write [0x94, 0x01, 0x02] gets three zeros, a
			// port write gets two, and an address write already has six.
			a = 6 - LocRc.Count;
			for(;a > 0;--a)
				LocRc.Add(0);

			Con.ExchangePacket(LocRc);
		}

		#endregion
	}
}
