/*
 * A connection that reaches a device over SNMP with SnmpSharpNet on UDP port 161. Connect sets
 * ProtocolDetected to Snmpv3 and then probes the agent. On the v3 path, the probe discovers the
 * engine and builds SHA1/AES128 keys, and each failing stage maps to a connection or a password
 * exception. SnmpGetIxneren and SnmpSetIxneren share one path that prefixes the OID, sends a Get
 * or Set and converts int values.
 */
using System;
using System.Net.Sockets;
using System.Linq.Expressions;
using System.Net;
using System.Collections.Generic;
using SnmpSharpNet;

namespace Rensatix.Devices
{
    public class SnmpIxnerenConnection : Connection
    {
        /// <summary>
        /// Created once in Init, and every probe and request goes through it.
        /// </summary>
        private UdpTarget target;
        /// <summary>
        /// Assigned only on the v3 path of ConnectToSnmp, so v3 requests need Connect to have run
        /// first.
        /// </summary>
        private IAgentParameters psnmp;
        private IPAddress _dstAddress;
        /// <summary>
        /// Ver1 matches no case in either switch, so before Connect, SnmpIxneren sends nothing and
        /// returns null.
        /// </summary>
        private SnmpVersion SnmpVer = SnmpVersion.Ver1;
        private bool SnmpConnected = true;

        /// <summary>
        /// Both constructors set DstAddress before Init, because Init builds the UDP target from
        /// that address.
        /// </summary>
        public SnmpIxnerenConnection(IPAddress devIp)
        {
            DstAddress = devIp;
            Init();
        }
        public SnmpIxnerenConnection(string ip)
        {
            // IPAddress.Parse throws on text that is not an address, before Init runs.
            DstAddress = IPAddress.Parse(ip);
            Init();
        }
        private void Init()
        {
            // Targets agent port 161 with a 2000 ms timeout and 0 retries.
            target = new UdpTarget(DstAddress, 161, 2000, 0);
        }

        public override string ConString { get { return DstAddress.ToString(); } }


        public override void WritePacket(List<byte> list)
        {
            list.ToArray();
        }
        public override void ReadPacket(out List<byte> list)
        {
            list = new List<byte>();
        }

        public override void Connect()
        {
            List<byte> buff = new List<byte>();

            // ProtocolDetected is fixed to Snmpv3 here, so the Ver3 case is chosen, and the
            // default throw is reached only if this assignment changes.
            ProtocolDetected = DevProtocol.Snmpv3;
            switch (ProtocolDetected)
            {
                case DevProtocol.Snmpv2c:
                    SnmpVer = SnmpVersion.Ver2;
                    break;
                case DevProtocol.Snmpv3:
                    SnmpVer = SnmpVersion.Ver3;
                    break;
                default:
                    throw new Exception("ProtocolDetected error.");
            }

            // The flags are set only after ConnectToSnmp returns, so any exception it raises
            // leaves IsConnected unchanged.
            ConnectToSnmp();
            SnmpConnected = true;
            IsConnected = true;
        }
        public override void Disconnect()
        {
            // Clears only the flags. The target, SnmpVer and psnmp keep their values, and
            // SnmpIxneren does not check IsConnected.
            IsConnected = false;
            SnmpConnected = false;
        }

        public IPAddress DstAddress { get { return _dstAddress; } set { _dstAddress = value; } }

        /// <summary>
        /// Probes the agent with one Get and raises a distinct exception per failing stage, so a
        /// caller can tell an unreachable agent from rejected credentials.
        /// </summary>
        private void ConnectToSnmp()
        {
            SnmpSharpNet.Pdu pdu = new Pdu(PduType.Get);
            pdu.VbList.Add(SnmpConv2Oid("1.1.1.0"));

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    SnmpSharpNet.SnmpV2Packet result;

                    // The first request uses the community "public" to test reachability. A throw,
                    // no reply or a nonzero error status each raise BadConSnmp2Exception.
                    try
                    {
                        result = (SnmpSharpNet.SnmpV2Packet)target.Request(pdu, new SnmpSharpNet.AgentParameters(SnmpVersion.Ver2, new OctetString("public")));
                    }
                    catch { throw new BadConSnmp2Exception(); }

                    if (result == null)
                        throw new BadConSnmp2Exception();

                    if (result.Pdu.ErrorStatus != 0)
                        throw new BadConSnmp2Exception();

                    // The second request uses snmp2comunity. The agent has already answered, so a
                    // failure here is reported as a bad password.
                    try
                    {
                        result = (SnmpSharpNet.SnmpV2Packet)target.Request(pdu, new SnmpSharpNet.AgentParameters(SnmpVersion.Ver2, new OctetString(snmp2comunity)));
                    }
                    catch { throw new BadPasswordSnmp2Exception(); }

                    if (result != null)
                    {
                        if (result.Pdu.ErrorStatus != 0)
                            throw new BadPasswordSnmp2Exception();
                    }
                    else throw new BadPasswordSnmp2Exception();
                    break;

                case SnmpVersion.Ver3:
                    SecureAgentParameters secureparam = new SecureAgentParameters();

                    // Discovery loads the agent's engine data into secureparam. A false result and
                    // a throw both become BadConSnmp3Exception.
                    try
                    {
                        if (!target.Discovery(secureparam))
                            throw new BadConSnmp3Exception();
                    }
                    catch { throw new BadConSnmp3Exception(); }

                    try
                    {
                        // Sets SHA1 authentication and AES128 privacy from the stored user and
                        // secrets. BuildCachedSecurityKeys derives the keys once, so later
                        // requests reuse them.
                        secureparam.authPriv(snmp3user, AuthenticationDigests.SHA1, snmp3auth, PrivacyProtocols.AES128, snmp3priv);
                        secureparam.BuildCachedSecurityKeys();
                        // psnmp is replaced only after the keys have been built. A throw before
                        // this line keeps any earlier value.
                        psnmp = secureparam;
                    }
                    catch { throw new BadPasswordSnmp3Exception(); }


                    SnmpV3Packet sresult;

                    // Discovery has already reached the agent, so a failing request from here on
                    // is reported as a bad password.
                    try
                    {
                        sresult = (SnmpV3Packet)target.Request(pdu, psnmp);
                    }
                    catch { throw new BadPasswordSnmp3Exception(); }

                    // bquit stays true unless a reply arrived with ErrorStatus 0.
                    bool bquit = true;
                    if (sresult != null)
                    {
                        if (sresult.Pdu.ErrorStatus == 0)
                            bquit = false;
                    }

                    if (bquit)
                        throw new BadPasswordSnmp3Exception();
                    break;

            }
        }


        /// <summary>
        /// Only int is converted, to Integer32; any other type yields null. A null obj throws on
        /// GetType.
        /// </summary>
        protected AsnType SnmpConv2Pdu(object obj)
        {
            if (obj.GetType().Equals(typeof(int)))
            {
                return new Integer32((int)obj);
            }

            return null;
        }
        /// <summary>
        /// obj only chooses the result type. For an int, the reply is cast to Integer32, which
        /// throws InvalidCastException if the agent sent another ASN type, and its Value is
        /// returned.
        /// </summary>
        protected object SnmpConvFromPdu(AsnType t, object obj)
        {
            if (obj.GetType().Equals(typeof(int)))
            {
                SnmpSharpNet.Integer32 i32 = (SnmpSharpNet.Integer32)t;
                return i32.Value;
            }

            return null;
        }

        /// <summary>
        /// Prefixes the enterprise subtree, so "2.5" becomes 1.3.6.1.4.1.38616.2.5.
        /// </summary>
        protected Oid SnmpConv2Oid(string s)
        {
            return new Oid(string.Format("1.3.6.1.4.1.38616.{0}", s));
        }


        /// <summary>
        /// The reply is converted using obj's type, so pass a value of the expected type, such as 0
        /// for an int; any other type returns null.
        /// </summary>
        public override object SnmpGetIxneren(string moid, object obj)
        {
            return SnmpIxneren(moid, obj, true);
        }
        /// <summary>
        /// Sends obj as the new value and converts the agent's reply the same way as Get.
        /// </summary>
        public override object SnmpSetIxneren(string moid, object obj)
        {
            return SnmpIxneren(moid, obj, false);
        }

        /// <summary>
        /// Builds one Get or Set PDU, sends it with the version chosen at Connect and returns the
        /// converted first varbind of the reply. A send failure, a missing reply or a nonzero error
        /// status throws that version's connection exception.
        /// </summary>
        protected object SnmpIxneren(string moid, object obj, bool getonly)
        {
            SnmpSharpNet.Pdu sndpdu = new Pdu();
            if (getonly)
            {
                sndpdu.Type = PduType.Get;
                sndpdu.VbList.Add(SnmpConv2Oid(moid));
            }
            else
            {
                sndpdu.Type = PduType.Set;
                sndpdu.VbList.Add(SnmpConv2Oid(moid), SnmpConv2Pdu(obj));
            }

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    SnmpSharpNet.SnmpV2Packet r2;
                    try
                    {
                        // Every v2c request carries snmp2comunity, so no state is kept between
                        // calls.
                        r2 = (SnmpSharpNet.SnmpV2Packet)target.Request(sndpdu, new SnmpSharpNet.AgentParameters(SnmpVersion.Ver2, new OctetString(snmp2comunity)));
                    }
                    catch { throw new BadConSnmp2Exception(); }

                    bool bexit = true;
                    if (r2 != null)
                    {
                        if (r2.Pdu.ErrorStatus == 0)
                        {
                            bexit = false;
                            // Only the first varbind is read, which matches the single OID added
                            // above.
                            return SnmpConvFromPdu(r2.Pdu.VbList[0].Value, obj);
                        }
                    }
                    if (bexit)
                        throw new BadConSnmp2Exception();

                    break;


                case SnmpVersion.Ver3:
                    SnmpSharpNet.SnmpV3Packet r3;
                    try
                    {
                        // Reuses the security parameters that ConnectToSnmp stored in psnmp.
                        r3 = (SnmpSharpNet.SnmpV3Packet)target.Request(sndpdu, psnmp);
                    }
                    catch { throw new BadConSnmp3Exception(); }

                    bexit = true;
                    if (r3 != null)
                    {
                        if (r3.Pdu.ErrorStatus == 0)
                        {
                            bexit = false;
                            return SnmpConvFromPdu(r3.Pdu.VbList[0].Value, obj);
                        }
                    }
                    if (bexit)
                        throw new BadConSnmp3Exception();

                    break;
            }

            // Reached only when SnmpVer matches neither case, for example Ver1 before Connect,
            // because both cases either return or throw.
            return null;
        }
    }
}
