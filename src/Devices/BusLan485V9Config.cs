/*
 * Typed bus settings, each held in the base property store: every getter casts what ReadProperty
 * returns for that property, and every setter hands the value to WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class BusLan485V9Config : BusBaseConfig
	{
		public BusExpOffsetMode Mode {
			get {
				return (BusExpOffsetMode)base.ReadProperty (() => this.Mode);
			}
			set {
				base.WriteProperty (() => this.Mode, value);
			}
		}

		public BusModeRingIo Port {
			get {
				return (BusModeRingIo)base.ReadProperty (() => this.Port);
			}
			set {
				base.WriteProperty (() => this.Port, value);
			}
		}

		public BusSpeed19k2 Speed {
			get {
				return (BusSpeed19k2)base.ReadProperty (() => this.Speed);
			}
			set {
				base.WriteProperty (() => this.Speed, value);
			}
		}

		/// <summary>
		/// DataBits is bounded by its attributes to 5 at the low end and 9 at the high end.
		/// </summary>
		[ValueMinValue(5)]
		[ValueMaxValue(9)]
		public int DataBits {
			get {
				return (int)base.ReadProperty (() => this.DataBits);
			}
			set {
				base.WriteProperty (() => this.DataBits, value);
			}
		}
	}
}
