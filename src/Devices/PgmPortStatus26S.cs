/*
 * Reads one port status value from the device and converts the raw reply to the type the bound
 * property expects. The request carries only the low byte of DataOffset. The full offset then
 * chooses how the 16-bit reply is decoded, so several speed offsets share one device query but
 * return different enum types. Port here is a flat index, not a slot and port pair.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmPortStatus26S : PgmProtocol
    {
        /// <summary>
        /// This is the full offset code: its low byte is the query code sent to the device, and the
        /// whole value chooses the decoder.
        /// </summary>
        protected int DataOffset;

        protected int Port;

        public PgmPortStatus26S(int p,int d)
        {            
            Port = p;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            b.Add(0xC3);    // (195)1100-0011
            // Masking drops the high byte, so 0x0234 (564) and 0x0434 (1076) both send 0x34; only
            // the decode switch below tells them apart.
            b.Add((byte)(DataOffset & 0xFF));
            b.Add((byte)Port);

            this.Con.ExchangePacket(b);

            // The reply is read back from the same list, with bytes 1 and 2 forming a big-endian
            // value; for example, 0x00 and 0x05 give 5.
            Int32 val = (b[1] << 8 | b[2]);

            switch (DataOffset)
            { 
                case 49: // Link

                    switch(val)
                    {
                        case 1: return true;
                    }

                    return false;

                case 50: // Mdi

                    // Only 2 means false; any other value, including 0, reports true.
                    switch (val)
                    {
                        case 2: return false;
                    }
                    
                    return true;

                case 51: // AnDone

                    switch (val)
                    {
                        case 1: return true;
                    }
                    
                    return false;

                // A bare 0x34 has no decoder and falls through to return null.
                case 52:
                    break;

                case 53: // Sfp Module
                    
                    switch (val)
                    {
                        case 3: return SfpMode.Sfp100FX;
                        case 5: return SfpMode.Sfp1000X;
                        default: return SfpMode.None;
                    }

                case 308: // Port100FxStatus.Speed

                    switch (val)
                    {
                        case 1: return PortSpeed100Tx.Speed10Fdx;
                        case 2: return PortSpeed100Tx.Speed10Hdx;
                        case 3: return PortSpeed100Tx.Speed100Fdx;
                        case 4: return PortSpeed100Tx.Speed100Hdx;                        
                        // Unknown codes fall back to 10 Mbit half duplex rather than null.
                        default: return PortSpeed100Tx.Speed10Hdx;
                    }

                case 564: // PortStatusSfp1000T6S.Speed

                    switch (val)
                    {                        
                        case 1: return PortSpeedSfp1000T.Speed10Fdx;
                        case 2: return PortSpeedSfp1000T.Speed10Hdx;
                        case 3: return PortSpeedSfp1000T.Speed100Fdx;
                        case 4: return PortSpeedSfp1000T.Speed100Hdx;
                        case 5: return PortSpeedSfp1000T.Speed1000Fdx;                        
                    }

                    return PortSpeedSfp1000T.None;

                case 820: // Port1000XStatusSfp6S.Speed

                    switch (val)
                    {
                        // Two codes map to each SFP speed, so 5 or 6 both give Speed1000X;
                        // anything else gives None.
                        case 3: case 4: return PortSpeedSfp.Speed100Fx;
                        case 5: case 6: return PortSpeedSfp.Speed1000X;                        
                    }

                    return PortSpeedSfp.None;

                case 1076: // PortStatusSfp1000T6S.Speed

                    switch (val)
                    {
                        case 1: return PortSpeed1000T.Speed10Fdx;
                        case 2: return PortSpeed1000T.Speed10Hdx;
                        case 3: return PortSpeed1000T.Speed100Fdx;
                        case 4: return PortSpeed1000T.Speed100Hdx;
                        case 5: case 6: return PortSpeed1000T.Speed1000Fdx;                        
                    }
                    
                    return PortSpeed1000T.Speed10Hdx;
            }

            // Offset 52 and any offset not listed above return null.
            return null;
        }
    }
}
