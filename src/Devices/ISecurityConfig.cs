/*
 * Exposes the security section of a config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface ISecurityConfig
    {
        SecurityIxnerenConfig Security { get; }
    }
}
