// Stand-in for an Ixneren device, for the lab: the device's state and its answers to Pgm payloads
// (request[0] = command, reply[0] = status, 0 = OK), worked out from the program's Pgm* classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxnerenDevice
{
    /// <summary>
    /// One client session: a plain 55203 connection, or an SNMP tunnel of one community / v3 user.
    /// </summary>
    class Session
    {
        public int Level;           // 0 anonymous, 1 user, 2 master
        public int CredLevel = 3;   // ceiling given by the SNMP credentials (3 = plain: checked by password)
        public int PendingLevel;
        public string PendingPassword = "";
        public byte[] SslKey;       // key[1..9] of an encrypted connect, null when plain
        public string[] Cred;       // SNMP credentials the session began with: they hold until it ends
    }

    partial class StandIn
    {
        public const int ReadLength = 64;   // data bytes of a read nothing was written to

        public string ProductName;
        public byte[] Product;              // 0x11: family char + 2 bytes
        public int Version, HwId;
        public byte[] Serial = new byte[7]; // BCD
        public string Description = "";
        public byte[] Mac = new byte[6];
        public byte[] Ip = new byte[4], Mask = new byte[4], Gw = new byte[4];
        public byte[] IpFlags = new byte[16]; // 0x69: [0] ip management, [1] icmp reply
        public string Protocol = "plain";   // plain, snmpv2c, snmpv3
        public string UserPassword = "", MasterPassword = "";
        public string CommunityUser = "", CommunityMaster = "";
        public string[] V3User = { "", "", "" }, V3Master = { "", "", "" }; // name, auth, priv
        public HashSet<string> Links = new HashSet<string>();
        public List<string> Syslog = new List<string>();  // SNMP syslog records, oldest first
        public Lldp Lldp = new Lldp();                    // LLDP neighbours (SNMP modes)
        public SelrovoBus SelrovoBus = new SelrovoBus();  // Selrovo bus list (SNMP modes)
        public int RestartSeconds = 3;
        public int Temperature = 25;                     // board temperature, °C
        public DateTime RestartAt = DateTime.MaxValue;    // a restart begins a second after its command, so the
        public DateTime SilentUntil = DateTime.MinValue;  // program's logout and disconnect still get answers
        public int Boots = 1;
        public bool Verbose;

        readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        // writes of each even command, oldest first; a read answers the newest write that starts with its key
        readonly Dictionary<byte, List<byte[]>> _writes = new Dictionary<byte, List<byte[]>>();

        public bool Silent
        {
            get
            {
                if (DateTime.Now >= RestartAt)
                {
                    _sessions.Clear();
                    Boots++;
                    SilentUntil = RestartAt.AddSeconds(RestartSeconds);
                    RestartAt = DateTime.MaxValue;
                }
                return DateTime.Now < SilentUntil;
            }
        }

        public byte ProtocolByte
        {
            get { return Protocol == "snmpv2c" ? (byte)0xD2 : Protocol == "snmpv3" ? (byte)0xD3 : (byte)0xDD; }
        }

        public Session FindSession(string key)
        {
            Session s;
            return _sessions.TryGetValue(key, out s) ? s : null;
        }

        public Session GetSession(string key, bool reset)
        {
            Session s;
            if (reset || !_sessions.TryGetValue(key, out s))
                _sessions[key] = s = new Session();
            return s;
        }

        public void DropSession(string key)
        {
            _sessions.Remove(key);
        }

        public void Trace(string what, byte[] data)
        {
            if (Verbose)
                Console.Error.WriteLine("{0:HH:mm:ss.fff} {1} {2}", DateTime.Now, what, BitConverter.ToString(data));
        }

        /// <summary>
        /// Answers one Pgm payload of a session.
        /// </summary>
        public byte[] Handle(Session s, byte[] q)
        {
            if (q.Length == 0)
                return new byte[] { 1 };
            byte cmd = q[0];
            switch (cmd)
            {
                case 0x11: return Ok(Product);
                case 0x10: return Master(s, () => Product = Take(q, 1, 3));
                case 0x03: return Ok(new byte[] { 0, (byte)Version, (byte)(HwId >> 8), (byte)HwId });
                case 0x13: return Ok(Serial);
                case 0x12: return Master(s, () => Serial = Take(q, 1, 7));
                case 0x17: return Ok(Fixed(Encoding.ASCII.GetBytes(Description), 16));
                case 0x16: return Master(s, () => Description = Text(q, 1, 16));
                case 0x61: return Ok(Mac);
                case 0x63: return Ok(Ip);
                case 0x62: return Master(s, () => Ip = Take(q, 1, 4));
                case 0x65: return Ok(Mask);
                case 0x64: return Master(s, () => Mask = Take(q, 1, 4));
                case 0x67: return Ok(Gw);
                case 0x66: return Master(s, () => Gw = Take(q, 1, 4));
                case 0x69: return Ok(IpFlags);
                case 0x68: return Master(s, () => IpFlags = Take(q, 1, Math.Max(IpFlags.Length, q.Length - 1)));
                case 0x20: return SecurityInput(s, q);
                case 0x22: return DoLogin(s, q.Length > 1 && q[1] == 1);
                case 0x23: return Ok(new byte[] { 0, 0, (byte)s.Level });   // count down, busy, level
                case 0x26: return ChangeSecret(s, q);
                case 0x30: return DoBoot(s, q);   // restart (the program restarts after a User login), boot loader: BootLoader.cs
                case 0x36: case 0x37: return Wrapper(s, q);   // flash of the 32-bit modules: BootLoader.cs
                case 0x35: return Ok(new byte[] { Protocol == "snmpv2c" ? (byte)2 : Protocol == "snmpv3" ? (byte)3 : (byte)1 });
                case 0x4A: return Read(q);  // dynamic MAC list: a read although even
                case 0x49: if (q.Length > 1 && q[1] == 1) return Ok(BoardTemperature()); break;
                case 0x90: case 0x91: case 0x92: return AudioFlash(s, q);   // AudioFlash.cs
            }
            byte[] reading = Readings.Answer(q);   // PoE, counters, supplies as started
            if (reading != null)
                return Ok(reading);
            if ((cmd & 1) == 1)
                return Link(q, Read(q));
            byte[] w = (byte[])q.Clone();
            return Allowed(s, Readings.WriteLevel(q), () => Write(w));
        }

        byte[] SecurityInput(Session s, byte[] q)
        {
            int sub = q.Length > 1 ? q[1] : -1;
            if (sub == 1 && q.Length > 2)
                s.PendingLevel = q[2];
            else if (sub == 2)
                s.PendingPassword = Text(q, 2, 16);
            return new byte[] { 0 };   // 00 serial, 03/04 v3 strings of USB logins: accepted, not used over the network
        }

        byte[] DoLogin(Session s, bool login)
        {
            if (!login)
                s.Level = 0;
            else if (s.CredLevel < 3)   // SNMP tunnel: the community / v3 user decides, the password is a placeholder
                s.Level = Math.Min(s.PendingLevel, s.CredLevel);
            else if (s.PendingLevel == 1 && UserPassword.Length > 0 && s.PendingPassword == UserPassword)
                s.Level = 1;
            else if (s.PendingLevel == 2 && MasterPassword.Length > 0 && s.PendingPassword == MasterPassword)
                s.Level = 2;
            else
                s.Level = 0;
            return new byte[] { 0 };
        }

        byte[] ChangeSecret(Session s, byte[] q)
        {
            int code = q.Length > 1 ? q[1] : 0;
            string v = Text(q, 2, 16);
            bool master = code == 2 || code == 0x30 || code == 0x41 || code == 0x51 || code == 0x61;
            if (s.Level < (master ? 2 : 1))
                return new byte[] { 1 };
            switch (code)
            {
                case 1: UserPassword = v; break;
                case 2: MasterPassword = v; break;
                case 0x20: CommunityUser = v; break;
                case 0x30: CommunityMaster = v; break;
                case 0x40: V3User[0] = v; break;
                case 0x41: V3Master[0] = v; break;
                case 0x50: V3User[1] = v; break;
                case 0x51: V3Master[1] = v; break;
                case 0x60: V3User[2] = v; break;
                case 0x61: V3Master[2] = v; break;
                default: return new byte[] { 1 };
            }
            return new byte[] { 0 };
        }

        /// <summary>
        /// 0x49 01: the board temperature as PgmTemperature16 reads it (tenths of a degree above -100),
        /// for a Backbone22 as PgmTemperatureBb22 does (sixteenths of a degree).
        /// </summary>
        byte[] BoardTemperature()
        {
            int v = Product[0] == 'B' ? Temperature << 4 : 1000 + Temperature * 10;
            return Fixed(new byte[] { (byte)(v >> 8), (byte)v }, ReadLength);
        }

        void Restart()
        {
            RestartAt = DateTime.Now.AddSeconds(1);
        }

        void Write(byte[] q)
        {
            List<byte[]> l;
            if (!_writes.TryGetValue(q[0], out l))
                _writes[q[0]] = l = new List<byte[]>();
            l.RemoveAll(w => w.SequenceEqual(q));
            l.Add(q);
        }

        /// <summary>
        /// 00 + what the newest matching write held after the key, else zeros.
        /// </summary>
        byte[] Read(byte[] q)
        {
            List<byte[]> l;
            byte[] data = new byte[0];
            if (_writes.TryGetValue((byte)(q[0] - 1), out l))
            {
                for (int i = l.Count - 1; i >= 0; i--)
                {
                    byte[] w = l[i];
                    if (w.Length >= q.Length && w.Skip(1).Take(q.Length - 1).SequenceEqual(q.Skip(1)))
                    {
                        data = w.Skip(q.Length).ToArray();
                        break;
                    }
                }
            }
            return Ok(Fixed(data, Math.Max(data.Length, ReadLength)));
        }

        /// <summary>
        /// Puts the started link states over the register reads that carry a port's link
        /// (PgmRegPhy, PgmRegSwitch, PgmTrap, PgmPortStatusBb, PgmPortStatus26S).
        /// </summary>
        byte[] Link(byte[] q, byte[] r)
        {
            LinksFile.Refresh(this);
            int v = (r[1] << 8) | r[2];
            if (q[0] == 0x43 && q.Length >= 3 && q[2] == 1)
                v = Bit(v, 0x0004, Links.Contains(q[1].ToString()));
            else if (q[0] == 0x41 && q.Length >= 3 && q[2] == 0 && q[1] >= 0x10)
                v = Bit(v, 0x0800, Links.Contains((q[1] - 0x10).ToString()));
            else if (q[0] == 0x55 && q.Length == 3 && q[1] == 16)
            {
                r[1] = r[2] = r[3] = 0;
                r[4] = (byte)(Links.Contains(q[2].ToString()) ? 1 : 0);
                return r;
            }
            else if (q[0] == 0x55 && q.Length >= 4 && q[3] == 0x01)
                v = Bit(v, 0x0004, Links.Contains(q[1] + "." + q[2]));
            else if (q[0] == 0x55 && q.Length >= 4 && q[3] == 0x11)
                v = Bit(v, 0x0040, !Links.Contains(q[1] + "." + q[2]));
            else if (q[0] == 0xC3 && q.Length >= 3 && q[1] == 49)
                v = Links.Contains(q[2].ToString()) ? 1 : 2;
            else
                return r;
            r[1] = (byte)(v >> 8);
            r[2] = (byte)v;
            return r;
        }

        static int Bit(int v, int mask, bool on)
        {
            return on ? v | mask : v & ~mask;
        }

        byte[] Master(Session s, Action a)
        {
            return Allowed(s, 2, a);
        }

        byte[] Allowed(Session s, int level, Action a)
        {
            if (s.Level < level)
                return new byte[] { 1 };
            a();
            return new byte[] { 0 };
        }

        static byte[] Ok(byte[] data)
        {
            byte[] r = new byte[data.Length + 1];
            data.CopyTo(r, 1);
            return r;
        }

        static byte[] Fixed(byte[] data, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(data, r, Math.Min(n, data.Length));
            return r;
        }

        static byte[] Take(byte[] q, int from, int n)
        {
            return Fixed(q.Skip(from).ToArray(), n);
        }

        static string Text(byte[] q, int from, int n)
        {
            return Encoding.ASCII.GetString(q.Skip(from).Take(n).TakeWhile(b => b != 0).ToArray());
        }
    }
}
