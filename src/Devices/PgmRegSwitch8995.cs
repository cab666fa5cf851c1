/*
 * Reads and writes one byte register through Con.ExchangePacket, sending a command byte (0x41 to
 * read, 0x40 to write) followed by the address. The constructor chosen sets the access mode: whole
 * byte, a single bit, or a bit field from BitH down to BitL. Bit and field writes first read the
 * register and merge in the new bits, so the other bits keep their values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class PgmRegSwitch8995 : PgmProtocol
    {
        /// <summary>
        /// Register address; only its low byte is sent in each packet.
        /// </summary>
        protected int Address;
        protected int Bit;
        protected int BitH;
        protected int BitL;

        /// <summary>
        /// A value of -1 in Bit, BitH and BitL marks them unused, so this constructor gives
        /// whole-byte access.
        /// </summary>
        public PgmRegSwitch8995(int adr)
																				{
																								Address = adr;
																								Bit = -1;
																								BitH = -1;
																								BitL = -1;
																				}

        public PgmRegSwitch8995(int adr, int bit)
            : this(adr)
																				{
																								Bit = bit;
																				}

        public PgmRegSwitch8995(int adr, int bitH, int bitL)
            : this(adr)
																				{
																								BitH = bitH;
																								BitL = bitL;
																				}

        // 8995 != 6097 値の取り方が違う
        protected override object ReadObject()
        {
            // The request is two bytes: the read command and the address.
            var mem = new List<byte>();
            mem.Add(0x41); //READ
            mem.Add((byte)Address); // Address
            Con.ExchangePacket(mem);
            // The reply comes back in the same list, and index 1 holds the register value.
            int data = mem[1];
            if (Bit >= 0)
            {
                // bit 操作
                return GetBit(data, Bit);
            }
            else if (BitL >= 0)
            {
                // bits 操作
                return GetBits(data, BitH, BitL);
            }
            return data;
        }


        /// <summary>
        /// A bit or field write is a read-modify-write cycle, so it takes two exchanges; a
        /// whole-byte write takes one.
        /// </summary>
        protected override void WriteObject(object o)
        {
            var mem = new List<byte>();
            int writeData = 0;
            // Bit is checked before BitL, so if both were set, single-bit mode would win.
            if (Bit >= 0)
            {
                mem.Add(0x41); //READ
                mem.Add((byte)Address);
                Con.ExchangePacket(mem);
                writeData = mem[1];
                // bit 操作
                SetBit(ref writeData, Bit, (bool)o);
            }
            else if (BitL >= 0)
            {
                mem.Add(0x41); //READ
                mem.Add((byte)Address);
                Con.ExchangePacket(mem);
                writeData = mem[1];
                // bits 操作
                SetBits(ref writeData, BitH, BitL, (int)o);
            }
            else
            {
                writeData = (int)o;
            }

            // The list is cleared so the read reply does not precede the write command.
            mem.Clear();
            mem.Add(0x40);  //WRITE
            mem.Add((byte)Address);
            // Only the low byte is sent, so a whole-byte value of 0x1FF would go out as 0xFF.
            mem.Add((byte)(writeData & 0xFF));
            Con.ExchangePacket(mem);
        }

        /// <summary>
        /// Builds a mask of bitH-bitL+1 ones, then shifts the field down. For example, bitH=5,
        /// bitL=3 on data 0x28 gives mask 7 and returns 5. If bitH is less than bitL, the mask
        /// stays 1.
        /// </summary>
        protected int GetBits(int data,int bitH,int bitL)
        {
            int amask=1;
            for(int i=bitH-bitL;i>0;i--)
            {
                amask<<=1;
                amask|=1;
            }
            return ((data>>bitL)&amask);
        }

        /// <summary>
        /// Example: data 0xFF, bitH=5, bitL=3, bits=2 gives mask 0x38 and kept bits 0xC7. The new
        /// field is 0x10, so the result is 0xD7. Any bits beyond the field width are masked off.
        /// </summary>
        protected void SetBits(ref int data,int bitH,int bitL,int bits)
        {
            int pulldata=data;
            int writedata;
            int amask=1;
            for(int i=bitH-bitL;i>0;i--)
            {
                amask<<=1;
                amask|=1;
            }
            amask<<=bitL;
            pulldata&=(~amask);
            writedata=((bits<<bitL)&amask);
            writedata|=pulldata;
            data=writedata;
        }

        /// <summary>
        /// True only when the bit at bitPos is set; for example, bit 2 of 0x04 gives true.
        /// </summary>
        protected bool GetBit(int data, int bitPos)
        {
            var and = 1 << bitPos;
            if ((data & and) == and)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the bit first, so passing false always leaves it 0.
        /// </summary>
        protected void SetBit(ref int data, int bitPos, bool bitValue)
        {
            var and = 1 << bitPos;
            data &= ~and;
            if (bitValue)
            {
                data |= and;
            }
        }
    }
}
