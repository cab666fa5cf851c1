/*
 * Three IO slot values: None is zero, Slot2G000 is one and Slot2G210 is two.
 */
namespace Rensatix.Devices
{
    public enum ProductBbSlotIo
    {
        None,
        Slot2G000,
        Slot2G210,
    }
}
