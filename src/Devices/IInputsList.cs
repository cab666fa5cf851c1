/*
 * Exposes the input pins as a read-only InputPinList.
 */
namespace Rensatix.Devices
{
    interface IInputsList
    {
        InputPinList Inputs {get;}
    }
}
