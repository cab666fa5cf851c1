using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// システムログのCfgグループ
    /// </summary>
    public class SyslogBaseConfig : BaseConfig
    {
    }
}
