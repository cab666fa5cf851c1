/*
 * Lifecycle states of an Ethernet link, plus Unknown.
 */
namespace Rensatix.Devices
{
public enum EthernetState { Detecting, Connecting, Communicating, Disconnecting, Unknown }
}
