/*
 * Audio codec choices for the V37 variant: three PCMA options and MP3.
 */
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public enum AudioCodecV37 { Pcma8000, Pcma16000, Pcma24000, Mp3f44100 }
}
