/*
 * Declares an internal contract exposing a get-only SlotList through Slots.
 */
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    internal interface ISlotsList
    {

        SlotList Slots { get; }

    }

}
