/*
 * SFP compatibility choices: Auto is zero and the default, and two forced settings follow.
 */
namespace Rensatix.Devices
{
    public enum PortSfpCompatibility
    {
        Auto,
        Force100,
        Force1000
    }
}
