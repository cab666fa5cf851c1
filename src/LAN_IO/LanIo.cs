using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Net;
using System.Net.Sockets;

namespace LAN_IO
{
    /// <summary>
    /// Sends the two input flags and expander inputs as UDP datagrams to each tx address, and
    /// applies received multicast packets to the outputs and expanders.
    /// </summary>
    public class LanIo :IDisposable
    {

        const int BUFFER_SIZE = 1024;

        public const Int32 TxPort = 55203;
        public const Int32 RxPort = 55203;

        IPAddress RxAddress;
        public EndPoint RxEp;
        List<IPAddress> TxAddress = new List<IPAddress>();
        public List<EndPoint> TxEps = new List<EndPoint>();
        
        public Socket RxSocket;
        public List<Socket> TxSockets = new List<Socket>();
        private byte[] rxBuffer = new byte[BUFFER_SIZE];
        private Boolean closed = false;

        public List<VoltageItem> Voltages = new List<VoltageItem>();

        /// <summary>
        /// A ring ID of -1 never matches a packet byte (0 to 255), so every packet is rejected
        /// until RxRingId is set.
        /// </summary>
        public int RxRingId = -1;
        public int TxRingId = 1;
        public int RxCount = 0;
        public int TxCount = 0;

        public PinCollection Inputs = new PinCollection();
        public PinCollection Outputs = new PinCollection();
        public ExpanderCollection Expanders = new ExpanderCollection();

        /// <summary>
        /// Sets the default settings of the class.
        /// </summary>

        public LanIo()
        {
            //Lets setup the pin collections for both input and outputs
            for (int i = 0; i < 2; i++)
            {
                PinItem pin_i = new PinItem();
                // Only inputs trigger a send on change; outputs are set by received packets.
                pin_i.PropertyChanged += new RefreshEventHandler(inputs_PropertyChanged);
                Inputs.Add(pin_i);

                PinItem pin_o = new PinItem();
                Outputs.Add(pin_o);
            }
            // Lets add the 16 expanders to the collection
            for (int i = 0; i < 16; ++i)
            {
                Expanders.Add(new ExpanderItem());
            }
        }

        public void AddTxAddress(string txAddress)
        {
            // No socket or endpoint is added for this address, so TxSockets and TxEps stay the
            // same length.
            if (txAddress.Equals("0.0.0.0")) return;

            //Create a new IP address and placed it in our list
            IPAddress tx = IPAddress.Parse(txAddress);
            TxAddress.Add(tx);
            
            Socket txSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            txSocket.ReceiveTimeout = 500;
            txSocket.EnableBroadcast = true;
            txSocket.ExclusiveAddressUse = false;
            // Port 0 lets the OS pick the source port, so this socket does not compete with the
            // receive socket for 55203.
            txSocket.Bind(new IPEndPoint(IPAddress.Any, 0));
            TxSockets.Add(txSocket);

            // Write sends TxSockets[i] to TxEps[i], so both lists must be added to together and
            // kept in the same order.
            TxEps.Add(new IPEndPoint(tx, TxPort)); //Broadcast endpoint
        }


        /// <summary>
        /// This function opens the communication channel of the LAN GPIO.
        /// </summary>
        /// <param name="rxAddress"></param>
        public void Open(String rxAddress)
        {
            RxAddress = IPAddress.Parse(rxAddress);

            RxEp = new IPEndPoint(IPAddress.Any, RxPort); //RX endpoint

            //Setup up the recieve socket first
            RxSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress must be set before Bind to take effect.
            RxSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);	//Fix for if the port gets changed at power-up
            RxSocket.Bind(RxEp);

            // The group is joined after Bind, and rxAddress must be a multicast group address.
            RxSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(RxAddress, IPAddress.Any));

            //Lets start up the receiving thread.
            RxSocket.BeginReceive(rxBuffer, 0, rxBuffer.Length, SocketFlags.None, new AsyncCallback(RxAsync), null);
            
        }

        /// <summary>
        /// When this function is called it closes the communication channel of the LAN GPIO module.
        /// </summary>
        public void Close()
        {
            // Set before closing so RxAsync, which runs when the socket closes, returns before
            // calling EndReceive.
            closed = true;
            for (int i = 0; i < TxSockets.Count; ++i)
            {
                TxSockets[i].Close();
            }

            // Open must have been called first, or RxSocket is null.
            RxSocket.Close();
        }

        void inputs_PropertyChanged(RefreshEventArgs e)
        {
            Write();
        }

        /// <summary>
        /// When this function is called it returns the current inputs and outputs as a byte value to be inserted
        /// into the main whole packet.
        /// </summary>
        public void Write()
        {
            byte[] flags = new byte[22];
            int i = 0;

            // Every byte is first set to its index; bytes 0 to 20 are overwritten below when there
            // are 16 expanders, so byte 21 keeps the value 21.
            for (i = 0; i < flags.Length; ++i)
            {
                flags[i] = (byte)i;
            }

            flags[0] = 10;
            flags[1] = 80;
            flags[2] = 2;
            flags[3] = (byte)TxRingId;
            flags[4] = 128;

            //NOTE: flags 5-20 are the output flags of each expander

            //Lets setup the flags of the packet
            for (int j = 0; j < 2; j++)
            {
                // Example: Inputs[0] active and Inputs[1] not gives 128 | 1 = 129.
                flags[4] = (Byte)(flags[4] | (byte)((byte)(Inputs[j].Active ? 1 : 0) << j));
            }

            for (i = 0; i < Expanders.Count; ++i)
            {
                // Bit 7 marks the expander active and bits 0 to 5 hold its six inputs; an active
                // expander with inputs 0 and 2 set gives 133.
                flags[5 + i] = (Byte)(Expanders[i].Active ? 128 : 0);

                for (int j = 0; j < 6; j++)
                {
                    flags[5 + i] = (Byte)(flags[5 + i] | (byte)((byte)(Expanders[i].Inputs[j].Active ? 1 : 0) << j));
                }
            }

            //Send Packet
            for (i = 0; i < TxSockets.Count; ++i)
            {
                TxSockets[i].SendTo(flags, TxEps[i]);
            }
            
            // Counts calls, not datagrams sent per socket.
            ++TxCount;
        }

        /// <summary>
        /// This function retrieves the inputs packet from the Lan GPIO port and evaluates the entire flag byte.
        /// Usually, this function is called after all LAN GPIO ports have been initialized and has determined which
        /// module is the master.
        /// </summary>
        /// <param name="iar"></param>
        private void RxAsync(IAsyncResult iar)
        {
            //Make sure nothing bad happened.
            if (closed) return;
            if (RxSocket == null) return;

            //We have received a new packet let's read it in!
            int recv = RxSocket.EndReceive(iar);

            // The packet is copied out so rxBuffer can be reused by the next receive.
            byte[] RxPkt = new byte[recv];

            //Copies the contents of buffer into the packet starting at index 0 for the number of bytes received
            Buffer.BlockCopy(rxBuffer, 0, RxPkt, 0, recv);

            // Read runs on the receive callback thread, and the next receive is posted only after
            // it returns.
            Read(RxPkt);
            //Lets start listening again for new packets.
            RxSocket.BeginReceive(rxBuffer, 0, rxBuffer.Length, SocketFlags.None, new AsyncCallback(RxAsync), null);
        }

        protected void Read(byte[] pkt2)
        {
            //====WARNING! This function is inside a thread, can NOT access winform controls w/o supplying the invoking context
            //Lets begin parsing the contents of the packet
            ++RxCount;

            // Packets under 10 bytes are ignored but still counted in RxCount.
            if (pkt2.Length < 10) return;

            //First lets match the ring ID's
            //Packets with a different ring ID are rejected straight away.
            if (RxRingId != pkt2[3])
            {
                return;
            }
            //Second, lets figure out the packet type

            if (pkt2[2] == 4) // We have voltages!
            {
                // Each voltage packet replaces the list with two items, channels 0 and 1.
                Voltages.Clear();

                for (int i = 0; i < 2; i++)
                {
                    VoltageItem V = new VoltageItem();
                    V.Channel = i;
                    Voltages.Add(V);
                }
            }
            else
            {
                // The outputs flag is in byte 4
                for (int i = 0; i < 2; i++)
                {
                    // Example: byte 4 of 0x03 sets both outputs active.
                    Outputs[i].Active = ((pkt2[4] & (1 << i)) == (1 << i));
                }

                // Expanders flags start at byte 5
                for (int i = 0; i < Expanders.Count && 5 + i < pkt2.Length; ++i)
                {
                    // The loop stops at the packet end, so a 12-byte packet updates only expanders
                    // 0 to 6.
                    Expanders[i].Active = (pkt2[5 + i] & (1 << 7)) == (1 << 7);
                    for (int j = 0; j < 6; j++)
                    {
                        Expanders[i].Outputs[j].Active = ((pkt2[5 + i] & (1 << j)) == (1 << j));
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
