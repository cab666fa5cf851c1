/*
 * Internal contract giving implementers a get-only StaticMacList property named StaticMac.
 */
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    internal interface IStaticMacList
    {

        StaticMacList StaticMac { get; }

    }

}
