/*
 * Empty PinBaseConfig subclass whose parameterless constructor does nothing.
 */
namespace Rensatix.Devices
{
	public class InputPinBaseConfig : PinBaseConfig
	{
		public InputPinBaseConfig()
		{
		}
	}
}
