/*
 * Input pin config that adds only a Negation flag, kept in the base property store.
 */
namespace Rensatix.Devices
{
	public class InputPinEvaConfig : Rensatix.Devices.InputPinBaseConfig
	{
		public bool Negation {
			get {
				return (bool)base.ReadProperty (() => this.Negation);
			}
			set {
				base.WriteProperty (() => this.Negation, value);
			}
		}
	}
}
