/*
 * PpxEnumConverter bound to PortJumbo through its base constructor.
 */
namespace Rensatix.Devices
{
    public class PortJumboConverter : PpxEnumConverter
    {
        public PortJumboConverter() : base(typeof(PortJumbo))
        {
        }
    }
}
