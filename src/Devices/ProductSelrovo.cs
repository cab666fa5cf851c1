/*
 * Five Zaltanor product models with values zero to four; Unknown is last at five.
 */
namespace Rensatix.Devices
{
    public enum ProductSelrovo
    {
        ZaltanorT1,
        ZaltanorTH1,
        ZaltanorH2O,
        ZaltanorD6,
        ZaltanorD16,
        Unknown
    }
}
