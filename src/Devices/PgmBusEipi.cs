/*
 * Reads and writes one bus setting, selected by DataOffset, through a command/response exchange.
 * ReadObject sends 0x45 with the offset and turns the reply bytes, read back from the same list,
 * into a BusSpeed57k6, int or bool. WriteObject sends 0x44 with the offset and the value encoded
 * the same way. Unlike PgmAudioEvaV38, write requests are not padded, so their length depends on
 * the offset.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmBusEipi : PgmProtocol
    {
        /// <summary>
        /// The offsets fall into three ranges (0x01-0x03, 0x11-0x12 and 0x21-0x28), and each value
        /// matches a case in both ReadObject and WriteObject.
        /// </summary>
        public enum e
        {
            Speed = 0x01, DataBits = 0x02, StopBits = 0x03,
            BulbTestStartTime = 0x11, BulbTestLength = 0x12,
            E_Enabled = 0x21, E_Addr = 0x22, E_TotalInputs = 0x23, E_TotalOutput = 0x24,
            E_TimeRead = 0x25, E_TimeSave = 0x26, E_InputNegation = 0x27, E_OutputNegation = 0x28
        }

        /// <summary>
        /// Sent as the second request byte, so only its low eight bits reach the device.
        /// </summary>
        protected int DataOffset;

        public PgmBusEipi(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add(0x45);
            data.Add((byte)DataOffset);

            Con.ExchangePacket(data);
            int val;

            switch (DataOffset)
            {
                case 0x01:
                    {
                        // Reply byte 1 is an index from 0 to 6 into the baud rates from 1200 to
                        // 57600; any other index returns null rather than a default.
                        switch (data[1])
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
                                return null;

                        }

                    }
                 case 0x02:
                case 0x03:
                    {
                        // Offsets 0x02 and 0x03 return the raw byte.
                        val = data[1];
                        return val;
                    }
                case 0x11:
                    {
                        // Big-endian 16-bit value: bytes 0x01 and 0xF4 give 500.
                        val = data[1] << 8 | data[2];
                        return val;
                    }
                case 0x12:
                    {
                        val = data[1] << 8 | data[2]; ;
                        return val;
                    }
                case 0x21:
                    {
                        // Any nonzero byte reads as true, as it also does for the negation flags
                        // at 0x27 and 0x28.
                        if (data[1] > 0)
                            return true;
                        else
                            return false;
                    }
                case 0x22:
                case 0x23:
                case 0x24:
                    {
                        val = data[1];
                        return val;
                    }
                case 0x25:
                case 0x26:
                    {
                        // Same big-endian 16-bit layout as 0x11 and 0x12.
                        val = data[1] << 8 | data[2];
                        return val;
                    }
                case 0x27:
                case 0x28:
                    {
                        if (data[1] > 0)
                            return true;
                        else
                            return false;
                    }
                    
            }
             // Offsets outside the listed set return null.
             return null;
        }


        protected override void WriteObject(object o)
        {
            List<byte> data = new List<byte>();
            data.Add(0x44);
            data.Add((byte)DataOffset);

            int val;


            switch (DataOffset)
            {
                case 0x01:
                    {
                        // Writes the index that ReadObject maps back to the same rate.
                        switch ((BusSpeed57k6)o)
                        {
                            case BusSpeed57k6.Baud1200:
                                data.Add(0);
                                break;
                            case BusSpeed57k6.Baud2400:
                                data.Add(1);
                                break;
                            case BusSpeed57k6.Baud4800:
                                data.Add(2);
                                break;
                            case BusSpeed57k6.Baud9600:
                            // An unrecognised speed value is sent as index 3, Baud9600, while
                            // reading an unknown index gives null.
                            default:
                                data.Add(3);
                                break;
                            case BusSpeed57k6.Baud19200:
                                data.Add(4);
                                break;
                            case BusSpeed57k6.Baud38400:
                                data.Add(5);
                                break;
                            case BusSpeed57k6.Baud57600:
                                data.Add(6);
                                break;
                        }

                        break;
                    }
                case 0x02:
                case 0x03:
                    {
                        val = (int)o;
                        // Only the low byte is sent, so 256 would go out as 0.
                        data.Add((byte)val); 
                        break;
                    }
                case 0x11:
                    {
                        val = (int)o;
                        // High byte, then low byte; the byte cast drops bits above 15, so 500 goes
                        // out as 0x01, 0xF4.
                        int d1 = (val >> 8);
                        int d2 = (val >> 0) & 0xFF;
                        data.Add((byte)d1);
                        data.Add((byte)d2);
                        break;
                    }
                case 0x12:
                    {
                        val = (int)o;
                        int d1 = (val >> 8);
                        int d2 = (val >> 0) & 0xFF;
                        data.Add((byte)d1);
                        data.Add((byte)d2);
                        break;
                    }
                case 0x21:
                    {
                        // true is sent as 1 and false as 0.
                        val = ((bool)o) ? 1 : 0;
                        data.Add((byte)val); 
                        break;
                    }
                case 0x22:
                case 0x23:
                case 0x24:
                    {
                        val = (int)o; 
                        // Offsets 0x22 to 0x24 each carry one byte, so values above 255 wrap.
                        data.Add((byte)val);
                        break;
                    }
                case 0x25:
                case 0x26:
                    {
                        val = (int)o;
                        // Same two-byte split as 0x11.
                        int d1 = (val >> 8);
                        int d2 = (val >> 0) & 0xFF;
                        data.Add((byte)d1);
                        data.Add((byte)d2);
                        break;
                    }
                case 0x27:
                case 0x28:
                    {
                        val = ((bool)o) ? 1 : 0;
                        data.Add((byte)val);
                        break;
                    }
                
            }

            // An offset with no case still sends the two-byte header, with no value.
            Con.ExchangePacket(data);
        }

    }
}
