// Stand-in for an Ixneren device, for the lab: a console program, one process a device.
// UDP 55203: discovery, probe, connect, data and disconnect frames (EthIxnerenConnection framing);
// UDP 161 in the SNMP modes: the probe OID and the tunnel OID carrying the same payloads (SnmpAgent).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rensatix.Devices;

namespace IxnerenDevice
{
    static class Program
    {
        const string Usage =
@"mono IxnerenDevice.exe --product Device2G214E --version 50 [options]
  --product NAME          ProductIxneren name (Device prefix optional)
  --product-bytes C,b1,b2 0x11 product bytes instead of the name's (e.g. B,0x12,0x34 for a Backbone22 with slots)
  --version N --hwid N    firmware version (byte), hardware id (16 bits)
  --serial DIGITS         14 decimal digits (7 BCD bytes)
  --description TEXT      up to 16 ASCII characters
  --mac aa:bb:cc:dd:ee:ff --ip A.B.C.D --mask A.B.C.D --gw A.B.C.D
  --ip-management 0|1 --icmp-reply 0|1
  --protocol plain|snmpv2c|snmpv3
  --user-password PW --master-password PW
  --community-user C --community-master C             (snmpv2c)
  --v3-user NAME:AUTH:PRIV --v3-master NAME:AUTH:PRIV  (snmpv3: SHA1 + AES128)
  --links P,P,...         ports with link: the port number the code sends (PHY/switch/trap/26S port), or SLOT.PORT
  --bind A.B.C.D --port N --snmp-port N   (defaults 0.0.0.0, 55203, 161)
  --syslog RECORD         a syslog record (SNMP modes; repeatable, oldest first), e.g. ""01.01.1970   2:51:29 oid:1.100.2.1.2.0 value:25""
  --links-file FILE       links read from FILE (the --links form) at each link read while FILE exists
  --poe PORT=VOLTS/MA/CELSIUS   PoE status of a port (repeatable); --counter PORT:OFFSET=VALUE a port counter
  --supply PRIMARY/SECONDARY    supply voltages, each V or MIN:AVG:MAX
  --lldp LOCALPORT=MAC/PORT  an LLDP neighbour (SNMP modes; repeatable): its --mac and port, seen on a local port
  --selrovo ID:TYPE,...   the Selrovo bus list (SNMP modes; SelrovoBus.cs), e.g. 1:0x01,140120001:0x30
  --lan-io RX,TX,RING,FILE  also a LAN-IO module (LanIoModule.cs)
  --write HEX,HEX,...     a payload held as if written (Preset.cs; repeatable), e.g. 94,01,01
  --restart-seconds N     silent time after a restart (default 3)
  --temperature C         board temperature in degrees C (default 25)
  --boot                  start in the boot loader (BootLoader.cs)
  --verbose               trace frames on stderr";

        static StandIn Dev = new StandIn();
        static LanIoModule LanIo;
        static readonly object Lock = new object();

        static int Main(string[] args)
        {
            IPAddress bind = IPAddress.Any;
            int port = 55203, snmpPort = 161;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    Func<string> next = () => args[++i];
                    switch (a)
                    {
                        case "--product":
                            Dev.ProductName = next();
                            Dev.Product = Dev.Product ?? Products.Find(Dev.ProductName);
                            if (Dev.Product == null) throw new ArgumentException("unknown product " + Dev.ProductName + "; one of: " + string.Join(" ", Products.Names));
                            break;
                        case "--product-bytes":
                            string[] p = next().Split(',');
                            Dev.Product = new byte[] { (byte)p[0][0], (byte)Num(p[1]), (byte)Num(p[2]) };
                            break;
                        case "--version": Dev.Version = Num(next()); break;
                        case "--hwid": Dev.HwId = Num(next()); break;
                        case "--serial":
                            string s = next();
                            if (s.Length != 14 || !s.All(char.IsDigit)) throw new ArgumentException("serial must be 14 digits");
                            for (int k = 0; k < 7; k++) Dev.Serial[k] = (byte)((s[2 * k] - '0') << 4 | (s[2 * k + 1] - '0'));
                            break;
                        case "--description": Dev.Description = next(); break;
                        case "--mac": Dev.Mac = next().Split(':', '-').Select(x => Convert.ToByte(x, 16)).ToArray(); break;
                        case "--ip": Dev.Ip = IPAddress.Parse(next()).GetAddressBytes(); break;
                        case "--mask": Dev.Mask = IPAddress.Parse(next()).GetAddressBytes(); break;
                        case "--gw": Dev.Gw = IPAddress.Parse(next()).GetAddressBytes(); break;
                        case "--ip-management": Dev.IpFlags[0] = (byte)Num(next()); break;
                        case "--icmp-reply": Dev.IpFlags[1] = (byte)Num(next()); break;
                        case "--protocol":
                            Dev.Protocol = next().ToLowerInvariant();
                            if (Dev.Protocol != "plain" && Dev.Protocol != "snmpv2c" && Dev.Protocol != "snmpv3") throw new ArgumentException("protocol: plain, snmpv2c or snmpv3");
                            break;
                        case "--user-password": Dev.UserPassword = next(); break;
                        case "--master-password": Dev.MasterPassword = next(); break;
                        case "--community-user": Dev.CommunityUser = next(); break;
                        case "--community-master": Dev.CommunityMaster = next(); break;
                        case "--v3-user": Dev.V3User = Triple(next()); break;
                        case "--v3-master": Dev.V3Master = Triple(next()); break;
                        case "--links": Dev.Links = new HashSet<string>(next().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)); break;
                        case "--bind": bind = IPAddress.Parse(next()); break;
                        case "--port": port = Num(next()); break;
                        case "--snmp-port": snmpPort = Num(next()); break;
                        case "--syslog": Dev.Syslog.Add(next()); break;
                        case "--lldp": Dev.Lldp.Add(next()); break;
                        case "--selrovo": Dev.SelrovoBus.Add(next()); break;
                        case "--lan-io": LanIo = new LanIoModule(next()); break;
                        case "--write": Dev.Preset(next()); break;
                        case "--links-file": LinksFile.Path = next(); break;
                        case "--poe": Readings.AddPoe(next()); break;
                        case "--counter": Readings.AddCounter(next()); break;
                        case "--supply": Readings.SetSupply(next()); break;
                        case "--restart-seconds": Dev.RestartSeconds = Num(next()); break;
                        case "--temperature": Dev.Temperature = Num(next()); break;
                        case "--verbose": Dev.Verbose = true; break;
                        case "--boot": Dev.StartInBoot(); break;
                        case "--help": Console.WriteLine(Usage); return 0;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
                if (Dev.Product == null) throw new ArgumentException("--product is required");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            Socket pgm = Udp(bind, port);
            if (LanIo != null) LanIo.Start(pgm, Dev.Ip);
            Socket snmp = Dev.Protocol == "plain" ? null : Udp(bind, snmpPort);
            if (snmp != null)
            {
                SnmpAgent agent = new SnmpAgent(Dev, Lock);
                new Thread(() => Serve(snmp, agent.Answer)) { IsBackground = true }.Start();
            }
            Console.WriteLine("ready {0} {1} on {2}:{3}{4}", Dev.ProductName, Dev.Protocol, bind, port, snmp != null ? " and :" + snmpPort : "");
            Serve(pgm, AnswerPgm);
            return 0;
        }

        static Socket Udp(IPAddress bind, int port)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.EnableBroadcast = true;
            s.Bind(new IPEndPoint(bind, port));
            return s;
        }

        static void Serve(Socket s, Func<byte[], IPEndPoint, byte[]> answer)
        {
            byte[] buf = new byte[65535];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = s.ReceiveFrom(buf, ref from);
                byte[] q = buf.Take(n).ToArray();
                byte[] r = null;
                try
                {
                    r = answer(q, (IPEndPoint)from);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0}: {1}", from, ex.Message);
                }
                if (r != null)
                    s.SendTo(r, from);
            }
        }

        /// <summary>
        /// Frames of UDP 55203 (EthIxnerenConnection.WritePacket / ReadPacket / GetIpAddressList).
        /// </summary>
        static byte[] AnswerPgm(byte[] q, IPEndPoint from)
        {
            if (LanIo != null && LanIo.Take(q))
                return null;
            lock (Lock)
            {
                if (Dev.Silent || q.Length < (Dev.InBoot ? 1 : 3))
                    return null;
                Dev.Trace(from + " >", q);
                byte[] r = Dev.InBoot ? Dev.BootFrame(q) : Frame(q, from.ToString());
                if (r != null)
                    Dev.Trace(from + " <", r);
                return r;
            }
        }

        static byte[] Frame(byte[] q, string key)
        {
            if (q[0] == 0x01 && q[1] == 0x01)   // discovery 01 01 5A 01: answer 5 header bytes, [5] = 0, product, serial, description
                return Concat(new byte[] { 1, 1, q[2], 28, 0, 0 }, Dev.Product, Dev.Serial, Padded(Dev.Description));
            if (q[0] != 0x02)
                return null;
            byte id = q[2];
            Session s;
            switch (q[1])
            {
                case 0x21:  // probe: payload[0] tells the protocol; it comes back in the connect frame
                    return new byte[] { 2, 0x21, id, Dev.ProtocolByte };
                case 0x01:  // connect (also the client's retry after a data timeout)
                    Dev.GetSession(key, true);
                    return new byte[] { 2, 0x01, id, 0 };
                case 0x11:  // encrypted connect: key[1..9]
                    s = Dev.GetSession(key, true);
                    s.SslKey = new byte[10];
                    Array.Copy(q, 3, s.SslKey, 1, Math.Min(9, q.Length - 3));
                    return new byte[] { 2, 0x11, id, 0 };
                case 0x04:  // disconnect
                    Dev.DropSession(key);
                    return new byte[] { 2, 0x04, id, 0 };
                case 0x02:  // data: 02 02 id (n+1) 00 payload
                case 0x12:  // encrypted data: SKIPJACK blocks keyed by id + connect key
                    if (q.Length < 5)
                        return null;
                    s = Dev.GetSession(key, false);
                    int n = Math.Min(q[3] - 1, q.Length - 5);
                    byte[] p = q.Skip(5).ToArray();
                    bool enc = q[1] == 0x12 && s.SslKey != null;
                    if (enc)
                        p = Crypt(p, s.SslKey, id, false);
                    byte[] r = Dev.Handle(s, p.Take(n).ToArray());
                    if (enc)
                        r = r.Take(32).ToArray();
                    byte[] body = enc ? Crypt(r, s.SslKey, id, true) : r;
                    return Concat(new byte[] { 2, q[1], id, (byte)(r.Length + 1), 0 }, body);
            }
            return null;
        }

        static byte[] Crypt(byte[] data, byte[] sslKey, byte id, bool encrypt)
        {
            byte[] key = (byte[])sslKey.Clone();
            key[0] = id;
            byte[] all = new byte[(data.Length + 7) / 8 * 8];
            data.CopyTo(all, 0);
            for (int i = 0; i < all.Length; i += 8)
            {
                byte[] block = all.Skip(i).Take(8).ToArray();
                if (encrypt) SkipJack.Encrypt(ref block, key); else SkipJack.Decrypt(ref block, key);
                block.CopyTo(all, i);
            }
            return all;
        }

        static byte[] Padded(string s)
        {
            byte[] b = new byte[16];
            System.Text.Encoding.ASCII.GetBytes(s.Length > 16 ? s.Substring(0, 16) : s).CopyTo(b, 0);
            return b;
        }

        static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(x => x).ToArray();
        }

        static string[] Triple(string s)
        {
            string[] t = s.Split(':');
            if (t.Length != 3) throw new ArgumentException("expected NAME:AUTH:PRIV");
            return t;
        }

        static int Num(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }
    }
}
