/*
 * Camera model choice: Axis or any other model.
 */
namespace Rensatix.Devices
{
    public enum CamModel
    {
        Other, Axis
    }
}
