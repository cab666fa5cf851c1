/*
 * Talks to a control unit over UDP on port 55203 and, when the unit reports SNMP support during
 * Connect, carries the same request and reply packets inside SNMP Set requests instead.
 * ExchangePacket is the entry point. It calls WritePacket, which adds a header chosen by State and
 * can encrypt the payload in 8-byte blocks, and then ReadPacket, which strips that header and
 * trims the reply to its stated length. State, PacketId, IxnerenSslKey, UseSnmp and SnmpConnected
 * are shared by these calls. Connect sets the state and the packet counter that requests depend
 * on, and Disconnect resets them. Static helpers pick a local interface for a target address and
 * broadcast to find units.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SnmpSharpNet;
using System.Net;
using System.Net.Sockets;
using Rensatix.Devices;
using System.Diagnostics;


namespace Rensatix.Devices
{
	/// <summary>
	/// Ethernet connection to a control unit.
	/// </summary>
	public class EthIxnerenConnection : Connection
	{
		#region enum's
		/// <summary>
		/// Local address the socket binds to. The constructors replace this default with the given
		/// address or with the result of GetInterfaceForIp, which may itself be IPAddress.Any.
		/// </summary>
		private IPAddress BindIp = IPAddress.Any;
		#endregion

		#region const's
		/// <summary>
		///Ixneren UDP destinaion port
		/// </summary>
		public const int DstPort=55203;
		#endregion
		
		#region vars
        /// <summary>
        /// SNMP endpoint on the unit, created in Init on port 161; every SNMP request in this class
        /// goes through it.
        /// </summary>
        private UdpTarget target;
        /// <summary>
        /// v3 security parameters built by ConnectToSnmp and reused by the later v3 requests.
        /// </summary>
        private IAgentParameters psnmp;

		/// <summary>
		/// Written only through DstAddress so that DstEp is rebuilt alongside it.
		/// </summary>
		private IPAddress _dstAddress;
		/// <summary>
		///Control unit ip address
		/// </summary>
		public EndPoint DstEp;
		/// <summary>
		/// Local Socket
		/// </summary>
		public Socket ConSocket;
		/// <summary>
		///Remote Socket
		/// </summary>
		public EndPoint RemoteEp;

		private EthernetState _state;
		/// <summary>
		/// Byte 0 is loaded from PacketId when encrypted packets are built; bytes 1 to 9 are filled
		/// randomly in Connect and sent in the encrypted connect packet.
		/// </summary>
		protected byte[] IxnerenSslKey = new byte[10];
		protected bool UseIxnerenSsl = false;
        /// <summary>
        /// True only during Connect's first exchange, where it makes the connect packet use command
        /// 0x21 instead of 0x01.
        /// </summary>
        protected bool CheckSnmpSupport = false;
        /// <summary>
        /// When true, WritePacket and ReadPacket go through SnmpSet and LastAnswer instead of the
        /// UDP socket; Connect sets it after SNMP is detected and Disconnect clears it.
        /// </summary>
        protected bool UseSnmp = false;
        /// <summary>
        /// Starts as Ver1, which none of the SNMP switches handles, so SNMP calls send nothing and
        /// the getters return null until Connect picks Ver2 or Ver3.
        /// </summary>
        SnmpVersion SnmpVer = SnmpVersion.Ver1;
		/// <summary>
		/// Packet Id
		/// </summary>
		public int PacketId = -1;
        /// <summary>
        /// Raw bytes of the value in the last SNMP Set reply; ReadPacketSnmp parses them in place
        /// of a socket read.
        /// </summary>
        private byte[] LastAnswer;
        /// <summary>
        /// Whether ConnectToSnmp has run for this session. Connect clears it so that the first SNMP
        /// call checks credentials.
        /// </summary>
        private bool SnmpConnected = true;
		#endregion

		#region constructors
		/// <summary>
		/// 
		/// </summary>
		/// <param name="devIp">device ip address</param>
		public EthIxnerenConnection(IPAddress devIp)
		{
			// DstAddress must be set before Init, because Init reads it for the broadcast check
			// and the SNMP target; its setter also builds DstEp.
			DstAddress = devIp;
            // GetInterfaceForIp returns IPAddress.Any when no active interface shares the device's
            // subnet, and binding to Any leaves the choice of interface to the OS.
            BindIp = GetInterfaceForIp(devIp);
            Init();
		}
        /// <summary>
        /// Uses the caller's local address instead of searching interfaces; GetIpAddressList uses
        /// this to broadcast from each interface in turn.
        /// </summary>
        public EthIxnerenConnection(IPAddress devIp,IPAddress bindIp)
        {
            DstAddress = devIp;
            BindIp = bindIp;
            Init();
        }
        public EthIxnerenConnection(string ip)
        {
            // IPAddress.Parse throws on text that is not an address, before any socket is created.
            DstAddress = IPAddress.Parse(ip);
            BindIp = GetInterfaceForIp(DstAddress);
            Init();
        }
		#endregion

        /// <summary>
        /// Readonly. Connection String
        /// </summary>
        public override string ConString
        {
            get
            {
                return this.DstAddress.ToString();
            }
        }

		#region UDP & sockets init
		/// <summary>
		/// UDP & Sockets Init
		/// </summary>
		private void Init()
		{
			// states and sockets init
			if (DstAddress.Equals(IPAddress.Broadcast))
			{
				// A broadcast target means device discovery, so WritePacket sends the payload with
				// no header.
				this.State = EthernetState.Detecting;
			}
			else
			{
				this.State = EthernetState.Unknown;
			}

			// Create a socket 
			this.ConSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			// ReceiveFrom throws after 3 seconds of silence. ExchangePacket's retries and the read
			// loop in GetIpAddressList both depend on that exception to stop waiting.
			ConSocket.ReceiveTimeout = 3000;
			// Needed for SendTo to the broadcast address during discovery.
			ConSocket.EnableBroadcast = true;
			ConSocket.ExclusiveAddressUse = false;
            // Port 0 lets the OS pick a free local port, and replies arrive on it.
            ConSocket.Bind(new IPEndPoint(BindIp, 0));
			Workaround(ConSocket);
            // SNMP agent port 161, with a 2000 ms timeout and no retries.
            target = new UdpTarget(DstAddress, 161, 2000, 0);
		}
		[Conditional("DEBUG")]
		private void Workaround(Socket conSocket)
		{
		}
		#endregion

		#region Working overriden functions
		/// <summary>
		/// Writing data packet and reading answer
		/// </summary>
		/// <param name="list">Request packet data bytes</param>
		public override void ExchangePacket(List<byte> list)
		{
			// connecting packet data
			List<byte> newList = new List<byte>();
            // Copy of the request taken before WritePacket puts its header at the front of list,
            // so the cache is keyed on the caller's bytes.
            byte[] oldData;

            // Only the Communicating state uses the cache and retries; connect, disconnect and
            // discovery exchanges are a single write and read.
            switch (this.State)
            {
                case EthernetState.Communicating:
                    {
                        // Up to three attempts. A failure sets State to Connecting, so the next
                        // pass goes through the connect branches of WritePacket and ReadPacket. In
                        // SNMP mode the first failure is rethrown without a retry.
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                oldData = list.ToArray();
                                // On a cache hit, list already holds the answer and no packet is
                                // sent.
                                if (ReadCache(list))
                                {
                                    newList = new List<byte>();
                                    newList.AddRange(list.ToArray());
                                }
                                else
                                {
                                    this.WritePacket(list);
                                    this.ReadPacket(out newList);
                                    WriteCache(oldData, newList.ToArray());
                                }
                                State = EthernetState.Communicating;
                            }
                            catch (Exception ex)
                            {
                                if (UseSnmp) throw ex;

                                State = EthernetState.Connecting;
                                continue;
                            }
                            break;
                        }
                        // All three passes failed. State is put back to Communicating so the next
                        // call takes this branch again, and then the error is raised.
                        if (State != EthernetState.Communicating)
                        {
                            State = EthernetState.Communicating;
                            throw new Exception("comm error");
                        }
                        break;
                    }
                default:
                    {
                        this.WritePacket(list);
                        ReadPacket(out newList);
                        break;
                    }
            }
			
			// The caller's list doubles as the output: the request bytes are replaced by the
			// reply.
			list.Clear();
			list.AddRange(newList);		
		}
			
		/// <summary>
		/// Writes packet data
		/// </summary>
		/// <param name="list">packet bytes</param>
		public override void WritePacket(List<byte> list)
		{
		    // SNMP mode builds its own three-byte header and sends through SnmpSet, so the UDP
		    // framing below is skipped.
		    if (UseSnmp)
		    {
                WritePacketSnmp(list);
                return;
		    }

			//Generate coded packet
			bool coded=false;
			// Header bytes: 2, a command byte, the packet id and, for requests, a length byte and
			// a compress byte.
			List<byte> nList=new List<byte>();
			switch (this.State)
			{
				case EthernetState.Connecting:
                    {
                        // A connect restarts the id at 90 and empties the cache, so answers from
                        // earlier exchanges are not reused.
                        ClearCache();
                        PacketId = 90;
                        if (this.UseIxnerenSsl) //device support pgm encryption
                        {
                            nList.Add((byte)2);
                            nList.Add((byte)0x11); //ssl connect cmd
                            nList.Add((byte)PacketId);
                            // Key byte 0 becomes PacketId + 1, which is 91 for a connect; key
                            // bytes 1 to 9 follow the id in the packet.
                            IxnerenSslKey[0] = (byte)(((PacketId + 1)) & 0xFF);
                            for (int i = 1; i < 10; i++)
                            {
                                nList.Add(IxnerenSslKey[i]);	// send cyrcle key and index
                            }

                        }
                        else if (CheckSnmpSupport)
                        {
                            // Command 0x21 is sent only while Connect probes for SNMP; the first
                            // data byte of the reply then selects the protocol.
                            nList.Add((byte)2);
                            nList.Add((byte)0x21);
                            nList.Add((byte)PacketId);
                        }
                        else
                        {
                            nList.Add((byte)2);
                            nList.Add((byte)0x01);	//connect cmd
                            nList.Add((byte)PacketId);
                        }
                        break;
                    }
				case EthernetState.Communicating:
                    if (this.UseIxnerenSsl) //device support pgm encryption
                    {
                        coded = true;
                        nList.Add((byte)2);
                        nList.Add((byte)0x12);
                        nList.Add((byte)PacketId);
                        // The length is taken before padding and counts the compress byte: a
                        // 5-byte payload sends 6, even though 8 encrypted bytes follow.
                        nList.Add((byte)(list.Count + 1));	//data length
                        nList.Add((byte)0);					//send compess
                        // ReadPacket decrypts the reply with the key as set here, because it
                        // leaves byte 0 unchanged.
                        IxnerenSslKey[0] = (byte)(PacketId);
                    }
                    else
                    {
                        // request cmd
                        nList.Add((byte)2);
                        nList.Add((byte)0x02);
                        nList.Add((byte)PacketId);
                        nList.Add((byte)(list.Count + 1));	//data length
                        nList.Add((byte)0);	//compress
                    }
					break;
				// Disconnect passes an empty list, so the packet is just the three header bytes.
				case EthernetState.Disconnecting:
                    ClearCache();
                    // disconnect cmd
					nList.Add((byte)2);
					nList.Add((byte)0x04);
					nList.Add((byte)PacketId);
					break;
				// Discovery adds no header; the caller's bytes go out as given.
				case EthernetState.Detecting:
					// detect devices cmd
					break;
			}
			// start packet string

			//Encrypt data
			if (coded)
			{
				byte[] cList=new byte[32];
				// Pads with zeros to a multiple of 8 so the payload splits into whole cipher
				// blocks: 5 bytes become 8, and 16 stay 16.
				if ((list.Count%8)!=0)
				{
					for(int i=8-(list.Count%8);i>0;i--)
					{
						list.Add(0);
					}
				}
				for(int i=0;i<list.Count;i++)  //метод возвращает или задает количество элементов, содержащихся в Listt<byte>
				{
					cList[i]=list[i];
				}
				byte[] codeWord=new byte[8];
				// Encrypts four 8-byte blocks of the 32-byte buffer in place. Blocks past the
				// payload hold zeros and are not copied back.
				for(int i=0;i<4;i++)
				{
					for(int j=0;j<8;j++)
					{
						codeWord[j]=cList[i*8+j];
					}
					SkipJack.Encrypt(ref codeWord,IxnerenSslKey);
					for(int j=0;j<8;j++)
					{
						cList[i*8+j]=codeWord[j];
					}
				}
				for(int i=0;i<list.Count;i++)
				{
					list[i]=cList[i]; 
				}
					
			}
			// The header goes on after encryption, so only the payload is encrypted. This changes
			// the caller's list, which is why ExchangePacket keeps oldData.
			list.InsertRange(0,nList);

			base.WritePacket(list);
		}
	
		/// <summary>
		/// Reads packet data
		/// </summary>
		/// <param name="list">packet bytes</param>
		public override void ReadPacket(out List<byte> list)
		{
            // SNMP mode parses LastAnswer from the preceding SnmpSet instead of reading the
            // socket.
            if (UseSnmp)
            {
                ReadPacketSnmp(out list);
                return;
            }
            System.Collections.Generic.List<byte> newList;
            base.ReadPacket(out newList);
            switch (this.State)
            {
                case EthernetState.Connecting:
                case EthernetState.Disconnecting:
                    {
                        // Connect and disconnect replies lose their 3-byte header; what remains,
                        // such as the protocol byte that Connect checks, is returned.
                        newList.RemoveRange(0, 3);
                        // Each completed exchange advances the id by two (90 at connect, then 92,
                        // 94 and so on); the byte casts in WritePacket wrap it past 255.
                        PacketId += 2;
                        break;
                    }

                case EthernetState.Communicating:
                    {
                        // Reply byte 3 counts the compress byte, so len is the payload size. For
                        // example, 02 02 5C 05 00 a b c d gives len 4.
                        int len = newList[3] - 1;
                        PacketId += 2;
                        // Drops the five header bytes before decrypting, so the cipher blocks
                        // start at the payload.
                        newList.RemoveRange(0, 5);
                        if (UseIxnerenSsl)
                        {
                            byte[] cList = new byte[32];
                            // Decrypts the same four 8-byte blocks that WritePacket encrypts.
                            for (int i = 0; i < newList.Count; i++)
                            {
                                cList[i] = newList[i];
                            }
                            byte[] cldMsg = new byte[8];
                            for (int i = 0; i < 4; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    cldMsg[j] = cList[i * 8 + j];
                                }
                                SkipJack.Decrypt(ref cldMsg, IxnerenSslKey);
                                for (int j = 0; j < 8; j++)
                                {
                                    cList[i * 8 + j] = cldMsg[j];
                                }
                            }
                            for (int i = 0; i < newList.Count; i++)
                            {
                                newList[i] = cList[i];
                            }
                        }
                        // Cuts the zero padding and anything past the stated length, leaving
                        // exactly len bytes.
                        newList.RemoveRange(len, newList.Count - len);
                        break;
                    }
            }

            list = newList;
		}

		#endregion
        
		#region wrapper for sockets
		protected override void WritePacket(byte[] data)
		{
            // Sends a copy of the caller's bytes to DstEp: the unit on port 55203, or the
            // broadcast address during discovery.
            byte[] newdata = new byte[data.Length]; 
            for (int i = 0;  i < newdata.Length; i++)
            {
                newdata[i] = data[i];
            }
            ConSocket.SendTo(newdata, this.DstEp);
 		}

		protected override void ReadPacket(out byte[] data)
		{
			// packing received packet
			RemoteEp = new IPEndPoint(IPAddress.Any, 0);
			// RemoteEp is reset on each call and ReceiveFrom fills it with the sender, which
			// GetIpAddressList reads to learn each unit's address. Only bytesRead bytes are copied
			// out.
			byte[] buffer = new byte[2000];
			int bytesRead = this.ConSocket.ReceiveFrom(buffer, ref RemoteEp);
			data = new byte[bytesRead];
			for(int i=0;i<data.Length;i++)
			{
				data[i]=buffer[i];
			}
		}
        #endregion

        #region Detect interfaces

        public static byte[] GetNetworkForIpMask(IPAddress ip,IPAddress mask)
        {
            byte[] bytes = ip.GetAddressBytes();
            byte[] masks = mask.GetAddressBytes();
            byte[] network = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                network[i] = (byte)(bytes[i] & masks[i]);
            }
            return network;
        }

        /// <summary>
        /// True when both masked networks are equal, octet by octet.
        /// </summary>
        public static bool IsIpInSameNetwork(IPAddress ip1, IPAddress mask1, IPAddress ip2, IPAddress mask2)
        {
            byte[] network1 = GetNetworkForIpMask(ip1, mask1);
            byte[] network2 = GetNetworkForIpMask(ip2, mask2);
            for (int i = 0; i < 4; i++)
            {
                if (network1[i] != network2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first IPv4 address on an active, non-loopback interface whose subnet
        /// contains findip, or IPAddress.Any if there is none.
        /// </summary>
        public static IPAddress GetInterfaceForIp(IPAddress findip)
        {
            IPAddress bindip = IPAddress.Any;
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) return bindip;
            foreach (System.Net.NetworkInformation.NetworkInterface n in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback) continue;
                if (n.OperationalStatus != System.Net.NetworkInformation.OperationalStatus.Up) continue;
                System.Net.NetworkInformation.IPInterfaceProperties ip_properties = n.GetIPProperties();
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in ip_properties.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                    IPAddress ckip=ip.Address;
                    IPAddress ckmask=ip.IPv4Mask;
                    if (IsIpInSameNetwork(findip,ckmask,ckip,ckmask))
                    {
                        return ckip;
                    }
                }
            }
            return bindip;
        }

        /// <summary>
        /// One IPv4 address per active, non-loopback interface (the first one found on each);
        /// interfaces without IPv4 are skipped.
        /// </summary>
        public static List<IPAddress> GetIpInterfaces()
        {
            List<IPAddress> iplist = new List<IPAddress>();
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()) return iplist;
            foreach (System.Net.NetworkInformation.NetworkInterface n in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                IPAddress bindip = IPAddress.Any;
                if (n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback) continue;
                if (n.OperationalStatus != System.Net.NetworkInformation.OperationalStatus.Up) continue;
                System.Net.NetworkInformation.IPInterfaceProperties ip_properties = n.GetIPProperties();
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in ip_properties.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) continue;
                    bindip = ip.Address;
                    break;
                }
                if (bindip == IPAddress.Any) continue;
                iplist.Add(bindip);
            }
            return iplist;
        }

        /// <summary>
        /// Finds units by broadcasting a fixed 4-byte probe from each local interface and
        /// collecting, without duplicates, the senders of replies whose byte 5 is 0.
        /// </summary>
        public static List<IPAddress> GetIpAddressList()
        {
            // broadcast detection of ready connections
            List<byte> list = new List<byte>();
            List<IPAddress> ret = new List<IPAddress>();
            foreach (IPAddress bindip in GetIpInterfaces())
            {
                // The broadcast target puts this connection in the Detecting state, so WritePacket
                // sends the probe bytes with no header.
                EthIxnerenConnection con = new EthIxnerenConnection(IPAddress.Broadcast, bindip);
                list.Clear();
                list.Add(0x01);
                list.Add(0x01);
                list.Add((byte)90);
                list.Add(0x01);

                con.WritePacket(list);
                byte[] databytes;
                // Reads replies until ReceiveFrom times out after 3 seconds; any exception ends
                // the loop for this interface.
                while (true)
                {
                    try
                    {
                        con.ReadPacket(out databytes);
                        // Replies shorter than six bytes are ignored, since byte 5 must exist
                        // before it is checked.
                        if (databytes.Length > 5)
                        {
                            if (databytes[5] == 0)
                            {
                                IPAddress rIp = ((IPEndPoint)con.RemoteEp).Address;
                                if (!ret.Contains(rIp))
                                {
                                    ret.Add(rIp);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        #endregion

        #region Connection functions

        /// <summary>
        /// Runs two connect exchanges. The first is a probe with command 0x21, whose reply byte
        /// selects SNMP v2c, SNMP v3 or the UDP protocol. The second is an ordinary connect, after
        /// which traffic either stays on UDP or moves to SNMP.
        /// </summary>
        public override void Connect()
        {
            using (System.Security.Cryptography.RandomNumberGenerator rnd = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                // Fresh random key bytes for each session; bytes 1 to 9 go to the unit when the
                // encrypted connect is used.
                rnd.GetBytes(IxnerenSslKey);
            }
            List<byte> list = new List<byte>();

            // Clearing UseIxnerenSsl lets CheckSnmpSupport take effect, because WritePacket tests
            // encryption first.
            this.UseIxnerenSsl = false;
            this.CheckSnmpSupport = true;
            this.State = EthernetState.Connecting;
            ExchangePacket(list);
            this.CheckSnmpSupport = false;
            // list[0] is the first byte after the 3-byte reply header that ReadPacket strips.
            if (list[0] == 0xD2) //snmp v2c
            {
                ProtocolDetected = DevProtocol.Snmpv2c;
            }
            else if (list[0] == 0xD3) //snmp v3
            {
                ProtocolDetected = DevProtocol.Snmpv3;
            }
            else ProtocolDetected = DevProtocol.Pgm;

            // Either the unit answered 0xDD or SkipSnmp is set, and UDP stays in use. list still
            // holds the probe reply, so those bytes come before 0x02 0x42 in the second connect.
            if (list[0] == 0xDD || SkipSnmp) //ixneren ssl
            {
                UseSnmp = false;
                this.State = EthernetState.Connecting;
                list.Add(0x02); list.Add(0x42);
                ExchangePacket(list);
            }
            else
            {
                switch (ProtocolDetected)
                {
                    case DevProtocol.Snmpv2c:
                        SnmpVer = SnmpVersion.Ver2;
                        break;
                    case DevProtocol.Snmpv3:
                        SnmpVer = SnmpVersion.Ver3;
                        break;
                    // Reached only when the reply byte is not 0xD2, 0xD3 or 0xDD and SkipSnmp is
                    // false.
                    default:
                        throw new Exception("ProtocolDetected error.");
                }
                this.State = EthernetState.Connecting;
                list.Add(0x02); list.Add(0x42);
                ExchangePacket(list);
                // UseSnmp is turned on only after the second connect, so that connect still goes
                // over UDP.
                UseSnmp = true;
            }
            // With this false, the first SNMP call runs ConnectToSnmp to check the community or
            // the v3 credentials.
            SnmpConnected = false;
            IsConnected = true;
            // From here on, ExchangePacket uses its cache and retries.
            this.State = EthernetState.Communicating;
        }

        public override void Disconnect()
        {
            // In SNMP mode with no SNMP call made yet, the disconnect packet is skipped, because
            // sending it would go through SnmpSet and run ConnectToSnmp first.
            if (!UseSnmp || (UseSnmp && SnmpConnected)) //if snmp not connected send byte data
            {
                List<byte> list = new List<byte>();
                this.State = EthernetState.Disconnecting;
                this.ExchangePacket(list);
            }
            UseSnmp = false;
            IsConnected = false;
            SnmpConnected = false;
            // In the Unknown state WritePacket adds no header until Connect runs again.
            this.State = EthernetState.Unknown;
        }
        #endregion

        #region Ixneren IP
        /// <summary>
        /// Control unit ip address
        /// </summary>
		public IPAddress DstAddress
		{
			get
			{
				return this._dstAddress;
			}
			set
			{
				this._dstAddress=value;
				// Rebuilt on each assignment, so DstEp follows DstAddress on port 55203.
				this.DstEp=new IPEndPoint(this._dstAddress, EthIxnerenConnection.DstPort);
			}
		}
        #endregion
        #region State
        /// <summary>
		/// Control unit status for choice of the sending command
		/// </summary>
		public EthernetState State
		{
			get{return this._state;}
			// Only this class and its subclasses can change the state.
			protected set
			{
				this._state=value;
			}
		}
        #endregion

        #region Snmp v2c v3
        
        /// <summary>
        /// Same commands as the UDP framing but with a 3-byte header: command, packet id, then
        /// payload length (0 for connect and disconnect). A 4-byte request becomes 02, id, 04,
        /// followed by the data.
        /// </summary>
        private void WritePacketSnmp(List<byte> list)
        {
            List<byte> nList = new List<byte>();
            switch (this.State)
            {
                case EthernetState.Connecting:
                    {
                        ClearCache();
                        PacketId = 90;
                        nList.Add((byte)(0x01));
                        nList.Add((byte)PacketId);
                        nList.Add((byte)(0x00));
                        break;
                    }
                case EthernetState.Communicating:
                    {
                        nList.Add((byte)(0x02));
                        nList.Add((byte)PacketId);
                        nList.Add((byte)(list.Count));    
                        break;
                    }
                case EthernetState.Disconnecting:
                    ClearCache();
                    nList.Add((byte)(0x04));
                    nList.Add((byte)PacketId);
                    nList.Add((byte)(0x00));
                    break;
                case EthernetState.Detecting:
                    // detect devices cmd
                    break;
            }
            list.InsertRange(0, nList);
            // The framed packet goes out as an SNMP Set, and the reply value lands in LastAnswer
            // for ReadPacketSnmp.
            SnmpSet(list);
        }

        private void ReadPacketSnmp(out List<byte> list)
        {
            list=new List<byte>();
            list.AddRange(LastAnswer);

            switch (this.State)
            {
                case EthernetState.Connecting:
                case EthernetState.Disconnecting:
                    {
                        list.RemoveRange(0, 3);
                        PacketId += 2;
                        break;
                    }

                case EthernetState.Communicating:
                    {
                        // SNMP replies give the plain payload length in byte 2, with no compress
                        // byte: 02 5C 03 x y z yields 3 bytes.
                        int len = list[2];
                        PacketId += 2;
                        list.RemoveRange(0, 3);
                        list.RemoveRange(len, list.Count - len);
                        break;
                    }
            }
        }

        /// <summary>
        /// Checks access once per session. For v2c, a Get with community "public" tests
        /// reachability and failure is reported as a connection error; the same Get with
        /// snmp2comunity then tests the configured community, and failure is reported as a password
        /// error. For v3, a discovery failure is a connection error, while failures in key building
        /// or in the test Get are password errors.
        /// </summary>
        void ConnectToSnmp()
        {
            Pdu pdu = new Pdu(PduType.Get);
            pdu.VbList.Add("1.3.6.1.4.1.38616.1.1.1.0");
            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    {
                        SnmpV2Packet result;
                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString("public")));
                        }
                        catch
                        {
                            throw new BadConSnmp2Exception();
                        }
                        if (result == null) throw new BadConSnmp2Exception();
                        if (result.Pdu.ErrorStatus != 0) throw new BadConSnmp2Exception();

                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString(this.snmp2comunity)));
                        }
                        catch
                        {
                            throw new BadPasswordSnmp2Exception();
                        }
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus != 0) throw new BadPasswordSnmp2Exception();
                        }
                        else
                        {
                            throw new BadPasswordSnmp2Exception();
                        }
                        break;
                    }
                case SnmpVersion.Ver3:
                    {
                        SecureAgentParameters aparams = new SecureAgentParameters();
                        try
                        {
                            if (!target.Discovery(aparams))
                            {
                                throw new BadConSnmp3Exception();
                            }
                        }
                        catch
                        {
                            throw new BadConSnmp3Exception();
                        }

                        try
                        {
                            // v3 uses SHA1 authentication and AES128 privacy with the configured
                            // user and secrets; the keys are cached and psnmp is kept for later
                            // requests.
                            aparams.authPriv(this.snmp3user, AuthenticationDigests.SHA1, this.snmp3auth, PrivacyProtocols.AES128, this.snmp3priv);
                            aparams.BuildCachedSecurityKeys();
                            this.psnmp = aparams;
                        }
                        catch
                        {
                            throw new BadPasswordSnmp3Exception();
                        }

                        SnmpV3Packet result;
                        try
                        {
                            result = (SnmpV3Packet)target.Request(pdu, psnmp);
                        }
                        catch
                        {
                            throw new BadPasswordSnmp3Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0) fail = false;
                        }
                        if (fail)
                        {
                            throw new BadPasswordSnmp3Exception();
                        }

                        break;
                    }
            }
        }

        public override VbCollection SnmpGet(VbCollection vb_list)
        {
            Pdu pdu = new Pdu(PduType.Get);
            pdu.SetVbList(vb_list);
            return SnmpGet(pdu);
        }

        /// <summary>
        /// v2c returns null when the agent reports an error or no reply comes back, while v3 throws
        /// SnmpErrorStatusException carrying the status and index. A transport failure throws the
        /// connection exception for the version.
        /// </summary>
        private VbCollection SnmpGet(Pdu pdu)
        {
            if (UseSnmp)
            {
                // The first SNMP call of a session authenticates through ConnectToSnmp. When
                // UseSnmp is false this step is skipped, but the request is still sent using
                // SnmpVer.
                if (!this.SnmpConnected)
                {
                    this.ConnectToSnmp();
                    SnmpConnected = true;
                }
            }

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    {
                        SnmpV2Packet result;
                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString(this.snmp2comunity)));
                        }
                        catch
                        {
                            throw new BadConSnmp2Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return result.Pdu.VbList;
                            }
                        }
                        if (fail) return null;
                        break;
                    }

                case SnmpVersion.Ver3:
                    {
                        SnmpV3Packet result;
                        try
                        {
                            result = (SnmpV3Packet)target.Request(pdu, psnmp);
                        }
                        catch
                        {
                            throw new BadConSnmp3Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return result.Pdu.VbList;
                            }
                        }
                        if (fail) throw new SnmpErrorStatusException("Agent responded with an error", result.Pdu.ErrorStatus, result.Pdu.ErrorIndex);
                        break;
                    }
            }


            return null;
        }

        public VbCollection SnmpGetNext(string moid)
        {
            // Full OID text is used unchanged, unlike the Ixneren helpers, which add a prefix.
            return SnmpGetNext(SnmpConv2Oid(moid));
        }

        public VbCollection SnmpGetNext(Oid moid)
        {
            Pdu pdu = new Pdu(PduType.GetNext);
            pdu.VbList.Add(moid);
            return SnmpGetNext(pdu);
        }

        public override VbCollection SnmpGetNext(VbCollection vb_list)
        {
            Pdu pdu = new Pdu(PduType.GetNext);
            pdu.SetVbList(vb_list);
            return SnmpGetNext(pdu);
        }

        /// <summary>
        /// Forces GetNext even on a PDU built with another type; both versions return null on an
        /// error status or a missing reply.
        /// </summary>
        private VbCollection SnmpGetNext(Pdu pdu)
        {
            pdu.Type = PduType.GetNext;
            if (UseSnmp)
            {
                if (!this.SnmpConnected)
                {
                    this.ConnectToSnmp();
                    SnmpConnected = true;
                }
            }

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    {
                        SnmpV2Packet result;
                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString(this.snmp2comunity)));
                        }
                        catch
                        {
                            throw new BadConSnmp2Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return result.Pdu.VbList;
                            }
                        }
                        if (fail) return null;
                        break;
                    }

                case SnmpVersion.Ver3:
                    {
                        SnmpV3Packet result;
                        try
                        {
                            result = (SnmpV3Packet)target.Request(pdu, this.psnmp);
                        }
                        catch
                        {
                            throw new BadConSnmp3Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return result.Pdu.VbList;
                            }
                        }
                        if (fail) return null;
                        break;
                    }
            }

            return null;
        }

        private void SnmpGet(out List<byte> list)
        {
            list = new List<byte>(); ;
            // Copies LastAnswer, the raw reply value of the last SnmpSet.
            list.AddRange(LastAnswer);
        }

        /// <summary>
        /// Carries a framed packet as one OctetString value in a Set on a fixed OID. The value in
        /// the first returned binding becomes LastAnswer, and any failure throws the connection
        /// exception for the version.
        /// </summary>
        private void SnmpSet(List<byte> list)
        {
            if (UseSnmp)
            {
                if (!this.SnmpConnected)
                {
                    this.ConnectToSnmp();
                    SnmpConnected = true;
                }
            }

            Pdu pdu = new Pdu(PduType.Set);
            pdu.VbList.Add(new Oid("1.3.6.1.4.1.38616.1.777.11.0"), new OctetString(list.ToArray()));
            // Cleared before the request so that a reply from an earlier Set is not parsed again.
            LastAnswer = new byte[0];

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    {
                        SnmpV2Packet result;
                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString(this.snmp2comunity)));
                        }
                        catch
                        {
                            throw new BadConSnmp2Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                OctetString otspkt = (OctetString)result.Pdu.VbList[0].Value;
                                LastAnswer = otspkt.ToArray();
                            }
                        }
                        if (fail) throw new BadConSnmp2Exception();
                        break;
                    }

                case SnmpVersion.Ver3:
                    {
                        SnmpV3Packet result;
                        try
                        {
                            result = (SnmpV3Packet)target.Request(pdu, this.psnmp);
                        }
                        catch
                        {
                            throw new BadConSnmp3Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                OctetString otspkt = (OctetString)result.Pdu.VbList[0].Value;
                                LastAnswer = otspkt.ToArray();
                            }
                        }
                        if (fail) throw new BadConSnmp3Exception();

                        break;
                    }
            }
        }

        /// <summary>
        /// Picks the SNMP type from the exact runtime type: int becomes Integer32, IpAddr becomes
        /// IpAddress and string becomes OctetString; any other type, including long, gives null.
        /// </summary>
        protected AsnType SnmpConv2Pdu(object obj)
        {
            if (obj.GetType().Equals(typeof(int)))
            {
                return new Integer32((int)obj);
            }
            else if (obj.GetType().Equals(typeof(IpAddr)))
            {
                return new IpAddress(((IpAddr)obj).ToString());
            }
            else if (obj.GetType().Equals(typeof(string)))
            {
                return new OctetString((string)obj);
            }
            return null;
        }

        /// <summary>
        /// obj only names the wanted result type. A mismatched SNMP type gives a default IpAddr or
        /// an empty string, while the int case casts without checking.
        /// </summary>
        protected object SnmpConvFromPdu(AsnType t, object obj)
        {
            if (obj.GetType().Equals(typeof(int)))
            {
                Integer32 v = (Integer32)t;
                return v.Value;
            }
            else if (obj.GetType().Equals(typeof(IpAddr)))
            {
                IpAddr ip = new IpAddr();
                if (t.Type == SnmpConstants.SMI_IPADDRESS) ip = IpAddr.Parse(((IpAddress)t).ToString());
                return ip;
            }
            else if (obj.GetType().Equals(typeof(string)))
            {
                string s = "";
                if (t.Type == SnmpConstants.SMI_STRING) s = ((OctetString)t).ToString();
                return s;
            }
            return null;
        }

        protected Oid SnmpConv2Oid(string s)
        {
            return new Oid(String.Format("{0}", s));
        }

        protected Oid SnmpIxnerenConv2Oid(string s)
        {
            return new Oid(String.Format("1.3.6.1.4.1.38616.{0}", s));
        }

        public override object SnmpGetIxneren(string moid, object obj)
        {
            return SnmpIxneren(moid, obj, true);
        }

        public override object SnmpSetIxneren(string moid, object obj)
        {
            return SnmpIxneren(moid, obj, false);
        }

        /// <summary>
        /// Get or Set on one relative OID. The first returned binding is converted back to obj's
        /// type, and failures throw the connection exception for the version.
        /// </summary>
        protected object SnmpIxneren(string moid, object obj, bool getonly)
        {
            Pdu pdu = new Pdu();
            if (getonly)
            {
                pdu.Type = PduType.Get;
                pdu.VbList.Add(this.SnmpIxnerenConv2Oid(moid));
            }
            else
            {
                pdu.Type = PduType.Set;
                // For a set, obj supplies the value; an unsupported type gets null from
                // SnmpConv2Pdu.
                pdu.VbList.Add(this.SnmpIxnerenConv2Oid(moid), this.SnmpConv2Pdu(obj));
            }

            if (UseSnmp)
            {
                if (!this.SnmpConnected)
                {
                    this.ConnectToSnmp();
                    SnmpConnected = true;
                }
            }

            switch (SnmpVer)
            {
                case SnmpVersion.Ver2:
                    {
                        SnmpV2Packet result;
                        try
                        {
                            result = (SnmpV2Packet)target.Request(pdu, new AgentParameters(SnmpVersion.Ver2, new OctetString(this.snmp2comunity)));
                        }
                        catch
                        {
                            throw new BadConSnmp2Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return SnmpConvFromPdu(result.Pdu.VbList[0].Value, obj);
                            }
                        }
                        if (fail) throw new BadConSnmp2Exception();
                        break;
                    }

                case SnmpVersion.Ver3:
                    {
                        SnmpV3Packet result;
                        try
                        {
                            result = (SnmpV3Packet)target.Request(pdu, this.psnmp);
                        }
                        catch
                        {
                            throw new BadConSnmp3Exception();
                        }
                        bool fail = true;
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus == 0)
                            {
                                fail = false;
                                return SnmpConvFromPdu(result.Pdu.VbList[0].Value, obj);
                            }
                        }
                        if (fail) throw new BadConSnmp3Exception();
                        break;
                    }
            }

            return null;
        }

        #endregion
    }
}
