/*
 * Exposes the BasicIxnerenConfig section of a config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface IBasicConfig
    {
        BasicIxnerenConfig Basic { get; }
    }
}
