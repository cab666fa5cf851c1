/*
 * Direction of an audio channel: input or output.
 */
namespace Rensatix.Devices
{
    public enum AudioMode { Input, Output }
}
