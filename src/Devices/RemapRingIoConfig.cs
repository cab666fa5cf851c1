/*
 * Remap settings held in the base property store: input segments, output devices and output pins
 * as MultiBools, plus a negation flag and a mode. Every getter casts what ReadProperty returns for
 * that property, and every setter passes the value to WriteProperty.
 */
namespace Rensatix.Devices
{
	public class RemapRingIoConfig : RemapBaseConfig
	{
		public MultiBools InputSegments {
			get {
				return (MultiBools)base.ReadProperty (() => this.InputSegments);
			}
			set {
				base.WriteProperty (() => this.InputSegments, value);
			}
		}

		public MultiBools OutputDevices {
			get {
				return (MultiBools)base.ReadProperty (() => this.OutputDevices);
			}
			set {
				base.WriteProperty (() => this.OutputDevices, value);
			}
		}

		public MultiBools OutputPins {
			get {
				return (MultiBools)base.ReadProperty (() => this.OutputPins);
			}
			set {
				base.WriteProperty (() => this.OutputPins, value);
			}
		}

		public bool Negation {
			get {
				return (bool)base.ReadProperty (() => this.Negation);
			}
			set {
				base.WriteProperty (() => this.Negation, value);
			}
		}

		/// <summary>
		/// Mode is read back by casting the stored object to RemapRingIoMode, so it must hold a
		/// value of that enum type.
		/// </summary>
		public RemapRingIoMode Mode {
			get {
				return (RemapRingIoMode)base.ReadProperty (() => this.Mode);
			}
			set {
				base.WriteProperty (() => this.Mode, value);
			}
		}
	}
}
