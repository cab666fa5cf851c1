/*
 * Empty config group type for security settings, derived directly from BaseConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SecurityBaseConfig : BaseConfig
    {
    }
}
