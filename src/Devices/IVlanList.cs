/*
 * Internal contract requiring a get-only Vlan property holding a VlanList.
 */
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    internal interface IVlanList
    {

        VlanList Vlan { get; }

    }

}
