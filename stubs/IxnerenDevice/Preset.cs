// Stand-in for an Ixneren device, for the lab: values the device is started with, for reads whose parsers take no
// zeros (e.g. the audio mode of a VoIP device, PgmAudioVoipV04): --write 94,01,01 holds as if the program had
// written the payload 94 01 01, so that the read 95 01 answers 00 01.
using System;
using System.Linq;

namespace IxnerenDevice
{
    partial class StandIn
    {
        public void Preset(string payload)
        {
            Write(payload.Split(',').Select(x => Convert.ToByte(x, 16)).ToArray());
        }
    }
}
