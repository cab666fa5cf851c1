/*
 * Four initial-priority options: Port is zero, Tag one, IP two, TagIP three.
 */
namespace Rensatix.Devices
{
    public enum PortPriority6097Inital
    {
        Port,
        Tag,
        IP,
        TagIP
    }
}
