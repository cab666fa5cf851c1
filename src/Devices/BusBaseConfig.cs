/*
 * Shared base of the bus configs; it adds nothing to IndexConfig.
 */
namespace Rensatix.Devices
{
	public class BusBaseConfig : IndexConfig
	{
		public BusBaseConfig () : base()
		{
		}
	}
}
