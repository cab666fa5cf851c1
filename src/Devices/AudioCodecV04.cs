/*
 * Audio codec choices for the V04 variant: A-law or µ-law.
 */
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public enum AudioCodecV04 { Alaw, Ulaw }
}
