namespace Rensatix.Config
{
    using Rensatix.Converters;

    public class RadiusBaseConfig : BaseConfig
    {
    }
}
