/*
 * Empty subclass of BaseConfig under the output remap name; it adds no members.
 */
namespace Rensatix.Devices
{
    public class OutputRemapBaseConfig : BaseConfig
    {
    }
}
