/*
 * Exposes bus settings as typed properties, each read and written through the base class's
 * property store with a lambda that names the property itself.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class BusLan485V20Config : BusBaseConfig
	{
		public BusModeLan485V20 Mode {
			get { return (BusModeLan485V20)ReadProperty (() => Mode); }
			set { WriteProperty (() => Mode, value); }
		}

		public BusDevExpcMap DevExpcMap {
			get { return (BusDevExpcMap)ReadProperty (() => DevExpcMap); }
			set { WriteProperty (() => DevExpcMap, value); }
		}

		public BusSpeed57k6 Speed {
			get { return (BusSpeed57k6)ReadProperty (() => Speed); }
			set { WriteProperty (() => Speed, value); }
		}

		/// <summary>
		/// Declared range is 5 to 9 inclusive.
		/// </summary>
		[ValueMinValue (5), ValueMaxValue (9)]
		public int DataBits {
			get { return (int)ReadProperty (() => DataBits); }
			set { WriteProperty (() => DataBits, value); }
		}
	}
}
