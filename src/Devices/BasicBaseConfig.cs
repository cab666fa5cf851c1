/*
 * Adds nothing to BaseConfig except a public parameterless constructor.
 */
namespace Rensatix.Devices
{
    public class BasicBaseConfig : BaseConfig
    {
        public BasicBaseConfig()
        {
        }
    }
}
