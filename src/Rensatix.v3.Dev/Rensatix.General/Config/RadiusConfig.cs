namespace Rensatix.Config
{

    public class RadiusBaseConfig : BaseConfig
    {
    }
}
