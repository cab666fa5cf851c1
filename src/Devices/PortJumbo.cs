/*
 * Three port jumbo settings: Normal is zero and the default, then Jumbo2k and Jumbo10k.
 */
namespace Rensatix.Devices
{
    public enum PortJumbo
    {
        Normal,
        Jumbo2k,
        Jumbo10k
    }
}
