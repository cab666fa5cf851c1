// Stand-in for an Ixneren device, for the lab: the LAN-IO module role (LAN_IO.LanIo, VirtualLan485Element).
// --lan-io RX,TX,RING,FILE: the module takes the 22-byte frames (0A 50 02 ring flags exp[16]) of ring RING sent to
// RX:55203 (a group it joins, or its own address), on the device's UDP 55203 socket, and writes the active bits of
// their flags byte (1, 2) to FILE.out; it sends its own inputs, read from FILE (e.g. "1" or "1,2"; no file = none),
// in the same frame to TX:55203 once a second and at each change.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IxnerenDevice
{
    class LanIoModule
    {
        readonly IPAddress _rx, _tx;
        readonly int _ring;
        readonly string _file;
        Socket _socket;
        int _inputs = -1, _outputs = -1;

        public LanIoModule(string s)
        {
            string[] a = s.Split(',');
            if (a.Length != 4) throw new ArgumentException("--lan-io RX,TX,RING,FILE");
            _rx = IPAddress.Parse(a[0]);
            _tx = IPAddress.Parse(a[1]);
            _ring = int.Parse(a[2]);
            _file = a[3];
        }

        /// <summary>
        /// Joins the RX group and sends multicast from the device's address (the lab gives the stand-ins no route).
        /// </summary>
        public void Start(Socket pgm, byte[] ip)
        {
            _socket = pgm;
            IPAddress own = new IPAddress(ip);
            if (IsMulticast(_rx))
                pgm.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(_rx, own));
            pgm.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, own.GetAddressBytes());
            new Thread(Send) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A frame of the program's LAN-IO (true: taken, no answer).
        /// </summary>
        public bool Take(byte[] q)
        {
            if (q.Length < 22 || q[0] != 0x0A || q[1] != 0x50)
                return false;
            if (q[2] != 2 || q[3] != _ring)
                return true;
            int outputs = q[4] & 3;
            if (outputs != _outputs)
            {
                _outputs = outputs;
                File.WriteAllText(_file + ".out", Bits(outputs));
                Console.WriteLine("{0:HH:mm:ss.fff} lan-io outputs [{1}]", DateTime.Now, Bits(outputs));
            }
            return true;
        }

        void Send()
        {
            DateTime next = DateTime.MinValue;
            while (true)
            {
                int inputs = 0;
                try
                {
                    if (File.Exists(_file))
                        foreach (string p in File.ReadAllText(_file).Split(new[] { ',', ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                            inputs |= 1 << (int.Parse(p) - 1);
                }
                catch (Exception)
                {
                    inputs = _inputs;   // a file being written: read it again next time
                }
                if (inputs != _inputs || DateTime.Now >= next)
                {
                    if (inputs != _inputs)
                        Console.WriteLine("{0:HH:mm:ss.fff} lan-io inputs [{1}]", DateTime.Now, Bits(inputs));
                    _inputs = inputs;
                    byte[] f = new byte[22];
                    f[0] = 0x0A;
                    f[1] = 0x50;
                    f[2] = 2;
                    f[3] = (byte)_ring;
                    f[4] = (byte)(128 | inputs & 3);
                    _socket.SendTo(f, new IPEndPoint(_tx, 55203));
                    next = DateTime.Now.AddSeconds(1);
                }
                Thread.Sleep(100);
            }
        }

        static string Bits(int v)
        {
            return string.Join(",", Enumerable.Range(0, 2).Where(i => (v >> i & 1) == 1).Select(i => (i + 1).ToString()));
        }

        static bool IsMulticast(IPAddress a)
        {
            return (a.GetAddressBytes()[0] & 0xF0) == 0xE0;
        }
    }
}
