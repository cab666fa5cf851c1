// Stand-in for an Ixneren device, for the lab: the SNMP agent of the snmpv2c / snmpv3 modes, built on the
// SnmpSharpNet replacement (stubs/SnmpSharpNet). It answers the probe OID, tunnels Pgm payloads through the
// tunnel OID (EthIxnerenConnection.SnmpSet / ReadPacketSnmp) and keeps other values that are set.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using SnmpSharpNet;

namespace IxnerenDevice
{
    class SnmpAgent
    {
        const string ProbeOid = "1.3.6.1.4.1.38616.1.1.1.0";
        const string TunnelOid = "1.3.6.1.4.1.38616.1.777.11.0";
        const string Enterprise = "1.3.6.1.4.1.38616.";
        const string SyslogMib = Enterprise + "1.8.1.";    // .2.0 first index - 1, .4.0 last index, .10.0 index to read, .11.0 its record
        const string UsmStats = "1.3.6.1.6.3.15.1.1.";  // .3 unknown user, .4 unknown engine, .5 wrong digest, .6 decryption error

        readonly StandIn _dev;
        readonly object _lock;
        readonly byte[] _engineId;
        readonly DateTime _start = DateTime.Now;
        readonly Dictionary<string, AsnType> _values = new Dictionary<string, AsnType>();
        readonly Dictionary<string, SecureAgentParameters> _keys = new Dictionary<string, SecureAgentParameters>();

        public SnmpAgent(StandIn dev, object lk)
        {
            _dev = dev;
            _lock = lk;
            // enterprise 38616 engine id, text format, made of the serial
            _engineId = new byte[] { 0x80, 0x00, 0x96, 0xD8, 0x04 }.Concat(Encoding.ASCII.GetBytes(BitConverter.ToString(dev.Serial).Replace("-", ""))).ToArray();
        }

        int EngineTime { get { return (int)(DateTime.Now - _start).TotalSeconds; } }

        public byte[] Answer(byte[] msg, IPEndPoint from)
        {
            lock (_lock)
            {
                if (_dev.Silent || _dev.InBoot)
                    return null;
                int pos = 0;
                AsnType.ReadHeader(msg, ref pos, SnmpConstants.SMI_SEQUENCE);
                int version = AsnType.ReadInt(msg, ref pos);
                if (version == 3 && _dev.Protocol == "snmpv3")
                    return AnswerV3(msg, from);
                if (version == (int)SnmpVersion.Ver2 && _dev.Protocol == "snmpv2c")
                    return AnswerV2(msg, from);
                return null;
            }
        }

        byte[] AnswerV2(byte[] msg, IPEndPoint from)
        {
            SnmpV2Packet req = new SnmpV2Packet();
            req.Decode(msg);
            string community = req.Community.ToString();
            int level = community == _dev.CommunityMaster && community.Length > 0 ? 2
                : community == _dev.CommunityUser && community.Length > 0 ? 1
                : community == "public" ? 0 : -1;
            Session old = _dev.FindSession(from.Address + "/c/" + community);
            if (level < 0 && old != null)
                level = old.CredLevel;  // the community was changed during this session: it holds until the session ends
            if (level < 0)
                return null;    // wrong community: no answer, as an agent does
            SnmpV2Packet resp = new SnmpV2Packet();
            resp.Version = req.Version;
            resp.Community = req.Community;
            resp.Pdu = Process(req.Pdu, level, from.Address + "/c/" + community, null);
            return resp.Encode();
        }

        byte[] AnswerV3(byte[] msg, IPEndPoint from)
        {
            SnmpV3Packet req = new SnmpV3Packet();
            bool secured = false;
            try
            {
                req.Decode(msg);
            }
            catch (SnmpException)
            {
                secured = true;     // authenticated: decoded below with the user's keys
            }
            if (!secured || !req.EngineId.SequenceEqual(_engineId))
                return Report(req, "4.0");  // engine discovery
            string user = Encoding.UTF8.GetString(req.UserName);
            // the user's secrets now, then those its session began with (a change holds from the next session)
            List<string[]> creds = new List<string[]>();
            if (user.Length > 0 && user == _dev.V3Master[0]) creds.Add((string[])_dev.V3Master.Clone());
            if (user.Length > 0 && user == _dev.V3User[0]) creds.Add((string[])_dev.V3User.Clone());
            Session old = _dev.FindSession(from.Address + "/u/" + user);
            if (old != null && old.Cred != null) creds.Add(old.Cred);
            if (creds.Count == 0)
                return Report(req, "3.0");
            SnmpV3Packet sreq = null;
            string[] cred = null;
            string stat = "5.0";
            foreach (string[] c in creds)
            {
                SnmpV3Packet p = new SnmpV3Packet();
                p.Usm = Keys(c);
                try
                {
                    p.Decode(msg);
                    sreq = p;
                    cred = c;
                    break;
                }
                catch (SnmpAuthenticationException)
                {
                }
                catch (Exception)
                {
                    stat = "6.0";
                }
            }
            if (sreq == null)
                return Report(req, stat);
            int level = cred == old?.Cred ? old.CredLevel : cred.SequenceEqual(_dev.V3Master) ? 2 : 1;
            SecureAgentParameters usm = Keys(cred);
            SnmpV3Packet resp = new SnmpV3Packet();
            usm.SetEngine(_engineId, _dev.Boots, EngineTime);
            usm.InitializePacket(resp);
            resp.Pdu = Process(sreq.Pdu, level, from.Address + "/u/" + user, cred);
            return resp.Encode();
        }

        SecureAgentParameters Keys(string[] cred)
        {
            string k = string.Join("\n", cred);
            SecureAgentParameters p;
            if (!_keys.TryGetValue(k, out p))
            {
                p = new SecureAgentParameters();
                p.authPriv(cred[0], AuthenticationDigests.SHA1, cred[1], PrivacyProtocols.AES128, cred[2]);
                p.SetEngine(_engineId, _dev.Boots, EngineTime);
                p.BuildCachedSecurityKeys();
                _keys[k] = p;
            }
            return p;
        }

        byte[] Report(SnmpV3Packet req, string stat)
        {
            SnmpV3Packet r = new SnmpV3Packet();
            r.EngineId = _engineId;
            r.EngineBoots = _dev.Boots;
            r.EngineTime = EngineTime;
            r.UserName = req.UserName;
            r.ContextEngineId = _engineId;
            r.Pdu = new Pdu(PduType.Report);
            r.Pdu.RequestId = req.MsgId;
            // The report's value is always a fresh zero, whereas an RFC 3414 agent counts each
            // such failure in the usmStats counter and reports the count.
            r.Pdu.VbList.Add(new Oid(UsmStats + stat), new UInteger32());
            return r.Encode();
        }

        /// <summary>
        /// level: 0 read only ("public"), 1 user, 2 master.
        /// </summary>
        Pdu Process(Pdu req, int level, string session, string[] cred)
        {
            Pdu resp = new Pdu(PduType.Response);
            resp.RequestId = req.RequestId;
            int i = 0;
            foreach (Vb vb in req.VbList)
            {
                i++;
                string oid = vb.Oid.ToString();
                // Only Get, GetNext and Set add bindings; a GetBulk or any other request type gets
                // a Response with an empty binding list, whereas an SNMPv2 agent under RFC 3416
                // also answers GetBulk.
                switch (req.Type)
                {
                    case PduType.Get:
                        resp.VbList.Add(vb.Oid, Get(oid) ?? new Missing(SnmpConstants.SMI_NOSUCHINSTANCE));
                        break;
                    case PduType.GetNext:
                        string next = Oids().Where(o => Compare(o, oid) > 0).OrderBy(o => o, Comparer<string>.Create(Compare)).FirstOrDefault();
                        if (next == null)
                            resp.VbList.Add(vb.Oid, new Missing(SnmpConstants.SMI_ENDOFMIBVIEW));
                        else
                            resp.VbList.Add(new Oid(next), Get(next));
                        break;
                    case PduType.Set:
                        if (oid == TunnelOid && level >= 1 && vb.Value is OctetString)
                        {
                            resp.VbList.Add(vb.Oid, new OctetString(Tunnel(((OctetString)vb.Value).ToArray(), session, level, cred)));
                        }
                        else if (oid != TunnelOid && oid != ProbeOid && (level >= 2 || oid == SyslogMib + "10.0" && level >= 1))
                        {
                            _values[oid] = vb.Value;
                            resp.VbList.Add(vb.Oid, vb.Value);
                        }
                        else
                        {
                            resp.VbList.Add(vb.Oid, vb.Value);
                            if (resp.ErrorStatus == 0)
                            {
                                resp.ErrorStatus = 6;   // noAccess
                                resp.ErrorIndex = i;
                            }
                        }
                        break;
                }
            }
            return resp;
        }

        /// <summary>
        /// Tunnelled frame: 01 id 00 connect, 02 id n payload, 04 id 00 disconnect; the answer has the same form.
        /// </summary>
        byte[] Tunnel(byte[] q, string key, int level, string[] cred)
        {
            _dev.Trace(key + " >", q);
            byte[] r;
            if (q.Length >= 3 && q[0] == 2)
            {
                Session s = _dev.FindSession(key);
                if (s == null)
                {
                    s = _dev.GetSession(key, false);
                    s.Cred = cred;
                }
                s.CredLevel = level;
                byte[] a = _dev.Handle(s, q.Skip(3).Take(q[2]).ToArray());
                r = new byte[] { 2, q[1], (byte)a.Length }.Concat(a).ToArray();
            }
            else
            {
                if (q.Length > 0 && q[0] == 1)
                {
                    Session s = _dev.GetSession(key, true);
                    s.CredLevel = level;
                    s.Cred = cred;
                }
                else
                    _dev.DropSession(key);
                r = new byte[] { q.Length > 0 ? q[0] : (byte)0, q.Length > 1 ? q[1] : (byte)0, 0 };
            }
            _dev.Trace(key + " <", r);
            return r;
        }

        AsnType Get(string oid)
        {
            if (oid == ProbeOid)
                return new OctetString(_dev.ProductName);
            if (oid == SyslogMib + "2.0")
                return new Integer32(0);
            if (oid == SyslogMib + "4.0")
                return new Integer32(_dev.Syslog.Count);
            AsnType v;
            if (oid == SyslogMib + "11.0")
            {
                int idx = _values.TryGetValue(SyslogMib + "10.0", out v) && v is Integer32 ? ((Integer32)v).Value : 0;
                return new OctetString(idx >= 1 && idx <= _dev.Syslog.Count ? _dev.Syslog[idx - 1] : "");
            }
            if (_values.TryGetValue(oid, out v) || _dev.Lldp.Values(_dev.Mac).TryGetValue(oid, out v) || _dev.SelrovoBus.Values().TryGetValue(oid, out v))
                return v;
            // an enterprise value never set: 0, which the program's int, IpAddr and string conversions all accept
            return oid.StartsWith(Enterprise) ? new Integer32(0) : null;
        }

        IEnumerable<string> Oids()
        {
            return _values.Keys.Concat(new[] { ProbeOid }).Concat(_dev.Lldp.Values(_dev.Mac).Keys).Concat(_dev.SelrovoBus.Values().Keys).Distinct();
        }

        static int Compare(string a, string b)
        {
            uint[] x = a.Split('.').Select(uint.Parse).ToArray(), y = b.Split('.').Select(uint.Parse).ToArray();
            for (int i = 0; i < x.Length && i < y.Length; i++)
                if (x[i] != y[i])
                    return x[i] < y[i] ? -1 : 1;
            return x.Length.CompareTo(y.Length);
        }

        /// <summary>
        /// noSuchInstance / endOfMibView: a null value with its own tag.
        /// </summary>
        class Missing : Null
        {
            public Missing(byte tag)
            {
                _asnType = tag;
            }
        }
    }
}
