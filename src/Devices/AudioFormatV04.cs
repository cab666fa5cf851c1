/*
 * Audio format choices for V04, of which only one member is defined.
 */
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public enum AudioFormatV04 { Sam8Res8 }
}
