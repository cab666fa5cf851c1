/*
 * Exposes a read-only CmList through a single property.
 */
namespace Rensatix.Devices
{
    interface ICmList
    {
        CmList Cm { get; }
    }
}
