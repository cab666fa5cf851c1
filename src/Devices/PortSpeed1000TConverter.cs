/*
 * PpxEnumConverter bound to PortSpeed1000T through its base constructor.
 */
namespace Rensatix.Devices
{
    public class PortSpeed1000TConverter : PpxEnumConverter
    {
        public PortSpeed1000TConverter() : base(typeof(PortSpeed1000T))
        {
        }
    }
}
