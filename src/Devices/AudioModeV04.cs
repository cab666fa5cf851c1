/*
 * Audio role choices for V04: player, recorder, or both.
 */
namespace Rensatix.Devices
{
    public enum AudioModeV04 { Player, Recorder, Both }
}
