using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PgmRegPhyStatus1000TSpeed : PgmProtocol
    {
        protected int Port;
        public PgmRegPhyStatus1000TSpeed(int p)
        {
            Port = p;
        }

        protected override object ReadObject()
        {
            // Port register 0, bits 10:8. Bit 10 is full duplex and bits 9:8 give the speed: 0 =
            // 10, 1 = 100, 2 = 1000 Mbit. Value 3 gives null.
            PgmRegSwitch pgm = new PgmRegSwitch(16 + Port, 0, 10, 8);
            int reg = (int)pgm.Read(Con);
            bool full = ((reg & 0x4) != 0);
            switch (reg & 0x03)
            {
                case 0x02: return full ? PortSpeed1000T.Speed1000Fdx : PortSpeed1000T.Speed1000Hdx;
                case 0x01: return full ? PortSpeed1000T.Speed100Fdx : PortSpeed1000T.Speed100Hdx;
                case 0x00: return full ? PortSpeed1000T.Speed10Fdx : PortSpeed1000T.Speed10Hdx;
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Text of up to 16 characters for an expander pin. Read command Addr+1 and write command Addr
    /// (default 124) are followed by DataOffset, expander and pin.
    /// </summary>
    public class PgmPinDescription : PgmProtocol
    {
        protected int DataOffset;
        protected int Exp;
        protected int Pin;
        protected int Addr;

        public PgmPinDescription(int ofst, int exp, int pin)
            : this(ofst, exp, pin, 124)
        {

        }

        public PgmPinDescription(int ofst, int exp, int pin, int addr)
        {
            DataOffset = ofst;
            Exp = exp;
            Pin = pin;
            Addr = addr;
        }

        protected override object ReadObject()
        {
            StringBuilder sb = new StringBuilder();
            List<byte> list = new List<byte>();
            list.Add((byte)(Addr+1)); //read cmd
            list.Add((byte)DataOffset);
            list.Add((byte)Exp);
            list.Add((byte)Pin);
            Con.ExchangePacket(list);

            // Reply bytes 1 to 16 hold the text. It ends at the first 0 or 0xFF, so a full 16-byte
            // text has no terminator.
            for (int i = 0; i < 16; i++)
            {
                int z = list[1 + i];
                if (z == 0)
                {
                    break;
                }
                if (z == 0xFF)
                {
                    break;
                }
                // Each byte becomes one char, so only characters up to 0xFF read back as written.
                sb.Append((char)z);
            }
            return sb.ToString();
        }


        protected override void WriteObject(object o)
        {
            // The value must be a string. Null or another type fails at s.Length.
            string s = o as string;
            List<byte> list = new List<byte>();
            list.Add((byte)Addr); //write cmd
            list.Add((byte)(DataOffset));
            list.Add((byte)Exp);
            list.Add((byte)Pin);
            // The text is cut or padded with zeros to exactly 16 bytes. Characters above 0xFF lose
            // their high bits.
            for (int i = 0; i < 16; i++)
            {
                if (i < s.Length)
                {
                    list.Add((byte)s[i]);
                }
                else
                {
                    list.Add(0);
                }
            }
            Con.ExchangePacket(list);
        }
    }

    public class RingBaseConfig : IndexConfig, IIndexName
    {
        private string _IndexName;
        [ValueDoNotDisplay]
        public string IndexName
        {
            get
            {
                return _IndexName;
            }
            set
            {
                _IndexName = value;
            }
        }

        public RingBaseConfig()
        {
        }
    }

    public class RingIxnerenConfig : RingBaseConfig
    {
        public int RingId
        {
            // Each property passes its own expression to ReadProperty and WriteProperty. The cast
            // on get fails if the stored value has another type.
            get { return (int)ReadProperty(() => RingId); }
            set { WriteProperty(() => RingId, value); }
        }

        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public bool Master
        {
            get { return (bool)ReadProperty(() => Master); }
            set { WriteProperty(() => Master, value); }
        }

        public RingIxnerenConfig()
        {
        }
    }

    public class DynamicMacBbStatus : DynamicMacBaseStatus
    {
        /// <summary>
        /// Plain holder. The setters store values as given, with no device access.
        /// </summary>
        private MultiBools _Ports;
        public MultiBools Ports
        {
            get
            {
                return _Ports;
            }
            set
            {
                _Ports = value;
            }
        }

        private int _Age;
        public int Age
        {
            get
            {
                return _Age;
            }
            set
            {
                _Age = value;
            }
        }

        private int _Slot;
        public int Slot
        {
            get
            {
                return _Slot;
            }
            set
            {
                _Slot = value;
            }
        }

        public DynamicMacBbStatus()
        {
        }
    }
}
