/*
 * Empty BaseConfig subclass whose constructor only calls the base constructor.
 */
namespace Rensatix.Devices
{
    public class DnsBaseConfig : BaseConfig
    {
        public DnsBaseConfig() : base()
        {
        }
    }
}
