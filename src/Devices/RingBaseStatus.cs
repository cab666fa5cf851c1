/*
 * Declares a subclass of BaseStatus that adds no members.
 */
using System.Management;

namespace Rensatix.Devices
{
    public class RingBaseStatus : BaseStatus
    {
    }
}
