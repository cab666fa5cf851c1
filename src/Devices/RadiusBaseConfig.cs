/*
 * An empty BaseConfig subtype that adds no properties of its own.
 */
namespace Rensatix.Devices
{

    public class RadiusBaseConfig : BaseConfig
    {
    }
}
