/*
 * Empty base for IP configs; it adds nothing to BaseConfig.
 */
namespace Rensatix.Devices
{
	public class IpBaseConfig : BaseConfig
	{
		
	}
}
