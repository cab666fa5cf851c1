/*
 * Reads and writes a 16-bit switch register as a whole value, a single bit or a bit field. The
 * constructor used decides the mode: Bit and BitL stay -1 when unused, and both ReadObject and
 * WriteObject test Bit first, then BitL. Bit and field writes read the register, change only the
 * selected bits and write all 16 bits back.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmRegSwitch : PgmProtocol
    {
        protected int Address, Register, Bit, BitH, BitL;
        public PgmRegSwitch(int adr, int reg)
        {
            Address = adr;
            Register = reg;  // *2
            Bit = -1;
            BitH = -1;
            BitL = -1;
        }
        public PgmRegSwitch(int adr, int reg, int bit) : this(adr, reg) { Bit = bit; }
        public PgmRegSwitch(int adr, int reg, int bitH, int bitL) : this(adr, reg)
        { BitH = bitH; BitL = bitL; }

        protected override object ReadObject()
        {
            List<byte> PreData = new List<byte>();
            PreData.Add(65);            // 0x41
            PreData.Add((byte)(Address)); // vzdycky 0, nejspis jen jeden switch v chain...
            PreData.Add((byte)(Register));
            Con.ExchangePacket(PreData);
            // Reply byte 1 is the high byte and byte 2 the low byte, so 0x12 and 0x34 give 0x1234.
            int retVal = (PreData[1] << 8) | PreData[2];
            if (!(Bit < 0)) return GetBit(retVal, Bit);
            else if (!(BitL < 0)) return GetBits(retVal, BitH, BitL);
            else return retVal;
        }

        /// <summary>
        /// o must be a bool in bit mode and an int otherwise. Values wider than 16 bits lose their
        /// upper bits when packed into the two data bytes.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> PreData = new List<byte>();
            int retVal = 0;
            if (!(Bit < 0))
            {
                PreData.Add(65);            // 0x41
                PreData.Add((byte)(Address)); // vzdycky 0, nejspis jen jeden switch v chain...
                PreData.Add((byte)(Register));
                Con.ExchangePacket(PreData);
                retVal = (PreData[1] << 8) | PreData[2];
                SetBit(ref retVal, Bit, (bool)o);
            }
            else if (!(BitL < 0))
            {
                PreData.Add(65);            // 0x41
                PreData.Add((byte)(Address)); // vzdycky 0, nejspis jen jeden switch v chain...
                PreData.Add((byte)(Register));
                Con.ExchangePacket(PreData);
                retVal = (PreData[1] << 8) | PreData[2];
                SetBits(ref retVal, BitH, BitL, (int)o);
            }
            else retVal = (int)o;

            PreData.Clear();
            PreData.Add(64);            // 0x40
            PreData.Add((byte)(Address)); // vzdycky 0, nejspis jen jeden switch v chain...
            PreData.Add((byte)(Register));
            PreData.Add((byte)((retVal >> 8) & 0xff));  
            PreData.Add((byte)(retVal & 0xff));            
            Con.ExchangePacket(PreData);
        }

        protected int GetBits(int data, int bitH, int bitL)
        {
            int mask = 1;
            // Builds bitH - bitL + 1 low ones. For bitH 5 and bitL 3 the mask is 0b111, so data
            // 0b101000 yields 5. If bitH is below bitL, the mask stays 1.
            for (int i = bitH - bitL; i > 0; i--)
            {
                mask <<= 1; mask |= 1;
            }
            return (data >> bitL) & mask;
        }
        protected void SetBits(ref int data, int bitH, int bitL, int bits)
        {
            int backup = data;
            int retVal;
            int mask = 1;
            for (int i = bitH - bitL; i > 0; i--)
            {
                mask <<= 1; mask |= 1;
            }
            // The field is cleared in a copy, and the new value is shifted and masked so surplus
            // high bits drop, then ORed in. For data 0xFF, bits 5..3 and value 2, the mask is 0x38
            // and the result 0xD7.
            mask <<= bitL;
            backup &= ~mask;
            retVal = (bits << bitL) & mask;
            retVal |= backup;
            data = retVal;
        }

        protected bool GetBit(int data, int bitPos)
        {
            int mask = 1 << bitPos;
            if ((data & mask) == mask) return true;
            else return false;
        }

        protected void SetBit(ref int data, int bitPos, bool bitValue)
        {
            int mask = 1 << bitPos;
            // The bit is cleared first so that a false value also takes effect.
            data = data & ~(mask);
            if (bitValue) data = data | mask;            
        }
      
    }
}
