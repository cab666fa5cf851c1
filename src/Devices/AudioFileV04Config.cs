/*
 * Audio file config whose only own value, Files, always reads true, ignores writes and is hidden
 * from display.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class AudioFileV04Config : AudioBaseConfig
    {
        [ValueButton(ValueButtonEnum.AudioFiles)]
        [ValueDoNotDisplay]
        public bool Files { get { return (true); } set { } }

        public AudioFileV04Config() : base() { }
    }
}
