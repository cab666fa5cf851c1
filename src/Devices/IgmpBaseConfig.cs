/*
 * Empty BaseConfig subclass whose constructor only calls the base constructor.
 */
namespace Rensatix.Devices
{
    public class IgmpBaseConfig : BaseConfig
    {
        public IgmpBaseConfig() : base()
        {
        }
    }
}
