/*
 * Temperature status that adds a decimal Board value stored through ReadProperty and
 * WriteProperty.
 */
namespace Rensatix.Devices
{
	public class TemperatureBoardStatus : TemperatureBaseStatus
	{
		public decimal Board
		{
			get { return (decimal)ReadProperty(() => Board); }
			set { WriteProperty(() => Board, value); }
		}
	}
}
