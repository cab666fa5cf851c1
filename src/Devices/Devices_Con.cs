/*
 * Holds a flag-list value type with a colon-separated text form, classes that map single device
 * settings to byte packets, three exception types, and containers for cached configuration. Every
 * Pgm class is built with offsets that pick one setting. Its ReadObject sends a command byte plus
 * those offsets through Con.ExchangePacket and decodes the reply, read from the same list, into a
 * bool, int, enum or IpAddr. WriteObject encodes a value the other way. The VLAN and serial
 * classes first read the current record and change only their field, so the other bytes go back as
 * read. ConfigCache copies nested name/value maps, either replacing its content or merging into
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Rensatix.Devices
{
    #region Data type extensions
    /// <summary>
    /// A named boolean flag. Clone makes a shallow copy, which copies both fields because bool is a
    /// value type and strings cannot be changed.
    /// </summary>
    public class MultiBool: ICloneable
    {
        bool _value;
        string _name;

        public bool Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
    /// <summary>
    /// An ordered list of MultiBool flags. The constructors name entries "1", "2", and so on by
    /// position, and ToString and Parse convert to and from text such as "1:0:1".
    /// </summary>
    public class MultiBools: ICloneable
    {
        List<MultiBool> Bools = new List<MultiBool>();

        /// <summary>
        /// Used by Parse, which fills Bools itself, so entries built this way have no Name.
        /// </summary>
        protected MultiBools()
        {

        }
        /// <summary>
        /// Creates cnt flags all set to b. For example, cnt 3 with b true gives flags named "1",
        /// "2" and "3", all true. A cnt of zero or less gives an empty list.
        /// </summary>
        public MultiBools(int cnt, bool b)
        {
            for (int i = 0; i < cnt; i++)
            {
                MultiBool mb = new MultiBool();
                mb.Value = b;
                mb.Name = String.Format("{0}", i+1);
                Bools.Add(mb);
            }
        }
        /// <summary>
        /// Makes one flag per array element in the same order, each named by its 1-based index.
        /// </summary>
        public MultiBools(bool[] bb)
        {
            Bools = new List<MultiBool>();
            for (int i = 0; i < bb.Length; i++)
            {
                MultiBool mb = new MultiBool();
                mb.Value = bb[i];
                mb.Name = String.Format("{0}", i + 1);
                Bools.Add(mb);
            }
        }
        /// <summary>
        /// Deep copy: each element is cloned, so changing a flag in the copy leaves mbs unchanged.
        /// </summary>
        public MultiBools(MultiBools mbs)
        {
            for (int i = 0; i < mbs.Count; i++)
            {
                MultiBool mb = (MultiBool)mbs[i].Clone();
                Bools.Add(mb);
            }
        }
        /// <summary>
        /// Read-only indexer that returns the stored MultiBool itself, so setting Value on the
        /// result changes this list.
        /// </summary>
        public MultiBool this[int idx]
        {
            get { return Bools[idx]; }
        }
        public int Count {
            get { return Bools.Count; }
        }
        /// <summary>
        /// Compares Values position by position over obj's Count and ignores names. Two lists with
        /// the same bits and different names are therefore equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is MultiBools))
                return false;

            MultiBools mbs = (MultiBools)obj;
            for (int i = 0; i < mbs.Count; i++)
            {
                if (this[i].Value != mbs[i].Value)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns a deep copy through the copy constructor.
        /// </summary>
        public object Clone()
        {
            return new MultiBools(this);
        }
        /// <summary>
        /// Writes each Value as 1 or 0, joined by colons. For example, true, false, true gives
        /// "1:0:1", and an empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(":");
                }
                sb.AppendFormat("{0}", this[i].Value ? "1" : "0");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Reverse of ToString: splits on ':' and reads any piece that contains the character 0 as
        /// false and every other piece as true. For example, "1:0:x" gives true, false, true.
        /// Parsed entries get no Name.
        /// </summary>
        public static MultiBools Parse(string s)
        {
            MultiBools mbs = new MultiBools();
            string[] sa = s.Split(':');
            for (int i = 0; i < sa.Length; i++)
            {
                MultiBool mb = new MultiBool();
                mb.Value = sa[i].Contains('0') ? false : true;
                mbs.Bools.Add(mb);
            }
            return mbs;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

        #endregion

        #region Protocols
    /// <summary>
    /// Reads and writes one setting chosen by DataOffset: an enable flag, a 16-bit port, or one of
    /// six IP addresses.
    /// </summary>
    public class PgmEipiIec : PgmProtocol
    {
        /// <summary>
        /// These values are the DataOffset numbers that ReadObject and WriteObject handle.
        /// </summary>
        public enum e
        {
            MasterEnable = 1, AreaNumber = 2, ComponentNumber = 3, TimeResend = 4,
            Partner1 = 81, Partner2 = 82, Partner3 = 83, Partner4 = 84, Partner5 = 85, Partner6 = 86
        }

        /// <summary>
        /// Selects the setting: 1 is the flag, 2 to 4 are ports, 81 to 86 are addresses.
        /// </summary>
        protected int DataOffset;

        public PgmEipiIec(int d)
        {
            DataOffset = d;
        }

        /// <summary>
        ///  Request data from the device
        /// </summary>
        /// <returns></returns>
        protected override object ReadObject()
        {
            // The request is command 71 followed by the offset. Offsets of 80 and above instead
            // send a 5 and then a zero-based index, so offset 83 sends 71, 5, 2.
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)71);
            if (DataOffset >= 80)
            {
                pkt.Add((byte)5);
                pkt.Add((byte)(DataOffset - 81));
            }
            else
            {
                pkt.Add((byte)DataOffset);
            }

            // The reply is read back from pkt, with its data starting at index 1.
            Con.ExchangePacket(pkt);

            switch (DataOffset)
            {
                case 1: // IEC1
                    // Any nonzero byte counts as enabled.
                    int iec1Enabled = (int)pkt[1];
                    if (iec1Enabled > 0) return true;
                    else return false;
                case 2: // IEC1.PORT
                case 3: // IEC2.PORT
                case 4: // EPSR.PORT
                    // The port is big-endian in bytes 1 and 2, so 0x01, 0xF6 gives 502.
                    int port = pkt[1] << 8 | pkt[2];
                    return port;
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                case 86:
                    // Reply bytes 1 to 4 form the address in that order.
                    byte[] bar = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        bar[i] = pkt[1 + i];
                    }
                    IpAddr ip = new IpAddr(bar);
                    return ip;
            }
            // Offsets not listed return null.
            return null;
        }
        /// <summary>
        /// Send data to the device
        /// </summary>
        /// <param name="o">data to be sent</param>
        protected override void WriteObject(object o)
        {
            // Write command 70 uses the same header as the read, then appends the value bytes.
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)(70));
            if (DataOffset >= 80)
            {
                pkt.Add((byte)5);
                pkt.Add((byte)(DataOffset - 81));
            }
            else
            {
                pkt.Add((byte)DataOffset);
            }

            switch (DataOffset)
            {
                case 1: // IEC1
                    // For offset 1, o must be a bool; it is sent as 1 or 0.
                    int iec1Enabled = (bool)o ? 1 : 0;
                    pkt.Add((byte)iec1Enabled);
                    break;
                case 2: // IEC1.PORT
                case 3: // IEC2.PORT
                case 4: // EPSR.PORT
                    // o must be an int. It is split into a high and a low byte, so 502 sends 0x01,
                    // 0xF6. The byte casts keep only the low 16 bits of the port.
                    int port = (int)o;
                    int topByte = port >> 8;
                    int lowByte = port & 0x00ff;
                    pkt.Add((byte)topByte);
                    pkt.Add((byte)lowByte);
                    break;
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                case 86:
                    IpAddr ip = (IpAddr)o;
                    // The first four address bytes are appended in order.
                    byte[] bar = ip.AddrBytes;
                    for (int i = 0; i < 4; i++)
                    {
                        byte b = bar[i];
                        pkt.Add(b);
                    }
                    break;
            }

            // An offset not listed still sends the header alone.
            Con.ExchangePacket(pkt);

        }
    }
    /// <summary>
    /// Reads or writes one field of table entry Idx. What picks bit 0 of byte 1 (0), per-port
    /// membership (1), bit 1 of byte 1 (2), a 3-bit value (3), or a 12-bit value (4). The entry is
    /// read with command 91 and written back with command 90.
    /// </summary>
    public class PgmVlanBb : PgmProtocol
    {
        protected int What;
        protected int Idx;
        /// <summary>
        /// PortNames gives one name per listed port. PortCount gives how many ports each group
        /// uses, and each group takes a block of 8 port numbers.
        /// </summary>
        protected string[] PortNames;
        protected int[] PortCount;

        public PgmVlanBb(int w, int idx, string[] pnames, int[] pc)
        {
            What = w;
            Idx = idx;
            PortNames = pnames;
            PortCount = pc;
        }

        /// <summary>
        ///  Request data from the device
        /// </summary>
        /// <returns></returns>
        protected override object ReadObject()
        {
            // The request is 91 plus the low byte of Idx, and the record is read from pkt
            // afterwards.
            StringBuilder sb = new StringBuilder();
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)91);
            pkt.Add((byte)(Idx & 0xff));
            Con.ExchangePacket(pkt);

            switch (What)
            {
                case 0:
                    return (pkt[1] & 0x01) > 0;
                case 1:
                    // Creates one entry per port name; the values are filled in below.
                    Enum[] ena = new Enum[PortNames.Length];
                    MultiEnums men = new MultiEnums(ena);

                    // pib lists the port numbers, with group k starting at k*8. For example,
                    // PortCount {3,2} gives 0, 1, 2, 8, 9.
                    List<int> pib = new List<int>();
                    for(int k=0; k<PortCount.Length; k++)
                    {
                        for (int i=0; i<PortCount[k]; i++)
                        {
                            pib.Add((k*8)+i);
                        }
                    }

                    for (int j=0; j < men.Count; j++)
                    {
                        int port = pib[j];
                        men[j].Name = PortNames[j];
                        // Membership uses two bits per port, four ports per byte, starting at byte
                        // 9. For example, port 9 is in byte 11 at shift 2.
                        int p = pkt[9 + (port / 4)];
                        int sft = (port % 4) * 2;
                        p = (p >> sft) & 0x03;
                        men[j].Value = (Vlan6097Membership)p;
                    }
                    return men;
                case 2:
                    // Bit 1 of byte 1.
                    return (pkt[1] & 0x02) > 0;
                case 3:
                    // Low three bits of byte 4.
                    return pkt[4] & 0x07;
                case 4:
                    // Bytes 2 and 3 read big-endian, returned without masking.
                    return pkt[2] << 8 | pkt[3];
            }
            return null;
        }
        /// <summary>
        /// Send data to the device
        /// </summary>
        /// <param name="o">data to be sent</param>
        protected override void WriteObject(object o)
        {
            StringBuilder sb = new StringBuilder();
            List<byte> pkt = new List<byte>();
            // Reads the current entry first, so the write changes only the selected field and
            // sends every other byte back as read.
            pkt.Add((byte)91);
            pkt.Add((byte)(Idx & 0xff));
            Con.ExchangePacket(pkt);

            switch (What)
            {
                case 0:
                    bool f1 = (bool)o;
                    int fl1 = pkt[1];
                    // Clears bit 0, then sets it from o.
                    fl1 &= ~0x01;
                    fl1 |= f1 ? 0x01 : 0;
                    pkt[1] = (byte)fl1;
                    break;
                case 1:
                    MultiEnums men = (MultiEnums)o;
                    // Builds the same port map as ReadObject, so each name updates the bit pair it
                    // was read from.
                    List<int> pib = new List<int>();
                    for (int k = 0; k < PortCount.Length; k++)
                    {
                        for (int i = 0; i < PortCount[k]; i++)
                        {
                            pib.Add((k * 8) + i);
                        }
                    }
                    // men must hold at least PortNames.Length entries, in the order they were
                    // read.
                    for (int j = 0; j < PortNames.Length; j++)
                    {
                        int port = pib[j];
                        Vlan6097Membership vl = (Vlan6097Membership)men[j].Value;
                        int fl2 = (int)vl;
                        // Keeps only the low two bits of the code and clears the port's old pair
                        // before setting it. For example, code 3 for port 9 sets bits 2 and 3 of
                        // byte 11.
                        fl2 &= 0x03;
                        int p = pkt[9 + (port / 4)];
                        int sft = (port % 4) * 2;
                        p &= ~(0x03 << sft);
                        p |= fl2 << sft;
                        pkt[9 + (port / 4)] = (byte)p;
                    }
                    break;
                case 2:
                    bool f2 = (bool)o;
                    int fl3 = pkt[1];
                    // Clears and then sets bit 1, leaving bit 0 as read.
                    fl3 &= ~0x02;
                    fl3 |= f2 ? 0x02 : 0;
                    pkt[1] = (byte)fl3;
                    break;
                case 3:
                    int f3 = (int)o;
                    // Masked to 0..7; bits 3 to 7 of byte 4 are kept.
                    f3 &= 0x07;
                    int fl = pkt[4];
                    fl &= ~0x07;
                    fl |= f3;
                    pkt[4] = (byte)fl;
                    break;
                case 4:
                    int p2 = pkt[2] << 8 | pkt[3];
                    int f4 = (int)o;
                    // Masked to 12 bits, so the upper four bits of byte 2 become zero. For
                    // example, 4095 stores 0x0F, 0xFF and 4096 stores 0, 0.
                    f4 &= 0xfff;
                    pkt[2] = (byte)((f4 >> 8) & 0xff);
                    pkt[3] = (byte)(f4 & 0xff);
                    break;
            }

            // Rebuilds the header: the first reply byte becomes 90 and Idx is inserted after it,
            // so the changed record follows from index 2.
            pkt.RemoveAt(0);
            pkt.Insert(0, (byte)90);
            pkt.Insert(1, (byte)(Idx & 0xff));
            Con.ExchangePacket(pkt);
        }
    }
    /// <summary>
    /// Reads and writes one camera setting: DataOffset 1 is the model and 2 the IP address.
    /// DataOffset2 is passed along in the header.
    /// </summary>
    public class PgmCam : PgmProtocol
    {
        protected int DataOffset;
        protected int DataOffset2;
        protected int What;

        public PgmCam(int d, int d2)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        /// <summary>
        ///  Request data from the device
        /// </summary>
        /// <returns></returns>
        protected override object ReadObject()
        {
            List<byte> pkt = new List<byte>();
            // The read header is 113, 49, then both offsets.
            pkt.Add((byte)113);
            pkt.Add((byte)49);
            pkt.Add((byte)DataOffset);
            pkt.Add((byte)DataOffset2);
            Con.ExchangePacket(pkt);

            switch (DataOffset)
            {
                case 1: // Camera
                    // Code 0 is Other and 1 is Axis; any other byte returns null.
                    switch (pkt[1])
                    {
                        case 0:
                            return CamModel.Other;
                        case 1:
                            return CamModel.Axis;
                        default:
                            return null;
                    }
                case 2: // Camera IP
                    byte[] bar = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        bar[i] = pkt[1 + i];
                    }
                    IpAddr ip = new IpAddr(bar);
                    return ip;
            }
            return null;
        }
        /// <summary>
        /// Send data to the device
        /// </summary>
        /// <param name="o">data to be sent</param>
        protected override void WriteObject(object o)
        {
            List<byte> pkt = new List<byte>();
            // The write uses command 112 with the same header, then the value.
            pkt.Add((byte)112);
            pkt.Add((byte)49);
            pkt.Add((byte)DataOffset);
            pkt.Add((byte)DataOffset2);

            switch (DataOffset)
            {
                case 1: // Camera
                    CamModel cm = (CamModel)o;
                    // A model other than Other or Axis is sent as 0.
                    int cmd = 0;
                    switch (cm)
                    {
                        case CamModel.Other:
                            cmd = 0;
                            break;
                        case CamModel.Axis:
                            cmd = 1;
                            break;
                    }
                    pkt.Add((byte)cmd);
                    break;
                case 2: // Camera IP
                    IpAddr ip = (IpAddr)o;
                    byte[] bar = ip.AddrBytes;
                    for (int i = 0; i < 4; i++)
                    {
                        byte b = bar[i];
                        pkt.Add(b);
                    }
                    break;
            }

            Con.ExchangePacket(pkt);
        }
    }
    /// <summary>
    /// Reads and writes one setting by DataOffset: 0 is the speed, 1 and 2 single bytes, 3 a flag,
    /// 4 and 5 IP addresses, and 6 a 16-bit port.
    /// </summary>
    class PgmBusEva : PgmProtocol
    {
        protected int DataOffset;

        public PgmBusEva(int d)
        {
            DataOffset = d;
        }

        /// <summary>
        ///  Request data from the device
        /// </summary>
        /// <returns></returns>
        protected override object ReadObject()
        {
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)71);
            pkt.Add((byte)DataOffset);
            Con.ExchangePacket(pkt);

            switch (DataOffset)
            {
                case 0:
                    // Codes 0 to 6 map to 1200 through 57600 baud; any other code reads as 57600.
                    switch (pkt[1])
                    {
                        case 0:
                            return BusSpeed57k6.Baud1200;
                        case 1:
                            return BusSpeed57k6.Baud2400;
                        case 2:
                            return BusSpeed57k6.Baud4800;
                        case 3:
                            return BusSpeed57k6.Baud9600;
                        case 4:
                            return BusSpeed57k6.Baud19200;
                        case 5:
                            return BusSpeed57k6.Baud38400;
                        case 6:
                        default:
                            return BusSpeed57k6.Baud57600;
                    }
                case 1:
                    int bf = pkt[1];
                    return bf;
                case 2:
                    int bt = pkt[1];
                    return bt;
                case 3:
                    // Nonzero is true.
                    if (pkt[1] > 0) return true;
                    else return false;
                case 4:
                case 5:
                    byte[] bar = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        bar[i] = pkt[1 + i];
                    }
                    IpAddr eip = new IpAddr(bar);
                    return eip;
                case 6:
                    // The port is big-endian in bytes 1 and 2.
                    int port = pkt[1] << 8 | pkt[2];
                    return port;
            }
            return null;
        }
        /// <summary>
        /// Send data to the device
        /// </summary>
        /// <param name="o">data to be sent</param>
        protected override void WriteObject(object o)
        {
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)70);
            pkt.Add((byte)DataOffset);
            switch (DataOffset)
            {
                case 0:
                    // Reverse of the read mapping: 1200 baud is code 0 and 57600 is code 6.
                    switch ((BusSpeed57k6)o)
                    {
                        case BusSpeed57k6.Baud1200:
                            pkt.Add((byte)0);
                            break;
                        case BusSpeed57k6.Baud2400:
                            pkt.Add((byte)1); 
                            break;
                        case BusSpeed57k6.Baud4800:
                            pkt.Add((byte)2);
                            break;
                        case BusSpeed57k6.Baud9600:
                            pkt.Add((byte)3);
                            break;
                        case BusSpeed57k6.Baud19200:
                            pkt.Add((byte)4);
                            break;
                        case BusSpeed57k6.Baud38400:
                            pkt.Add((byte)5);
                            break;
                        case BusSpeed57k6.Baud57600:
                            pkt.Add((byte)6);
                            break;
                    }
                    break;
                case 1:
                    int bf = (int)o;
                    // Only the low 8 bits of the int are sent.
                    pkt.Add((byte)bf);
                    break;
                case 2:
                    int bt = (int)o;
                    pkt.Add((byte)bt);
                    break;
                case 3:
                    int en = (bool)o ? 1 : 0;
                    pkt.Add((byte)en);
                    break;
                case 4:
                case 5:
                    IpAddr eip = (IpAddr)o;
                    {
                        int aidx = 0;
                        for (; aidx < 4; aidx++)
                        {
                            pkt.Add(eip.AddrBytes[aidx]);
                        }
                    }
                    break;
                case 6:
                    int port = (int)o;
                    int topByte = port >> 8;
                    int lowByte = port & 0x00ff;
                    pkt.Add((byte)topByte);
                    pkt.Add((byte)lowByte);
                    break;
            }
            // Pads with zeros to seven bytes in total. A one-byte value gets four zeros, a port
            // gets three, and an address gets one.
            int count = (7 - pkt.Count);
            for (; count > 0; count--)
            {
                pkt.Add((byte)0);
            }
            Con.ExchangePacket(pkt);

        }
    }
    /// <summary>
    /// Reads or writes one field of a slot's serial record: the mode, the speed or a byte value.
    /// Reads use command 69 with the slot. Writes read the three-byte record first and send it back
    /// with command 68.
    /// </summary>
    public class PgmBus232Mini : PgmProtocol
    {
        protected int SlotOffset;
        protected int DataOffset;

        public PgmBus232Mini(int slot, int d)
        {
            SlotOffset = slot;
            DataOffset = d;
        }

        /// <summary>
        ///  Request data from the device
        /// </summary>
        /// <returns></returns>
        protected override object ReadObject()
        {
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)69);
            pkt.Add((byte)SlotOffset);
            Con.ExchangePacket(pkt);

            switch (DataOffset)
            {
                case 0:
                    // Mode codes are 2 and 7; any other code reads as Rs232.
                    switch (pkt[1])
                    {
                        case 2:
                            return BusModeLan232MiniV26.Rs232;
                        case 7:
                            return BusModeLan232MiniV26.Peridect232;
                        default:
                            return BusModeLan232MiniV26.Rs232;
                    }
                case 1:
                    // The speed code is in byte 2; codes outside 0..6 read as 9600.
                    switch (pkt[2])
                    {
                        case 0:
                            return BusSpeed57k6.Baud1200;
                        case 1:
                            return BusSpeed57k6.Baud2400;
                        case 2:
                            return BusSpeed57k6.Baud4800;
                        case 3:
                            return BusSpeed57k6.Baud9600;
                        case 4:
                            return BusSpeed57k6.Baud19200;
                        case 5:
                            return BusSpeed57k6.Baud38400;
                        case 6:
                            return BusSpeed57k6.Baud57600;
                        default:
                            return BusSpeed57k6.Baud9600;
                    }
                case 2:
                    int bt = pkt[3];
                    return bt;
            }
            return null;
        }
        /// <summary>
        /// Send data to the device
        /// </summary>
        /// <param name="o">data to be sent</param>
        protected override void WriteObject(object o)
        {
            List<byte> pkt = new List<byte>();
            pkt.Add((byte)69);
            pkt.Add((byte)SlotOffset);
            // Reads the current record so the two fields not being written go back unchanged.
            Con.ExchangePacket(pkt);

            switch (DataOffset)
            {
                case 0:
                    // The mode byte is cleared first, so an enum value not listed is written as 0.
                    pkt[1] = (byte)0;
                    switch ((BusModeLan232MiniV26)o)
                    {
                        case BusModeLan232MiniV26.Rs232:
                            pkt[1] = (byte)2;
                            break;
                        case BusModeLan232MiniV26.Peridect232:
                            pkt[1] = (byte)7;
                            break;
                    }
                    break;
                case 1:
                    switch ((BusSpeed57k6)o)
                    {
                        case BusSpeed57k6.Baud1200:
                            pkt[2] = (byte)0;
                            break;
                        case BusSpeed57k6.Baud2400:
                            pkt[2] = (byte)1;
                            break;
                        case BusSpeed57k6.Baud4800:
                            pkt[2] = (byte)2;
                            break;
                        case BusSpeed57k6.Baud9600:
                            pkt[2] = (byte)3;
                            break;
                        case BusSpeed57k6.Baud19200:
                            pkt[2] = (byte)4;
                            break;
                        case BusSpeed57k6.Baud38400:
                            pkt[2] = (byte)5;
                            break;
                        case BusSpeed57k6.Baud57600:
                            pkt[2] = (byte)6;
                            break;
                    }
                    break;
                case 2:
                    int bt = (int)o;
                    pkt[3] = (byte)bt;
                    break;
                // An unknown DataOffset sends nothing.
                default:
                    return;
            }
            // The write packet is 68, the slot, then record bytes 1 to 3 with the changed field.
            List<byte> pkt2 = new List<byte>();
            pkt2.Add((byte)68);
            pkt2.Add((byte)SlotOffset);
            for (int i = 0; i < 3; i++)
            {
                pkt2.Add((byte)pkt[1 + i]);
            }

            Con.ExchangePacket(pkt2);
        }
    }
        #endregion

        #region Exceptions

    public class BadPasswordException : Exception
    {
        public BadPasswordException()
        {
        }
    }
    /// <summary>
    /// Derives from BadPasswordException, so catch blocks for that type also catch this one.
    /// </summary>
    public class BadPasswordSnmp3Exception : BadPasswordException
    {
        public BadPasswordSnmp3Exception()
        {
        }
    }
    public class BadConSnmpException : Exception
    {
        public BadConSnmpException()
        {
        }
    }

        #endregion

        #region New Caching !!~~

    /// <summary>
    /// One entry held as name, type and value strings.
    /// </summary>
    [Serializable()]
    public class SMLItem
    {
        public string Name;
        public string Type;
        public string Value;
    }
    /// <summary>
    /// A named group of items; the list starts empty rather than null.
    /// </summary>
    public class SMLCache
    {
        public string Name;
        public List<SMLItem> Items = new List<SMLItem>();
    }
    /// <summary>
    /// Top level that holds the list of caches.
    /// </summary>
    public class SMLConfig
    {
        public List<SMLCache> Caches = new List<SMLCache>();
    }

    /// <summary>
    /// A two-level map from an outer key to a map of names and values.
    /// </summary>
    public class ConfigCache : Dictionary<string, Dictionary<string, object>>
    {
        /// <summary>
        /// Replaces all content with fcc's. The inner dictionaries are new, but the value objects
        /// are shared references, so a change to a value object shows in both caches.
        /// </summary>
        public void CopyFrom(ConfigCache fcc)
        {
            Clear();
            foreach (var pa in fcc)
            {
                this[pa.Key] = new Dictionary<string, object>();
                foreach (var pb in fcc[pa.Key])
                {
                    this[pa.Key][pb.Key] = pb.Value;
                }
            }
        }
        /// <summary>
        /// Merges fcc in without clearing. Missing outer keys get a new inner map, matching inner
        /// keys are overwritten, and entries found only here stay. For example, {A:{x:1,y:2}}
        /// merged with {A:{x:5}} gives {A:{x:5,y:2}}.
        /// </summary>
        public void CopyFromUpdate(ConfigCache fcc)
        {
            foreach (var pa in fcc)
            {
                if (!ContainsKey(pa.Key))
                    this[pa.Key] = new Dictionary<string, object>();
                foreach (var pb in fcc[pa.Key])
                {
                    this[pa.Key][pb.Key] = pb.Value;
                }
            }
        }
    }
    #endregion
}
