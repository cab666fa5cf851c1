using System;
using System.Text;

namespace SnmpSharpNet
{
	/// <summary>
	/// Represent a v2party clock SNMP data type.
	/// </summary>
	public class V2PartyClock : UInteger32, ICloneable
	{
		/// <summary>
		/// V2 Party Clock default constructor
		/// </summary>
		public V2PartyClock() : base() { _asnType = SnmpConstants.SMI_PARTY_CLOCK; }

		/// <summary>
		/// V2 Party clock copy constructor
		/// </summary>
		/// <param name="second">Initialize using other SnmpApplicationType derived value.
		/// Supported other ApplicationType are V2PartyClock and UnsignedInteger32(Guage).</param>
		public V2PartyClock(V2PartyClock second) : base(second) { _asnType = SnmpConstants.SMI_PARTY_CLOCK; }

		/// <summary>
		/// Initialize V2 party clock with UInteger32.
		/// </summary>
		/// <param name="uint32">SMI UInteger32 value.</param>
		public V2PartyClock(UInteger32 uint32) : base(uint32) { _asnType = SnmpConstants.SMI_PARTY_CLOCK; }

		/// <summary>
		/// Clone V2 Party Clock
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The copy constructor keeps the SMI_PARTY_CLOCK tag on the clone.
			return new V2PartyClock(this);
		}

		/// <summary>
		/// Print v2 clock value as a formatted days-hours-minutes-seconds-hundredths string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			StringBuilder ret = new StringBuilder();

			// Value counts hundredths of a second, so 8640000 is one day, 360000 one hour and 6000
			// one minute.
			long t = Value;
			long p;

			// Each unit is printed even when it is zero, so 0 gives "0d 0h 0m 0s 0ms".
			if ((p = t/8640000) > 0) {
				ret.Append(p).Append("d ");
				t %= 8640000;
			} else
				ret.Append("0d ");

			if ((p = t/360000) > 0) {
				ret.Append(p).Append("h ");
				t %= 360000;
			} else
				ret.Append("0h ");

			if ((p = t/6000) > 0) {
				ret.Append(p).Append("m ");
				t %= 6000;
			} else
				ret.Append("0m ");

			if ((p = t/100) > 0) {
				ret.Append(p).Append("s ");
				t %= 100;
			} else
				ret.Append("0s ");
				
			// The remainder is in hundredths, so ms is always a multiple of 10. For example,
			// 9006150 gives "1d 1h 1m 1s 500ms".
			ret.Append(t*10).Append("ms");

			return ret.ToString();
		}
	}
}
