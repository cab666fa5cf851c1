// Stand-in for an Ixneren device, for the lab: the audio clip flash (PgmAudioFlash, AudioFileForm): 8 clips of
// 64 KiB, clip i at i * 0x10000. 90 len a2 a1 a0 data[16] writes len bytes, 91 a2 a1 a0 reads 16, 92 a2 a1 a0
// erases the 4 KiB sector (to FF). The clip sizes and descriptions (94/95 40+i, 70+i) are kept as other writes.
using System;

namespace IxnerenDevice
{
    partial class StandIn
    {
        readonly byte[] _audio = Erased(8 * 0x10000);

        byte[] AudioFlash(Session s, byte[] q)
        {
            if (q.Length < 4)
                return new byte[] { 1 };
            int addr = (q[0] == 0x90 ? q[2] << 16 | q[3] << 8 | q[4] : q[1] << 16 | q[2] << 8 | q[3]) % _audio.Length;
            switch (q[0])
            {
                case 0x91:
                    byte[] r = new byte[16];
                    Array.Copy(_audio, addr, r, 0, Math.Min(16, _audio.Length - addr));
                    return Ok(r);
                case 0x92:
                    return Master(s, () => Array.Copy(Erased(0x1000), 0, _audio, addr & ~0xFFF, 0x1000));
                default:
                    return Master(s, () => Array.Copy(q, 5, _audio, addr, Math.Min(Math.Min(q[1], q.Length - 5), _audio.Length - addr)));
            }
        }

        static byte[] Erased(int n)
        {
            byte[] b = new byte[n];
            for (int i = 0; i < n; i++)
                b[i] = 0xFF;
            return b;
        }
    }
}
