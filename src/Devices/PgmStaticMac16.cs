/*
 * Reads or writes one part of a device entry chosen by Idx: its enabled bit, its port-membership
 * bitmap or its MAC address, with What selecting the part. Both directions first send MacAuth with
 * the index, and the reply comes back in the same list. WriteObject then patches only the chosen
 * bytes of that reply, prefixes MacAuthSet and sends the record back. Other bits and fields in the
 * record are left unchanged.
 */
using System.Collections.Generic; 
using System.Text;

namespace Rensatix.Devices
{
    public class PgmStaticMac16 : PgmProtocol
    {
        /// <summary>
        /// Mirrors the What values that the switches in ReadObject and WriteObject test as plain
        /// integers.
        /// </summary>
        public enum e { Enabled = 0, Memberships = 1, MacAddress = 2 }
        /// <summary>
        /// MacAuth reads an entry and MacAuthSet writes one.
        /// </summary>
        protected enum Cm { MacAuthSet = 0xB8, MacAuth = 0xB9 }

        #region fields
        protected int What;
        /// <summary>
        /// Entry number sent as the second byte of both requests.
        /// </summary>
        protected int Idx;
        /// <summary>
        /// One name per reported port; its length sets how many membership values are read or
        /// written.
        /// </summary>
        protected string[] PortNames;
        /// <summary>
        /// Number of ports in each group; group i owns bit numbers i*16 up to i*16+15.
        /// </summary>
        protected int[] PortCount;
        #endregion

        public PgmStaticMac16(int w, int idx, string[] pnames, int[] pc)
        { 
            What = w;
            Idx = idx;
            PortNames = pnames;
            PortCount = pc;
        }
        
        protected override object ReadObject()
        {   
            StringBuilder values = new StringBuilder();

            List<byte> l = new List<byte>();
            l.Add((byte)(Cm.MacAuth)); // command
            l.Add((byte)(Idx)); // index
            // The reply replaces the list contents. Offsets below refer to reply bytes: 1 holds
            // flags, 2-7 the MAC and 8-15 four membership words.
            Con.ExchangePacket(l);
            
            switch (What)
            {
                // Only bit 0 of byte 1 is tested, so a flags byte of 0x03 still reads as true.
                case 0: return (l[1] & 0x01) > 0;//StaticIsEnabled
                case 1: //PortEnabled 
                    bool[] pop = new bool[PortNames.Length];
                    MultiBools res = new MultiBools(pop);
                    
                    List<int> portnums = new List<int>();
                    
                    // Gives each port its bit number. For example, PortCount {8, 2} yields 0-7, 16
                    // and 17, so the ninth port uses bit 16. The total of PortCount must be at
                    // least PortNames.Length.
                    for (int i = 0; i < PortCount.Length; i++)
                        for (int j = 0; j < PortCount[i]; j++)
                            portnums.Add(i * 16 + j);

                    // Each word is built big-endian from two bytes. Word 1, for example, is (l[10]
                    // << 8) + l[11].
                    int[] elazar = new int[4]; // MapMask
                    for (int i = 0; i < 4; i++)
                        elazar[i] = ((l[8 + i * 2] << 8) + l[8 + i * 2 + 1]);


                    for (int i = 0; i < res.Count; i++)
                    {
                        int pn = portnums[i];
                        res[i].Name = PortNames[i];
                        // Bit 16 maps to word 16/16 = 1 and mask 1 << 0, which is the low bit of
                        // l[11].
                        res[i].Value = (elazar[pn / 16] & ((int)1 << (pn % 16))) > 0;
                    }

                    return res;
                case 2:
                    // The MAC is copied byte for byte from reply offsets 2 to 7.
                    MacAddr ma = new MacAddr();
                    for (int i = 0; i < 6; i++)
                        ma.MacBytes[i] = l[2 + i];
                    return ma;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Read-modify-write: the current record is fetched first so that bytes outside the chosen
        /// part go back unchanged.
        /// </summary>
        protected override void WriteObject(object o)
        {
            // Reading
            List<byte> l = new List<byte>();
            l.Add((byte)(Cm.MacAuth)); // command
            l.Add((byte)(Idx)); // index
            Con.ExchangePacket(l);

            // Byte 0 of the reply becomes the index, so after the command byte is inserted the
            // packet reads command, index, then the record from byte 1.
            l[0] = (byte)(Idx);

            switch (What)
            {
                case 0:
                    bool ven = (bool)o;
                    int ww = l[1];
                    // Clears bit 0 and then sets it from the value, keeping the other flag bits.
                    ww &= ~(0x01);
                    ww |= ven ? 0x01 : 0x00;
                    l[1] = (byte)ww;
                    break; //StaticIsEnabled
                case 1:
                    //PortEnabled 
                    List<int> portnums = new List<int>();

                    for (int i = 0; i < PortCount.Length; i++)
                        for (int j = 0; j < PortCount[i]; j++)
                            portnums.Add(i * 16 + j);

                    // Starts from the device's current masks so that bits of ports not in the list
                    // keep their state.
                    int[] elazar = new int[4];
                    for (int i = 0; i < 4; i++)
                        elazar[i] = ((l[8 + i * 2] << 8) + l[8 + i * 2 + 1]);

                    MultiBools res = (MultiBools)o;

                    for (int i = 0; i < res.Count; i++)
                    {
                        int pn = portnums[i];
                        // Sets or clears each listed port's bit, using the same bit numbering as
                        // ReadObject.
                        if (res[i].Value)
                            elazar[pn / 16] |= (int)1 << (pn % 16);
                        else
                            elazar[pn / 16] &= ~((int)1 << (pn % 16));
                    }

                    // Splits each word back into its high and low bytes at the offsets they were
                    // read from.
                    for (int i = 0; i < 4; i++)
                    {
                        l[8 + i * 2] = (byte)(elazar[i] >> 8 & 0xff);
                        l[8 + i * 2 + 1] = (byte)(elazar[i] & 0xff);
                    }
                    break;
                case 2:
                    MacAddr ma = (MacAddr)o;
                    for (int i = 0; i < 6; i++)
                        l[2 + i] = ma.MacBytes[i];
                    break;
            }
            // The command byte goes in front, so the index moves to byte 1 and matches the read
            // request layout.
            l.Insert(0, (byte)(Cm.MacAuthSet));
            Con.ExchangePacket(l);
        }
    }
}
