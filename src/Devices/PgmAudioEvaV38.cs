/*
 * Reads and writes one audio codec setting on the device, chosen by DataOffset, over a
 * request/response exchange. ReadObject sends command 0x45 with the offset. After ExchangePacket
 * it reads the reply bytes from the same list and decodes them into a bool, enum, IpAddr or int,
 * depending on the offset. WriteObject sends command 0x44 with the offset, the encoded value and
 * zero padding. Both directions must agree on each offset's encoding, so a change to one switch
 * needs the matching change in the other.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    internal class PgmAudioEvaV38 : PgmProtocol
    {
        /// <summary>
        /// Selects which setting this instance handles; it is sent as the second request byte, so
        /// only its low eight bits reach the device.
        /// </summary>
        protected int DataOffset;



        public PgmAudioEvaV38(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add(0x45);
            data.Add((byte)DataOffset);

            // The reply is read back from the same list, starting at index 1.
            Con.ExchangePacket(data);

            switch (DataOffset)
            {
                case 0x00://codec enable
                    {
                        // Any nonzero byte reads as enabled.
                        if (data[1] > 0)
                            return true;
                        else
                            return false;
                    }
                case 0x01://codec mode - in / out
                    {
                        switch (data[1])
                        {
                            case 0:
                                return AudioModeDuplex.Input;
                            case 1:
                                return AudioModeDuplex.Output;
                            // Value 2, and any unknown value, maps to Duplex.
                            case 2:
                            default:
                                return AudioModeDuplex.Duplex;
                        }
                        
                    }

                case 0x02://Remote IP address
                    {
                        byte[] b = new byte[4];
                        for (int i = 0; i < 4; ++i)
                        {
                            // The four address bytes follow in order at indexes 1 to 4.
                            b[i] = data[1 + i];
                        }
                        IpAddr val = new IpAddr(b);
                        return val;
                    }
                case 0x03:
                    {
                        // Big-endian 16-bit value: reply bytes 0x01 and 0x2C give 300.
                        int val = (int)(data[1] << 8 | data[2] << 0);
                        return val;
                    }
                case 0x04:
                    {
                        switch (data[1])
                        {
                            case 0:
                                return AudioCodecV38.Mp3f44100;
                            case 1:
                                return AudioCodecV38.Pcma8000;
                            case 2:
                                return AudioCodecV38.Pcma16000;
                            case 3:
                                return AudioCodecV38.Pcma24000;
                            // Unknown codec numbers fall back to Mp3f44100.
                            default:
                                return AudioCodecV38.Mp3f44100;
                        }
                        
                    }

                case 0x05:
                case 0x06:
                    {
                        // Single-byte values range from 0 to 255.
                        int val = data[1];
                        return val;
                    }

                case 0x07:
                case 0x08:
                case 0x09:
                case 0x0A:
                    {
                        // Same big-endian 16-bit layout as offset 0x03.
                        int val = data[1] << 8 | data[2] << 0;
                        return val;
                    }
                    
            }
            // Offsets not listed above return null.
            return null;
        }


        protected override void WriteObject(object o)
        {
            List<byte> data = new List<byte>();
            data.Add(0x44);
            data.Add((byte)DataOffset);


            switch (DataOffset)
            {
                case 0x00:// codec enable / disable
                    {
                        // Encoded as 1 or 0, which the read side's nonzero test turns back into
                        // the same bool.
                        int val = ((bool)o) ? 1 : 0;
                        data.Add((byte)val);
                        break;
                    }
                case 0x01://Codec direction
                    {
                        // An enum value outside the three cases adds no byte, so only padding
                        // follows the offset.
                        switch ((AudioModeDuplex)o)
                        {
                            case AudioModeDuplex.Input:
                                data.Add(0);
                                break;
                            case AudioModeDuplex.Output:
                                data.Add(1);
                                break;
                            case AudioModeDuplex.Duplex:
                                data.Add(2);
                                break;
                        }
                        break;
                    }
                case 0x02://Remote IP address
                    {
                        IpAddr a = (IpAddr)o;
                        for (int i = 0; i < 4; ++i)
                        {
                            // Copies the first four bytes of AddrBytes in order, matching the read
                            // layout.
                            data.Add(a.AddrBytes[i]);
                        }
                        break;
                    }
                case 0x03:
                    {
                        int val = (int)o;
                        // Splits the value into a high byte and then a low byte. The byte cast
                        // keeps only bits 8 to 15, so 300 is sent as 0x01, 0x2C and only the low
                        // 16 bits of larger values get through.
                        int d1 = (val >> 8);
                        int d2 = (val >> 0) & 0xFF;
                        data.Add((byte)d1);
                        data.Add((byte)d2);
                        break;
                    }
                case 0x04://codec
                    {
                        switch ((AudioCodecV38)o)
                        {
                            case AudioCodecV38.Mp3f44100:
                                data.Add(0);
                                break;
                            case AudioCodecV38.Pcma8000:
                                data.Add(1);
                                break;
                            case AudioCodecV38.Pcma16000:
                                data.Add(2);
                                break;
                            case AudioCodecV38.Pcma24000:
                                data.Add(3);
                                break;
                        }
                        break;
                    }

                case 0x05:
                case 0x06:
                    {
                        int val = (int)o;
                        // Only the low byte is sent, so 256 would go out as 0.
                        data.Add((byte)val);
                        break;
                    }

                case 0x07:
                case 0x08:
                case 0x09:
                case 0x0A:
                    {
                        int val = (int)o;
                        int d1 = (val >> 8);
                        int d2 = (val >> 0) & 0xFF;
                        data.Add((byte)d1);
                        data.Add((byte)d2);
                        break;
                    }


            }

            // Pads the request with zeros to seven bytes. An enable write of three bytes gets four
            // zeros, and an IP write, the longest encoding at six bytes, gets one.
            int needed = 7 - data.Count;
            for (; needed > 0; --needed)
            {
                data.Add(0);
            }

            Con.ExchangePacket(data);
        }

    }
}
