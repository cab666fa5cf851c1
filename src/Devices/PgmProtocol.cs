/*
 * Holds PgmProtocol subclasses that each build a request starting with a control code, send it
 * through Con.ExchangePacket and decode the reply bytes that follow index 0. PgmRegPhy reads or
 * writes a 16-bit register at an address, either whole, as one bit or as a bit field. Its bit and
 * field writes read the register first so the other bits survive. PgmSecurityLoginLevel sends a
 * login level as a padded 18-byte request, and PgmPortStats reads a 32-bit per-port value.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmRegPhy : PgmProtocol
    {
        protected int Address;
        protected int Register;
        /// <summary>
        /// Bit, BitH and BitL use -1 for unused; the constructor chosen decides whether reads
        /// return the whole word, one bool bit or an int field.
        /// </summary>
        protected int Bit;

        protected int BitH;
        protected int BitL;

        public PgmRegPhy(int adr, int reg)
        {
            Address = adr;
            Register = reg;
            Bit = -1;
            BitH = -1;
            BitL = -1;
        }
        public PgmRegPhy(int adr, int reg, int bit)
            : this(adr, reg)
        {
            Bit = bit;
        }
        public PgmRegPhy(int adr, int reg, int bitH, int bitL)
            : this(adr, reg)
        {
            BitH = bitH;
            BitL = bitL;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();

            data.Add((byte)Navigator.ControlCodes.PGM_FORCE_READ);
            data.Add((byte)Address);
            data.Add((byte)Register);
            Con.ExchangePacket(data);

            int data16;
            data16 = data[1] << 8 |
                     data[2];

            // A single bit takes precedence over a field; when neither is set the raw 16-bit word
            // is returned.
            if (Bit >= 0) return GetBit(data16, Bit);

            if (BitL >= 0) return GetBits(data16, BitH, BitL);

            return data16;
        }
        protected override void WriteObject(object o)
        {
            List<byte> data = new List<byte>();

            int data16 = 0;
            // o must be a bool for a bit write and an int otherwise; an o of the wrong type throws
            // InvalidCastException.
            if (Bit >= 0)
            {
                data.Add((byte)Navigator.ControlCodes.PGM_FORCE_READ);
                data.Add((byte)Address);
                data.Add((byte)Register);
                Con.ExchangePacket(data);
                data16 = data[1] << 8 |
                         data[2];

                SetBit(ref data16, Bit, (bool)o);
            }
            else
                if (BitL >= 0)
                {
                    data.Add((byte)Navigator.ControlCodes.PGM_FORCE_READ);
                    data.Add((byte)Address);
                    data.Add((byte)Register);
                    Con.ExchangePacket(data);
                    data16 = data[1] << 8 |
                             data[2];

                    SetBits(ref data16, BitH, BitL, (int)o);
                }
                else
                {
                    data16 = (int)o;
                }

            // The read request is cleared before building the write, which carries the new word as
            // MSB then LSB.
            data.Clear();
            data.Add((byte)Navigator.ControlCodes.PGM_FORK_WRITE);
            data.Add((byte)Address);
            data.Add((byte)Register);
            data.Add((byte)((data16 >> 8) & 0xff)); //msb (data16&0xFF00)>>8
            data.Add((byte)((data16) & 0xff));      //lsb data16&0xFF
            Con.ExchangePacket(data);
        }

        protected int GetBits(int data, int bitH, int bitL)
        {
            // Builds bitH - bitL + 1 ones, e.g. bitH 7 and bitL 4 loop three times to 0xF, so the
            // result is (data >> 4) & 0xF.
            int data15 = 1;
            // 0 <= bitL < bitH <=15
            for (int i = bitH - bitL; i > 0; i--)
            {
                data15 <<= 1;
                data15 |= 1;
            }
            return ((data >> bitL) & data15);

        }

        protected void SetBits(ref int data, int bitH, int bitL, int bits)
        {
            int orig = data;
            int newdata;
            int datamask = 1;
            // 0 <= bitL < bitH <=15
            for (int i = bitH - bitL; i > 0; i--)
            {
                datamask <<= 1;
                datamask |= 1;
            }
            // E.g. data 0xABCD, bitH 7, bitL 4, bits 3: mask 0xF0, cleared 0xAB0D, result 0xAB3D;
            // bits wider than the field are cut off by the mask.
            datamask <<= bitL;
            orig &= ~datamask;
            newdata = (bits << bitL) & datamask;
            newdata |= orig;
            data = newdata;
        }

        protected bool GetBit(int data, int bitPos)
        {
            int data16;
            data16 = 1 << bitPos; //handle greater than 16 bits
            // True only when the bit is set.
            if ((data & data16) == data16)
                return true;
            else
                return false;
        }
        protected void SetBit(ref int data, int bitPos, bool bitValue)
        {
            int data16;
            data16 = 1 << bitPos;  //handle greater than 16 bits
            data = data & ~data16;
            if (bitValue == true)
                data |= data16;
        }
    }

    public class PgmSecurityLoginLevel : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            List<byte> data = new List<byte>();
            data.Add((byte)Navigator.ControlCodes.PGM_DEVICE_PW_INPUT);
            data.Add((byte)0x01);

            // User, Master and Ixneren map to 1, 2 and 3; any other level sends 0.
            switch ((LoginLevelIxnerenDevice)o)
            {
                case LoginLevelIxnerenDevice.User: data.Add((byte)1); break;
                case LoginLevelIxnerenDevice.Master: data.Add((byte)2); break;
                case LoginLevelIxnerenDevice.Ixneren: data.Add((byte)3); break;
                default: data.Add((byte)0); break;
            }
            while (data.Count < 18) data.Add(0);
            Con.ExchangePacket(data);
        }
    }
    public class PgmPortStats : PgmProtocol
    {
        protected int Port;
        protected int DataOffset;
        public PgmPortStats(int port, int ofst)
        {
            Port = port;
            DataOffset = ofst;
        }
        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add((byte)0x51);
            data.Add((byte)0x10);
            data.Add((byte)Port);
            data.Add((byte)DataOffset);
            Con.ExchangePacket(data);

            // Reply bytes 1 to 4 form a big-endian 32-bit value, which is then multiplied by 4.
            int val = (data[1] << 24 | data[2] << 16 | data[3] << 8 | data[4]);
            val = val * 4;
            return val;
        }
    }
}
