/*
 * Reads and writes single audio-stream parameters over the device connection. The offset given to
 * the constructor picks the parameter and so decides how its bytes are decoded or encoded.
 * ReadObject sends a 0x45 request with the offset and decodes the answer by offset. WriteObject
 * sends a 0x44 packet holding the offset and the encoded value, padded to seven bytes. Both send
 * exactly one packet per call through Con.ExchangePacket.
 */
using Rensatix.Attributes;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    class PgmAudioEvaV37 : PgmProtocol
    {
        /// <summary>
        /// Parameter selector sent as the second packet byte; the cast to byte keeps only its low
        /// eight bits.
        /// </summary>
        protected int DataOffset;

        public PgmAudioEvaV37(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            var readBytes = new List<byte> {0x45, (byte) DataOffset};

            // The answer is read from readBytes itself after this call, with the value starting at
            // index 1, so the exchange must leave the reply in that list.
            Con.ExchangePacket(readBytes);
            switch (DataOffset)
            {
                case 0:
                    // Any nonzero byte counts as true.
                    if(readBytes[1] > 0)
                        return true;
                    else
                        return false;
                case 1:
                    // Zero means Input; every other byte means Output.
                    switch (readBytes[1])
                    {
                        case 0:
                            return AudioMode.Input;
                        default:
                            return AudioMode.Output;
                    }
                case 2:
                    byte[] addr = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        addr[i] = readBytes[1 + i];
                    }
                    IpAddr ip = new IpAddr(addr);
                    return ip;
                case 3:
                    // Two bytes, high byte first: 0x1F then 0x90 give 8080.
                    int port = readBytes[1] << 8 | readBytes[2];
                    return port;
                case 4:
                    switch (readBytes[1])
                    {
                        // Unknown codec bytes fall to the default and are read as Mp3f44100.
                        default:
                        case 0:
                            return AudioCodecV37.Mp3f44100;
                        case 1:
                            return AudioCodecV37.Pcma8000;
                        case 2:
                            return AudioCodecV37.Pcma16000;
                        case 3:
                            return AudioCodecV37.Pcma24000;
                    }
                case 5:
                case 6:
                    // Offsets 5 and 6 carry a single byte, so their values are 0 to 255.
                    port = readBytes[1];
                    return port;
                case 7:
                case 8:
                case 9:
                case 10:
                    port = readBytes[1] << 8 | readBytes[2];
                    return port;
            }
            // Offsets outside 0 to 10 return null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            var writeBytes = new List<byte> { 0x44, (byte) DataOffset};
            int val;
            switch (DataOffset)
            {
                case 0:
                    val = ((bool)o ? 1 : 0);
                    writeBytes.Add((byte)val);
                    break;
                case 1:
                    // An AudioMode other than Input or Output adds no byte here, so the padding
                    // below leaves 0 in its place.
                    switch ((AudioMode)o)
                    {
                        case AudioMode.Input:
                            writeBytes.Add(0);
                            break;
                        case AudioMode.Output:
                            writeBytes.Add(1);
                            break;
                    }
                    break;
                case 2:
                    var addr = (IpAddr)o;
                    for (int i = 0; i < 4; i++)
                    {
                        writeBytes.Add(addr.AddrBytes[i]);
                    }
                    break;
                case 3:
                    val = (int)o;
                    // Only the low 16 bits are sent, high byte first: 8080 gives 0x1F then 0x90,
                    // and 70000 loses its top bits.
                    int temp0 = (val & 0xFF00) >> 8;
                    int temp1 = val & 0xFF;
                    writeBytes.Add((byte)temp0);
                    writeBytes.Add((byte)temp1);
                    break;
                case 4:
                    switch ((AudioCodecV37)o)
                    {
                        default:
                        case AudioCodecV37.Mp3f44100:
                            writeBytes.Add(0);
                            break;
                        case AudioCodecV37.Pcma8000:
                            writeBytes.Add(1);
                            break;
                        case AudioCodecV37.Pcma16000:
                            writeBytes.Add(2);
                            break;
                        case AudioCodecV37.Pcma24000:
                            writeBytes.Add(3);
                            break;
                    }
                    break;
                case 5:
                case 6:
                    val = (int)o;
                    // The cast keeps only the low byte, so 300 is sent as 44.
                    writeBytes.Add((byte)val);
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                    val = (int)o;
                    int temp2 = (val & 0xFF00) >> 8;
                    int temp3 = val & 0xFF;
                    writeBytes.Add((byte)temp2);
                    writeBytes.Add((byte)temp3);
                    break;
            }
            // Pads with zeros until the packet has seven bytes: a three-byte bool write gains four
            // zeros, and a six-byte IP write gains one.
            while (7 - writeBytes.Count > 0)
                writeBytes.Add((byte)0);
            Con.ExchangePacket(writeBytes);
        }
    }
}
