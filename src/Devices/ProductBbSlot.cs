/*
 * Slot variants: None is zero, followed by five named slot products.
 */
namespace Rensatix.Devices
{
    public enum ProductBbSlot
    {
        None,
        Slot2G230,
        Slot200M230,
        Slot2G040,
        Slot200M500,
        Slot2G228
    }
}
