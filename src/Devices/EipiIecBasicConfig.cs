/*
 * Holds configuration values as properties backed by the base class's ReadProperty and
 * WriteProperty, with each getter casting the stored object back to its declared type. Besides an
 * enable flag and three byte-sized numbers, it keeps six partner IP addresses.
 */
using Rensatix.Attributes;
namespace Rensatix.Devices
{
	public class EipiIecBasicConfig : EipiBaseConfig
	{
		public bool Enabled {
			get { return (bool)ReadProperty (() => Enabled); }
			set { WriteProperty (() => Enabled, value); }
		}

		/// <summary>
		/// AreaNumber, ComponentNumber and TimeResend each carry the range 0 to 255, the span of
		/// one byte.
		/// </summary>
		[ValueMinValue (0), ValueMaxValue (255)]
		public int AreaNumber {
			get { return (int)ReadProperty (() => AreaNumber); }
			set { WriteProperty (() => AreaNumber, value); }
		}

		[ValueMinValue (0), ValueMaxValue (255)]
		public int ComponentNumber {
			get { return (int)ReadProperty (() => ComponentNumber); }
			set { WriteProperty (() => ComponentNumber, value); }
		}
		[ValueMinValue (0), ValueMaxValue (255)]
		public int TimeResend {
			get { return (int)ReadProperty (() => TimeResend); }
			set { WriteProperty (() => TimeResend, value); }
		}

		/// <summary>
		/// All six partners follow one pattern, and the lambda names the property being read or
		/// written. A new partner therefore needs its own property with its own name inside the
		/// lambda.
		/// </summary>
		public IpAddr Partner1 {
			get { return (IpAddr)ReadProperty (() => Partner1); }
			set { WriteProperty (() => Partner1, value); }
		}
		
		public IpAddr Partner2 {
			get { return (IpAddr)ReadProperty (() => Partner2); }
			set { WriteProperty (() => Partner2, value); }
		}

		public IpAddr Partner3 {
			get { return (IpAddr)ReadProperty (() => Partner3); }
			set { WriteProperty (() => Partner3, value); }
		}

		public IpAddr Partner4 {
			get { return (IpAddr)ReadProperty (() => Partner4); }
			set { WriteProperty (() => Partner4, value); }
		}

		public IpAddr Partner5 {
			get { return (IpAddr)ReadProperty (() => Partner5); }
			set { WriteProperty (() => Partner5, value); }
		}

		public IpAddr Partner6 {
			get { return (IpAddr)ReadProperty (() => Partner6); }
			set { WriteProperty (() => Partner6, value); }
		}
	}
}
