/*
 * Maps one numbered setting, chosen by DataOffset at construction, to a typed value over a
 * byte-packet exchange with the Con connection. ReadObject sends a two-byte request (0x45 and the
 * offset) and decodes the reply bytes after index 0 into a bool, AudioMode, IpAddr, AudioCodec or
 * int. WriteObject sends 0x44, the offset and the encoded value, zero-padded to seven bytes. Each
 * offset must be written with the same type it reads as, since both methods cast by offset.
 */
#pragma warning disable 1591
namespace Rensatix.Devices
{
    using System.Collections.Generic;

    class PgmAudioEva : PgmProtocol
    {
        /// <summary>
        /// Sets both the second packet byte and how the payload is decoded or encoded; offsets
        /// outside 0 to 10 read as null and write with no payload.
        /// </summary>
        protected int DataOffset;
        public PgmAudioEva(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()            // Read state from the BB-Port
        {
            List<byte> l = new List<byte>();
            l.Add(0x45);
            l.Add((byte)DataOffset);

            // The reply is read back from l itself after this call, so indexes 1 and up hold the
            // answer.
            Con.ExchangePacket(l);
            switch (DataOffset)
            {
                case 0:
                    // Any nonzero byte counts as true.
                    if (l[1] > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case 1:
                    switch (l[1])
                    {
                        case 0x00:
                            return AudioMode.Input;
                            
                        case 0x01:
                        // Unknown mode bytes fall back to Output rather than null.
                        default:
                            return AudioMode.Output;
                    }
                case 2:
                    byte[] _t = new byte[4];
                    for (int kk = 0; kk < 4; kk++)
                    {
                        // Reply bytes 1 to 4 become the four address bytes in the same order.
                        _t[kk] = l[1 + kk];
                    }
                    IpAddr _a = new IpAddr(_t);
                    return _a;
                    
                case 3:
                    // Big-endian 16-bit value: bytes 0x1F and 0x90 give 0x1F90 = 8080.
                    int v = (l[1] << 8) + l[2];
                    return v;
                    
                case 4:
                    switch (l[1])
                    {
                        case 0x00:
                            return AudioCodec.Vorbis16f44100;
                            
                        case 0x01:
                            return AudioCodec.Pcm16f8000;
                            
                        case 0x02:
                            return AudioCodec.Pcm16f16000;

                        case 0x03:
                        default:
                            // Unknown codec bytes fall back to Pcm16f24000 rather than null.
                            return AudioCodec.Pcm16f24000;
                    }
                    
                case 5:
                case 6:
                    v = l[1];
                    return v;

                case 7:
                case 8:
                case 9:
                case 10:
                    v = (l[1] << 8) + l[2];
                    return v;
                default:
                    break;
            }
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> l = new List<byte>();
            l.Add(0x44);
            l.Add((byte)DataOffset);
            int v;
            switch (DataOffset)
            {
                case 0:
                    // The cast throws InvalidCastException if o is not a boxed bool.
                    int b = (bool)o ? 1 : 0;
                    l.Add((byte)b);
                    break;
                case 1:

                    switch ((AudioMode)o)
                    {
                        case AudioMode.Input:
                            l.Add(0x00);
                            break;

                        case AudioMode.Output:
                            l.Add(0x01);
                            break;

                        // An unlisted mode adds no payload byte, so the zero padding below fills
                        // its place.
                        default:
                            break;
                    }
                    break;
                case 2:
                    IpAddr a = (IpAddr)o;
                    for (int kk = 0; kk < 4; kk++)
                    {
                        l.Add(a.AddrBytes[kk]);
                    }
                    break;

                case 3:
                    v = (int)o;
                    // Splits into high byte then low byte, mirroring the read: 8080 gives 0x1F
                    // then 0x90; bits above 16 are dropped by the byte casts.
                    int vh = v >> 8;
                    int vl = v & 0xFF;
                    l.Add((byte)vh);
                    l.Add((byte)vl);
                    break;
                case 4:
                    switch ((AudioCodec)o)
                    {
                        case AudioCodec.Vorbis16f44100:
                            l.Add(0x00);
                            break;

                        case AudioCodec.Pcm16f8000:
                            l.Add(0x01);
                            break;

                        case AudioCodec.Pcm16f16000:
                            l.Add(0x02);
                            break;

                        case AudioCodec.Pcm16f24000:
                            l.Add(0x03);
                            break;

                        default:
                            break;
                    }
                    break;
                case 5:                   
                case 6:
                    v = (int)o;
                    l.Add((byte)v);
                    break;

                case 7:
                case 8:
                case 9:
                case 10:
                    v = (int)o;
                    vh = v >> 8;
                    vl = v & 0xFF;
                    l.Add((byte)vh);
                    l.Add((byte)vl);
                    break;

                default:
                    break;
            }
            // Pads to a fixed seven-byte packet: offset 0 builds 3 bytes and gets 4 zeros, offset
            // 2 builds 6 bytes and gets one zero.
            v = 7 - l.Count;
            while (v > 0)
            {
                l.Add(0x00);
                v--;
            }

            Con.ExchangePacket(l);
        }




    }
}
