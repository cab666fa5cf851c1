// Stand-in for an Ixneren device, for the lab: its boot loader (EthBootIxnerenConnection, DeviceIxnerenBoot) and the
// flash access of the 32-bit modules (the 36/37 wrappers of UpgradeProcessIxnerenDeviceForm over the normal session).
// A firmware image tells its version in its first byte (Pgm devices: page 0, 32-bit modules: flash 0x200000);
// the lab's firmware files are made that way, and the device reports that version once it runs the image.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxnerenDevice
{
    partial class StandIn
    {
        static readonly byte[] BootHeader = { 0x04, 0x01, 0x5A };

        int _bootAt = int.MaxValue;     // the boot (restart count) that comes up in the boot loader
        readonly Dictionary<int, byte[]> _pages = new Dictionary<int, byte[]>();   // pages written in boot mode
        readonly Dictionary<int, byte> _flash = new Dictionary<int, byte>();       // 32-bit modules: flash, erased = FF
        readonly byte[] _cpu = new byte[0x8000];                                   // 32-bit modules: CPU memory

        public bool InBoot
        {
            get { return Boots == _bootAt; }
        }

        /// <summary>
        /// Starts the device in its boot loader (--boot).
        /// </summary>
        public void StartInBoot()
        {
            _bootAt = Boots;
        }

        /// <summary>
        /// 30 00 (PgmDoBoot true) takes a Master into the boot loader, 30 A5 restarts (a User may);
        /// a 32-bit module whose flag at CPU 0x7E00 is 04 01 then runs the CPU image in its flash.
        /// </summary>
        byte[] DoBoot(Session s, byte[] q)
        {
            if (q.Length > 1 && q[1] == 0)
                return Master(s, () => { _bootAt = Boots + 1; Restart(); });
            return Allowed(s, 1, () =>
            {
                if (_cpu[0x7E00] == 4 && _cpu[0x7E01] == 1)
                {
                    Version = FlashByte(0x200000);
                    _cpu[0x7E00] = _cpu[0x7E01] = 0;
                }
                Restart();
            });
        }

        /// <summary>
        /// Frames in boot mode: the boot discovery (04 01 5A + 01 01 5A 01, from EthBootIxnerenConnection.GetIpAddressList)
        /// and the raw commands 01 test, 12 page write, 08 run; every answer begins with a 3-byte header.
        /// </summary>
        public byte[] BootFrame(byte[] q)
        {
            if (q.Length >= 4 && q.Take(3).SequenceEqual(BootHeader))
                return q[3] == 0x01 ? Concat(BootHeader, new byte[] { 0x01, 0x00 }, Product, Serial, Fixed(Encoding.ASCII.GetBytes(Description), 16)) : null;
            switch (q[0])
            {
                case 0x01:  // test: ? 5A product[3] serial[7] description[16]
                    return Concat(BootHeader, new byte[] { 0x00, 0x5A }, Product, Serial, Fixed(Encoding.ASCII.GetBytes(Description), 16));
                case 0x12:  // write page: address[4, big endian] data[256] (encrypted by the firmware file's maker)
                    if (q.Length < 5 + 256)
                        return Concat(BootHeader, new byte[] { 0x01 });
                    _pages[(q[1] << 24) | (q[2] << 16) | (q[3] << 8) | q[4]] = q.Skip(5).Take(256).ToArray();
                    return Concat(BootHeader, new byte[] { 0x00 });
                case 0x08:  // run: 00 restart, 01 run and save, 02 run only; the written image runs after the restart
                    if (_pages.ContainsKey(0))
                        Version = _pages[0][0];
                    _pages.Clear();
                    _bootAt = int.MaxValue;
                    Restart();
                    return Concat(BootHeader, new byte[] { 0x00 });
            }
            return null;
        }

        /// <summary>
        /// 37 (read) / 36 (write) + sub-command of the 32-bit modules; reply[0] = 0 OK.
        /// </summary>
        byte[] Wrapper(Session s, byte[] q)
        {
            if (s.Level < 2 || q.Length < 6)
                return new byte[] { 1 };
            int addr = (q[2] << 24) | (q[3] << 16) | (q[4] << 8) | q[5];
            byte[] data = q.Skip(7).Take(q.Length > 6 ? q[6] : 0).ToArray();
            switch (q[1])
            {
                case 0x40:  // CPU read 16
                    return Ok(Enumerable.Range(addr, 16).Select(a => a < _cpu.Length ? _cpu[a] : (byte)0).ToArray());
                case 0x41:  // CPU write
                    for (int i = 0; i < data.Length && addr + i < _cpu.Length; i++)
                        _cpu[addr + i] = data[i];
                    return new byte[] { 0 };
                case 0x20:  // flash read 16
                    return Ok(Enumerable.Range(addr, 16).Select(FlashByte).ToArray());
                case 0x21:  // flash write
                    for (int i = 0; i < data.Length; i++)
                        _flash[addr + i] = (byte)(FlashByte(addr + i) & data[i]);
                    return new byte[] { 0 };
                case 0x22:  // erase the 4 KiB sector
                    for (int a = addr & ~0xFFF; a < (addr & ~0xFFF) + 0x1000; a++)
                        _flash.Remove(a);
                    return new byte[] { 0 };
            }
            return new byte[] { 1 };
        }

        byte FlashByte(int addr)
        {
            byte b;
            return _flash.TryGetValue(addr, out b) ? b : (byte)0xFF;
        }

        static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(x => x).ToArray();
        }
    }
}
