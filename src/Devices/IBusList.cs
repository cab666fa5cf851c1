/*
 * Exposes a read-only BusList under the name Buses.
 */
namespace Rensatix.Devices
{
    interface IBusList
    {
        BusList Buses { get; }        
    }
}
