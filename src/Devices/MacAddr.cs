/*
 * Holds a six-byte MAC address and converts it to and from colon-separated hexadecimal text, with
 * byte-wise equality and a hash built from the same bytes.
 */
using System;
using System.Text;

namespace Rensatix.Devices
{
	public class MacAddr
	{
		byte[] _macBytes;

		public MacAddr ()
		{
			MacBytes = new byte[6];
		}

		/// <summary>
		/// Copies exactly six bytes: extra bytes are ignored, and an array shorter than six throws
		/// IndexOutOfRangeException.
		/// </summary>
		public MacAddr (byte[] mac) : this ()
		{
			for (int i = 0; i < MacBytes.Length; i++) {
				MacBytes[i] = mac[i];
			}
		}

		public byte[] MacBytes {
			get {
				return _macBytes;
			}
			protected set {
				_macBytes = value;
			}
		}

		public static MacAddr Parse (string s)
		{
			MacAddr mac = new MacAddr ();
			string[] parts = s.Split (':');
			for (int i = 0; i < 6; i++) {
				// HexNumber takes "0a" as well as "0A". Parse does not check the part count, so
				// IsValidString is the check to call first.
				mac.MacBytes[i] = byte.Parse (parts[i], System.Globalization.NumberStyles.HexNumber);
			}

			return mac;
		}
		
		public static bool IsValidString(string s)
		{
			string[] parts = s.Split(':');
			if (parts.Length != 6) return false;
			for (int i = 0; i < 6; i++) {
				int octet;
				// A hex part can exceed a byte: "1FF" parses to 511 and the range check rejects
				// it.
				if (!int.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out octet)) return false;
				if (octet < 0 || octet > 255) return false;
			}
			
			return true;
		}
		

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			for (int i = 0; i < MacBytes.Length; i++) {
				if (i > 0) {
					sb.Append (":");
				}
				// X2 pads to two uppercase digits, so byte 10 prints as "0A".
				sb.AppendFormat ("{0:X2}", MacBytes[i]);
			}
			return sb.ToString ();
		}

		public override bool Equals (object obj)
		{
			if (obj is MacAddr) {
				MacAddr o = (MacAddr)obj;
				for (int i = 0; i < 6; i++) {
					if (o.MacBytes[i] != MacBytes[i]) {
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode ()
		{
			int hash = 17;
			for (int i = 0; i < 6; i++) {
				// unchecked lets the product wrap instead of throwing in a checked build. For an
				// address of all zeros, the hash is 17 multiplied by 31 six times.
				hash = unchecked (hash * 31 + MacBytes[i]);
			}
			return hash;
		}
	}
}
