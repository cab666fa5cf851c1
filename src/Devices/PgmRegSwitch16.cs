/*
 * Reads and writes a 16-bit switch register at an address, either whole, as one bit, or as a field
 * from BitH down to BitL, depending on which constructor was used. Reads send 0xC1 with the
 * address and register and take the value from bytes 1 and 2 of the reply. Writes send 0xC0 with
 * the address, the register and the value's two bytes. When only a bit or a field changes, the
 * write first reads the register.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmRegSwitch16 : PgmProtocol
    {
        protected int Address;
        protected int Register;

        /// <summary>
        /// -1 marks a setting as unused. A single Bit takes precedence over the field, and the
        /// field is used only when BitL is set.
        /// </summary>
        protected int Bit;
        protected int BitH, BitL;

        public PgmRegSwitch16(int adr, int reg)
        {
            Address = adr;
            Register = reg;

            Bit = -1;
            BitH = -1; BitL = -1;
        }

        public PgmRegSwitch16(int adr, int reg, int bit)
            : this(adr, reg)
        {
            this.Bit = bit;
        }

        public PgmRegSwitch16(int adr, int reg, int bitH, int bitL)
            : this(adr, reg)
        {
            this.BitH = bitH;
            this.BitL = bitL;
        }

        protected override object ReadObject()
        {
            List<byte> tx = new List<byte>();

            tx.Add(0xC1);
            tx.Add((byte)Address);
            tx.Add((byte)Register);

            Con.ExchangePacket(tx);

            // The reply is read back from tx, with the high byte at index 1 and the low byte at
            // index 2.
            int val = (tx[1] << 8) | tx[2];

            if (Bit >= 0)
            {
                return GetBit(val, Bit);
            }
            else if (BitL >= 0)
            {
                return GetBits(val, BitH, BitL);
            }else
            {
                return val;
            }
        }

        protected override void WriteObject(object o)
        {
            List<byte> tx = new List<byte>();

            int data = 0;

            // Bit and field writes read the register first so its other bits are preserved; a
            // whole-register write sends the value as given.
            if (Bit >= 0)
            {
                tx.Add((byte)0xC1);
                tx.Add((byte)Address);
                tx.Add((byte)(Register));
                Con.ExchangePacket(tx);

                data = (tx[1] << 8) | tx[2];
                SetBit(ref data, Bit, (bool)o);

            }
            else if (BitL >= 0)
            {
                tx.Add((byte)0xC1);
                tx.Add((byte)Address);
                tx.Add((byte)(Register));
                Con.ExchangePacket(tx);

                data = (tx[1] << 8) | tx[2];
                SetBits(ref data, BitH, BitL, (int)o);
            }
            else
            {
                data = (int)o;
            }

            tx.Clear();
            tx.Add((byte)0xC0);
            tx.Add((byte)Address);
            tx.Add((byte)(Register));
            // Only the low 16 bits of data are sent.
            tx.Add((byte)((data >> 8) & 0xFF));
            tx.Add((byte)((data >> 0) & 0xFF));
            Con.ExchangePacket(tx);
        }

          protected int GetBits(int data, int bitH, int bitL)
        {
            // Builds a mask of bitH - bitL + 1 ones, e.g. bitH 5 and bitL 2 give 0xF, so bits 5-2
            // come back shifted down to bit 0. If bitH is below bitL, the mask is a single bit.
            int a = 1;

            for (int i = (bitH - bitL); i > 0; i--)
            {
                a <<= 1; a |= 1;
            }

            return (data >> bitL) & a;
        }

        protected void SetBits(ref int data, int bitH, int bitL, int bits)
        {
            int val = data;
            int bitSet;

            int bm = 1;
            for (int i = (bitH - bitL); i > 0; i--)
            {
                bm <<= 1; bm |= 1;
            }

            // E.g. bitH 5 and bitL 2 make bm 0x3C; with data 0xFF and bits 3 the result is 0xC3 |
            // 0x0C = 0xCF. Value bits wider than the field are dropped by the mask.
            bm <<= bitL;

            val &= ~bm;

            bitSet = (bits << bitL) & bm;
            bitSet |= val;

            data = bitSet;
        }

        protected bool GetBit(int data, int bitPos)
        {
            int bitMask = ((int)1) << bitPos;

            if ((data & bitMask) == bitMask)
            {
                return true;
            }

            return false;
        }

        protected void SetBit(ref int data, int bitPos, bool bitValue)
        {
            int bitMask = ((int)1) << bitPos;

            // The bit is cleared first and then set again only when the value is true.
            data = data & ~bitMask;

            if (bitValue)
            {
                data = data | bitMask;
            }
        }
    }
}
