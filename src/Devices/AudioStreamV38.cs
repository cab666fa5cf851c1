/*
 * Names the nine audio stream fields by position, from 0 for Enabled up to 8 for MaxGain.
 */
namespace Rensatix.Devices
{
    // PgmAudioEvaV38 data offsets
    public enum AudioStreamV38
    {
        Enabled = 0,
        Mode = 1,
        MulticastIp = 2,
        MulicastPort = 3,
        Codec = 4,
        VolL = 5,
        VolR = 6,
        Gain = 7,
        MaxGain = 8
    }
}
