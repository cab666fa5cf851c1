/*
 * Reads or writes one field of a register segment, and W picks the field. W 0 is 16 flags from
 * reply bytes 1 and 2, and W 1 is six flags in byte 3. W 2 and 3 are bits 0 and 1 of byte 4, read
 * as a bool and a RemapRingIoMode, and W 4 is byte 5 as an int. Reads send Addr + 1 with
 * DataOffset. Writes fetch the segment first, change only the chosen field, and send Addr,
 * DataOffset and reply bytes 1 to 5 back.
 */
using System.Collections.Generic;
using Rensatix.Properties;
using Rensatix.Resources;

namespace Rensatix.Devices
{
    /// <summary>
    /// Generic segment representation
    /// </summary>
    public class PgmSegment : PgmProtocol
    {
        protected int DataOffset, W, Addr;
        public PgmSegment(int ofst, int w) : this(ofst, w, 126) { }
        public PgmSegment(int ofst, int w, int addr) { DataOffset = ofst; W = w; Addr = addr; }
        protected override object ReadObject()                                       
        {
            List<byte> PreData = new List<byte>();            
            PreData.Add((byte)(Addr + 1));      // 126, 0x7e je adresa  /  80, 0x50 
            PreData.Add((byte)DataOffset); //  je adresa registru  z dokumentu - registr v hex * 2
            Con.ExchangePacket(PreData);
            switch (W)
            {
                case 0:
                    // Byte 1 is the high byte, so flag i is bit i of the pair; bytes 0x01 and 0x80
                    // set flags 7 and 8.
                    int allBits = (PreData[1] << 8) | PreData[2];
                    bool[] devBools = new bool[16];
                    for (int i = 0; i < 16; i++) devBools[i] = ((allBits & (1 << i)) > 0);
                    return new MultiBools(devBools);                    
                case 1:
                    devBools = new bool[6];
                    for (int i = 0; i < 6; i++) devBools[i] = ((PreData[3] & (1 << i)) > 0);
                    return new MultiBools(devBools);           
                case 2:
                    if ((PreData[4] & 1) > 0) return true;
                    else return false;         
                case 3:
                    if ((PreData[4] & 2) > 0) return RemapRingIoMode.Or;
                    else return RemapRingIoMode.And;
                case 4:
                    return (int)PreData[5];

                default: return null;
            }                                    
        }

        protected override void WriteObject(object o)                       
        {
            List<byte> PreData = new List<byte>();            
            PreData.Add((byte)(Addr + 1));      // 126 je adresa  / 80 
            PreData.Add((byte)DataOffset); //  je adresa registru  z dokumentu - registr v hex * 2
            // Fetching the current segment first keeps the fields W did not choose unchanged when
            // all five bytes go back.
            Con.ExchangePacket(PreData);
            switch (W)
            {
                case 0:
                    // o needs at least 16 entries here and 6 in case 1; extra entries are ignored.
                    MultiBools portBools0 = (MultiBools)o;
                    int data = 0;
                    for (int i = 0; i < 16; i++) data |= portBools0[i].Value ? (1 << i) : 0;
                    PreData[1] = (byte)(data >> 8);
                    PreData[2] = (byte)(data & 0x00ff);
                    break;
                case 1:
                    MultiBools portBools1 = (MultiBools)o;
                    data = 0;
                    for (int i = 0; i < 6; i++) data |= portBools1[i].Value ? (1 << i) : 0;                    
                    PreData[3] = (byte)(data&0x00ff);
                    break;
                case 2:
                    // Only bit 0 of byte 4 changes, because bit 1 holds the mode used by case 3.
                    PreData[4] &= 254;
                    PreData[4] |= (byte)(((bool)o) ? 1 : 0);
                    break;
                case 3:
                    switch ((RemapRingIoMode)o)
                    {
                        // Or sets bit 1 and And clears it; any other enum value leaves byte 4 as
                        // read.
                        case RemapRingIoMode.Or :PreData[4] |=  2;break;
                        case RemapRingIoMode.And: PreData[4] &= 253;break;                     
                    }
                    break;
                case 4:                    
                    data = (int)o;
                    PreData[5] = (byte)data;                    
                    break;
                // An unknown W sends nothing.
                default:return;
            }
            List<byte> SetData = new List<byte>();
            SetData.Add((byte)Addr);
            SetData.Add((byte)DataOffset);
            // This needs a reply of at least six bytes.
            for (int i = 0; i < 5; i++) SetData.Add(PreData[i + 1]);
        
            Con.ExchangePacket(SetData);                 
        }
    }    
}
