/*
 * Lists the button kinds that the ValueButton attribute accepts on config properties.
 */
namespace Rensatix.Attributes
{
    public enum ValueButtonEnum
    {
        AudioFiles, SelrovoDeviceList, SelrovoEventWrite, SelrovoScan, SelrovoStop, SelrovoStart
    }
}
