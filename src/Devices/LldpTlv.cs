/*
 * Holds one LLDP TLV as a subtype number and a byte payload. The payload is cloned on every set,
 * and two objects are equal when they share a runtime type, a subtype and payload bytes.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Rensatix.Devices
{
	public class LldpTlv
	{
		private byte[] data;
		private int sub;
		public int Subtype {
			get {
				return this.sub;
			}
			set {
				this.sub = value;
			}
		}

		public override bool Equals (object obj)
		{
			// GetType returns the runtime type, so a PortTlv never equals a plain LldpTlv, and
			// PortTlv's extra fields are not compared.
			if (obj == null || !base.GetType ().Equals (obj.GetType ())) {
				return false;
			}
			LldpTlv lldpTlv = (LldpTlv)obj;
			return this.Data.SequenceEqual(lldpTlv.Data) && this.Subtype == lldpTlv.Subtype;
		}

        public LldpTlv()
        {
            Data = new byte[128];
        }

        public LldpTlv(int subtype, byte[] data)
        {
            Data = new byte[128];

            Subtype = subtype;
            // This replaces the 128-byte array set just above with a clone of data, so the stored
            // length is whatever the caller's array has.
            Data = data;
        }

		public byte[] Data {
			get {
				return this.data;
			}
			set {
				// Clone is called on value, so assigning null throws.
				this.data = (byte[])value.Clone ();
			}
		}
	}
}
