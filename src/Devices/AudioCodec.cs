/*
 * Audio codec choices: one Vorbis option and three PCM options.
 */
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public enum AudioCodec { Vorbis16f44100, Pcm16f8000, Pcm16f16000, Pcm16f24000 }
}
