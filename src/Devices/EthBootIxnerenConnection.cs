/*
 * Talks to a device over UDP port 55203, either at one address or by broadcast for discovery. Its
 * state decides the framing: while Detecting, outgoing packets get a fixed three-byte header, and
 * outside Detecting the first three bytes of each reply are dropped. The byte-array overrides do
 * the actual socket send and receive. GetIpAddressList runs a one-shot broadcast scan and collects
 * the addresses that answer. Connect and Disconnect only change flags and state; they send
 * nothing.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using Rensatix.Events;
using System.Diagnostics;

namespace Rensatix.Devices
{
    public class EthBootIxnerenConnection : Connection
    {
        #region NETWORK

        public const Int32 DstPort = 55203;
        private IPAddress _dstAddress;
        /// <summary>
        /// Rebuilt from DstAddress and DstPort whenever DstAddress is set.
        /// </summary>
        public EndPoint DstEp;

        public Socket ConSocket;
        /// <summary>
        /// Holds the sender of the most recent datagram, filled in by ReceiveFrom.
        /// </summary>
        public EndPoint RemoteEp;

        private EthernetState _state;


        public Int32 PacketId = -1;

        public EthBootIxnerenConnection(IPAddress devIp)
        {
            DstAddress = devIp;
            Init();
        }

        public EthBootIxnerenConnection(string ip)
        {
            DstAddress = IPAddress.Parse(ip);
            Init();
        }

        public override string ConString
        {
            get { return DstAddress.ToString(); }
        }

        private void Init()
        {
            // A broadcast destination puts the connection straight into Detecting, so the header
            // is added from the first packet.
            if (DstAddress.Equals(IPAddress.Broadcast))
            {
                State = EthernetState.Detecting;
            }
            else
            {
                State = EthernetState.Unknown;
            }

            ConSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // A receive gives up after 1000 ms with a SocketException; discovery relies on that to
            // end its read loop.
            ConSocket.ReceiveTimeout = 1000;
            ConSocket.EnableBroadcast = true;
            ConSocket.ExclusiveAddressUse = false;
            // Port 0 lets the system pick a free local port for replies.
            ConSocket.Bind(new IPEndPoint(IPAddress.Any, 0));
            Workaround(ConSocket);
        }

        [Conditional("DEBUG")]
        private void Workaround(Socket conSocket)
        {
        }

        public override void WritePacket(List<byte> list)
        {
            List<byte> mylist = new List<byte>();

            switch (State)
            {
                case EthernetState.Detecting:
                    mylist.Add(0x04);
                    mylist.Add(0x01);
                    mylist.Add(0x5a);
                    break;
            }
            // The header is inserted into the caller's own list, so the list passed in is changed.
            list.InsertRange(0, mylist);
            base.WritePacket(list);
        }

        public override void ReadPacket(out List<byte> list)
        {
            base.ReadPacket(out list);
            if (State == EthernetState.Detecting) return;
            list.RemoveRange(0, 3);
        }
             
        protected override void WritePacket(byte[] data)
        {
            byte[] data2 = new byte[data.Length];
            for (Int32 i = 0; i < data2.Length; i++) data2[i] = data[i];
            ConSocket.SendTo(data2, DstEp);
        }

        protected override void ReadPacket(out byte[] data)
        {
            
            RemoteEp = new IPEndPoint(IPAddress.Any, 0);

            byte[] buf = new byte[2000];
            // Only the received byte count is copied into the returned array.
            Int32 rec = ConSocket.ReceiveFrom(buf,ref RemoteEp);
            data = new byte[rec];
            for (Int32 i = 0; i < data.Length; i++)
                data[i] = buf[i];
        }

        #endregion

        #region FUNCTION
        /// <summary>
        /// Sends one discovery request to the broadcast address, then keeps reading until a receive
        /// fails, normally after a second with no reply. A reply counts when it is longer than five
        /// bytes and its fifth byte is zero. Each sender address is listed once.
        /// </summary>
        public static List<IPAddress> GetIpAddressList()
        {
            List<byte> _data = new List<byte>();

            EthBootIxnerenConnection _con = new EthBootIxnerenConnection(IPAddress.Broadcast);

            _data.Add(0x01);
            _data.Add(0x01);
            _data.Add(0x5a);
            _data.Add(0x01);

            // Because the connection is Detecting, these four bytes go out behind the three-byte
            // header.
            _con.WritePacket(_data);

            List<IPAddress> ips = new List<IPAddress>();

            while (true)
            {
                try
                {
                    byte[] tmp;
                    // The byte-array read is used here, so no leading bytes are stripped before
                    // the fifth byte is tested.
                    _con.ReadPacket(out tmp);
                    if (tmp.Length > 5)
                    {
                        if (tmp[4] == 0)
                        {
                            IPAddress ip = (_con.RemoteEp as IPEndPoint).Address;
                            if (!ips.Contains(ip)) ips.Add(ip);
                        }
                    }
                }
                catch
                {
                    break;
                }
            }
            return ips;
        }
        #endregion

        #region IMPLEMENT
        public override void Connect()
        {
            IsConnected = true;
            State = EthernetState.Communicating;
        }

        public override void Disconnect()
        {
            IsConnected = false;
            State = EthernetState.Unknown;
        }
        #endregion

        #region WRAP
        public IPAddress DstAddress
        {
            get
            {
                return _dstAddress;
            }
            set
            {
                _dstAddress = value;
                DstEp = new IPEndPoint(_dstAddress, DstPort);
            }
        }
        public EthernetState State
        {
            get { return _state; }
            protected set { _state = value; }
        }
        #endregion

    } 
}
