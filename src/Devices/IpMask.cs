/*
 * Holds an IPv4 netmask as four bytes and converts it to and from dotted decimal text.
 * IsValidString checks text before Parse, which does no checking of its own. isValidMask tests
 * that the set bits run without gaps from the top, and getStandardMask picks the classful default
 * mask from an address's first byte.
 */
using System;
using System.Text;

namespace Rensatix.Devices
{
	public class IpMask
	{
		byte[] _maskBytes;

		public IpMask ()
		{
			MaskBytes = new byte[4];
		}

		public static IpMask Parse (string s)
		{
			IpMask mask = new IpMask ();
			// Only the first four parts are read, so "255.255.255.0.9" parses as 255.255.255.0.
			string[] parts = s.Split ('.');
			for (int i = 0; i < 4; i++) {
				mask.MaskBytes[i] = Byte.Parse (parts[i]);
			}

			return mask;
		}

		public static bool IsValidString (string s)
		{
			string[] parts = s.Split ('.');
			if (parts.Length != 4)
				return false;
			for (int i = 0; i < 4; i++) {
				int octet;
				if (!int.TryParse (parts[i], out octet))
					return false;
				// int.TryParse accepts a sign, so "-1" gets past the parse and is rejected here.
				if (octet < 0 || octet > 255)
					return false;
			}
			return true;
		}

		public byte[] MaskBytes {
			get {
				return _maskBytes;
			}
			protected set {
				_maskBytes = value;
			}
		}

		public override string ToString ()
		{
			StringBuilder sb = new StringBuilder ();
			for (int i = 0; i < MaskBytes.Length; i++) {
				if (i > 0) {
					sb.Append (".");
				}
				sb.AppendFormat ("{0}", MaskBytes[i]);
			}
			return sb.ToString ();

		}

		public override bool Equals (object obj)
		{
			if (obj is IpMask) {
				IpMask o = (IpMask)obj;
				for (int i = 0; i < 4; i++) {
					if (o.MaskBytes[i] != MaskBytes[i]) {
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public bool isValidMask ()
		{
			uint a;
			a = (((uint)MaskBytes[0] << 24) + ((uint)MaskBytes[1] << 16) + ((uint)MaskBytes[2] << 8) + ((uint)MaskBytes[3]));
			if (((~a) & ((~a) + 1)) == 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// A first byte of 0 or 224 and above falls to the last branch and gets 255.0.0.0.
		/// </summary>
		public static IpMask getStandardMask (IpAddr ipa)
		{
			//class A
			if (ipa.AddrBytes[0] > 0 && ipa.AddrBytes[0] < 128)
				return IpMask.Parse ("255.0.0.0");
			//class B
			else if (ipa.AddrBytes[0] >= 128 && ipa.AddrBytes[0] < 192)
				return IpMask.Parse ("255.255.0.0");
			//class C
			else if (ipa.AddrBytes[0] >= 192 && ipa.AddrBytes[0] < 224)
				return IpMask.Parse ("255.255.255.0");
			//class further
			else
				return IpMask.Parse ("255.0.0.0");
		}
	}
}
