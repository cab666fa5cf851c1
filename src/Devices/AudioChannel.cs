/*
 * Selects the left or the right channel of an audio stream.
 */
namespace Rensatix.Devices
{
    public enum AudioChannel { Left, Right };
}
