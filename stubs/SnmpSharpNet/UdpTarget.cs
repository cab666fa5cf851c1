// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Net;
using System.Net.Sockets;

namespace SnmpSharpNet
{
    /// <summary>
    /// SNMP agent reached over UDP: sends a request and waits for the response with the same id.
    /// </summary>
    public class UdpTarget
    {
        // usmStatsNotInTimeWindows: the agent's report that carries its current boots and time
        private static readonly Oid NotInTimeWindows = new Oid("1.3.6.1.6.3.15.1.1.2.0");
        private static readonly Random _random = new Random();

        private IPAddress _address;
        private int _port;
        private int _timeout;
        private int _retry;

        public UdpTarget(IPAddress peer, int port, int timeout, int retry)
        {
            _address = peer;
            _port = port;
            _timeout = timeout;
            _retry = retry;
        }

        public SnmpPacket Request(Pdu pdu, IAgentParameters param)
        {
            if (!param.Valid())
                throw new SnmpException("Invalid agent parameters");
            for (int attempt = 0; ; attempt++)
            {
                SnmpPacket packet = param.Version == SnmpVersion.Ver3 ? (SnmpPacket)new SnmpV3Packet() : new SnmpV2Packet();
                pdu.RequestId = NextId();
                packet.Pdu = pdu;
                param.InitializePacket(packet);
                SnmpPacket response = Exchange(packet, param);
                SnmpV3Packet report = response as SnmpV3Packet;
                if (report == null || report.Pdu.Type != PduType.Report)
                    return response;

                // version 3 report: resend once after learning the agent's clock, else the request failed
                Oid reason = report.Pdu.VbList.Count > 0 ? report.Pdu.VbList[0].Oid : new Oid();
                if (attempt > 0 || reason.Compare(NotInTimeWindows) != 0 || (report.MsgFlags & 1) == 0)
                    throw new SnmpException("Agent sent report " + reason);
                ((SecureAgentParameters)param).SetEngine(report.EngineId, report.EngineBoots, report.EngineTime);
            }
        }

        /// <summary>
        /// Learns the agent's engine id, boots and time from the report to an unauthenticated request (RFC 3414 4).
        /// </summary>
        public bool Discovery(SecureAgentParameters param)
        {
            SnmpV3Packet packet = new SnmpV3Packet();
            packet.Pdu = new Pdu(PduType.Get);
            packet.Pdu.RequestId = NextId();
            SnmpV3Packet report = (SnmpV3Packet)Exchange(packet, null);
            if (report.Pdu.Type != PduType.Report || report.EngineId.Length == 0)
                return false;
            param.SetEngine(report.EngineId, report.EngineBoots, report.EngineTime);
            return true;
        }

        private static int NextId()
        {
            lock (_random)
                return _random.Next(1, int.MaxValue);
        }

        private SnmpPacket Exchange(SnmpPacket request, IAgentParameters param)
        {
            byte[] data = request.Encode();
            byte[] buf = new byte[65535];
            EndPoint peer = new IPEndPoint(_address, _port);
            using (Socket s = new Socket(_address.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
            {
                // a port of its own: Mono marks every socket SO_REUSEADDR, and one that shares the port of another
                // (the connection's own socket) may have its answer delivered there
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                for (int attempt = 0; attempt <= _retry; attempt++)
                {
                    s.SendTo(data, peer);
                    DateTime end = DateTime.Now.AddMilliseconds(_timeout);
                    do
                    {
                        s.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                        EndPoint from = new IPEndPoint(_address.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                        int len;
                        try
                        {
                            len = s.ReceiveFrom(buf, ref from);
                        }
                        catch (SocketException)
                        {
                            break;
                        }
                        byte[] msg = new byte[len];
                        Array.Copy(buf, msg, len);
                        SnmpPacket response = request is SnmpV3Packet ? (SnmpPacket)new SnmpV3Packet() : new SnmpV2Packet();
                        if (param != null)
                            param.InitializePacket(response);
                        response.Decode(msg);
                        if (response.MatchId == request.MatchId)
                            return response;
                    }
                    while (DateTime.Now < end);
                }
            }
            throw new SnmpException("Request has reached maximum retries");
        }
    }
}
