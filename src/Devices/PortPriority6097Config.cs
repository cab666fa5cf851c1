/*
 * Adds nothing to PortPriorityBaseConfig; it only gives the base behaviour a type of its own.
 */
using Rensatix.Resources;


namespace Rensatix.Devices
{
    public class PortPriority6097Config : PortPriorityBaseConfig
    {
    }
}
