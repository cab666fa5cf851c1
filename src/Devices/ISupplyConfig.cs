/*
 * Internal contract requiring a get-only Supply property of type SupplyPriSecStatus.
 */
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    internal interface ISupplyConfig
    {

        SupplyPriSecStatus Supply { get; }

    }

}
