/*
 * Tag handling choices: None is zero, Insertion is one and Removal is two.
 */
namespace Rensatix.Devices
{
    public enum PortVlan8995Tag
    {
        None,
        Insertion,
        Removal
    }
}
