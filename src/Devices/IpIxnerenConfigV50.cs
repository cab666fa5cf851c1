/*
 * Version-specific configuration type that adds no members to IpIxnerenConfig.
 */
namespace Rensatix.Devices
{
    public class IpIxnerenConfigV50 : IpIxnerenConfig
    {
        public IpIxnerenConfigV50()
        { 
        }

    }
}
