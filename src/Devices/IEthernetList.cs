/*
 * Exposes a read-only EthernetList under the name Eths.
 */
namespace Rensatix.Devices
{
    interface IEthernetList
    {
        EthernetList Eths { get; }
    }
}
