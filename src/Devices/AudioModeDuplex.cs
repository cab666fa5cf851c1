/*
 * Audio direction choices that add duplex to input and output.
 */
namespace Rensatix.Devices
{
    public enum AudioModeDuplex { Input, Output, Duplex }
}
