/*
 * Reads and writes VLAN settings and a DNS address over Con.ExchangePacket, then reads the reply
 * bytes back from the same list. PgmVlan6S picks one field by What. Every write reads page 0 with
 * 0x5B, patches only that field, and sends the page back with 0x5A, so unrelated bits keep their
 * device values. Membership also fetches and rewrites page 0x01 and packs two bits per port. The
 * file also declares an exception subtype with no members and a one-port device variant that drops
 * configs from its base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using Rensatix;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    #region VLAN Mirroring

    /// <summary>
    /// What picks the field: 0 is bit 0 of reply byte 1, 2 is bit 1, 3 is the low three bits of
    /// byte 4, 4 is bytes 2 and 3, and 1 is the per-port membership. Every request sends only the
    /// low byte of Idx, so 0x105 goes out as 0x05.
    /// </summary>
    public class PgmVlan6S : PgmProtocol
    {
        protected int What;
        protected int Idx;
        protected string[] PortNames;
        protected int[] PortCount;

        public PgmVlan6S(int w, int idx, string[] pnames, int[] pc)
        {
            What = w; Idx = idx; PortNames = pnames; PortCount = pc;
        }

        /// <summary>
        /// Returns a bool for What 0 and 2, an int for 3 and 4, a MultiEnums for 1, and null for
        /// any other value.
        /// </summary>
        protected override object ReadObject()
        {
            StringBuilder sb = new StringBuilder();

            List<byte> g1 = new List<byte>();
            g1.Add(0x5B);
            g1.Add((byte)(Idx & 0xFF));
            g1.Add(0x00);
            Con.ExchangePacket(g1);

            switch(What)
            {
                case 0:
                    return (g1[1] & 0x1) > 0;
                case 1:
                    List<byte> g2 = new List<byte>();
                    g2.Add(0x5B);
                    g2.Add((byte)(Idx & 0xFF));
                    g2.Add(0x01);
                    Con.ExchangePacket(g2);
                    // Appends bytes 1 to 16 of the page-1 reply to g1, so membership bytes past
                    // the first page are reached through higher indexes of the same list.
                    for (int i = 0; i < 16; i++) { g1.Add(g2[1 + i]); }
                    
                    Enum[] en = new Enum[PortNames.Length];
                    MultiEnums ens = new MultiEnums(en);
                    // Maps ports to bit positions, with group i starting at i*16: PortCount {3, 2}
                    // gives rememap [0, 1, 2, 16, 17]. PortCount must total at least
                    // PortNames.Length, or rememap[i] goes out of range.
                    List<int> rememap = new List<int>();
                    for (int i = 0; i < PortCount.Length; i++)    
                    {
                        for (int i1 = 0; i1 < PortCount[i]; i1++)
                        {
                            rememap.Add(i * 16 + i1);
                        }
                    }
                    for (int i = 0; i < ens.Count; i++)
                    {
                        int pbit = rememap[i];
                        ens[i].Name = PortNames[i];
                        // Packs two bits per port, four ports per byte, from byte 9: pbit 17 reads
                        // g1[13] shifted right by 2. The result (0 to 3) is cast to
                        // Vlan6097Membership.
                        int q = g1[9 + pbit / 4];
                        int shift = (pbit % 4) * 2;
                        q = (q >> shift) & 0x3;
                        ens[i].Value = (Enum)((Vlan6097Membership)q);
                    }
                    return ens;

                case 2:
                    return (g1[1] & 0x2) > 0;
                case 3:
                    return (g1[4] & 0x7);
                case 4:
                    // Combines the two bytes high byte first: 0x01 and 0x2C give 300. The read is
                    // unmasked, while the write keeps only 12 bits.
                    return (g1[2] << 8) | g1[3];
            }

            return null;
        }

        /// <summary>
        /// Reads page 0 first so the write changes only the selected field. For a What outside 0 to
        /// 4, page 0 is sent back unchanged.
        /// </summary>
        protected override void WriteObject(object o)
        {
            StringBuilder sb = new StringBuilder();

            List<byte> g1 = new List<byte>();
            g1.Add(0x5B);
            g1.Add((byte)(Idx & 0xFF));
            g1.Add(0x00);
            Con.ExchangePacket(g1);

            bool en = false;
            int q = 0;
            List<byte> g2;
            int i, i1;
            MultiEnums ens;
            List<int> rememap;
            Vlan6097Membership pen;
            int epen;
            switch(What)
            {
                case 0:
                    en = (bool)o;
                    q = g1[1];
                    q &= ~0x1;
                    q |= en ? 0x1 : 0x0;
                    g1[1] = (byte)q;
                    break;

                case 1:
                    g2 = new List<byte>();
                    g2.Add(0x5B);
                    g2.Add((byte)(Idx & 0xFF));
                    g2.Add(0x01);
                    Con.ExchangePacket(g2);
                    for (i = 0; i < 16; i++) { g1.Add(g2[1 + i]); }

                    ens = (MultiEnums)o;
                    rememap = new List<int>();
                    for (i = 0; i < PortCount.Length; i++)    
                    {
                        for (i1 = 0; i1 < PortCount[i]; i1++)
                        {
                            rememap.Add(i * 16 + i1);
                        }
                    }
                    for (i = 0; i < PortNames.Length; i++)
                    {
                        // Uses the same packing as the read: it clears the port's two bits and ORs
                        // in the masked value. A value of 2 at pbit 1 sets bits 2 and 3 of g1[9]
                        // to binary 10.
                        int pbit = rememap[i];
                        pen = (Vlan6097Membership)ens[i].Value;
                        epen = (int)pen;
                        epen &= 0x3;
                        q = g1[9 + pbit / 4];
                        int shift = (pbit % 4) * 2;
                        q &= ~(0x3 << shift);
                        q |= epen << shift;
                        g1[9 + pbit / 4] = (byte)q;
                    }

                    // Writes page 0x01 from g1[17..32], the bytes appended above, which line up
                    // only if the page-0 reply was 17 bytes long. RemoveRange then strips them, so
                    // the page-0 write below sends page-0 data only.
                    g2.Clear();
                    g2.Add(0x5A);
                    g2.Add((byte)(Idx & 0xFF));
                    g2.Add(0x01);
                    for (i = 0; i < 16; i++) { g2.Add(g1[17 + i]); }
                    Con.ExchangePacket(g2);
                    g1.RemoveRange(17, 16);

                    break;

                case 2:
                    en = (bool)o;
                    q = g1[1];
                    q &= ~0x2;
                    q |= en ? 0x2 : 0x0;
                    g1[1] = (byte)q;
                    break;
                case 3:
                    epen = (int)o;
                    // Masks the value instead of checking it, so 9 is written as 1.
                    epen &= 0x7;
                    q = g1[4];
                    q &= ~0x7;
                    q |= epen;
                    g1[4] = (byte)q;
                    break;
                case 4:
                    q = (g1[2] << 8) | g1[3];
                    epen = (int)o;
                    // Keeps 12 bits: 0x1005 becomes 0x005, written high byte first.
                    epen &= 0xFFF;
                    g1[2] = (byte)((epen >> 8) & 0xFF);
                    g1[3] = (byte)(epen & 0xFF);
                    break;
            }

            // Replaces reply byte 0 with the three-byte write header 0x5A, Idx, 0x00, so reply
            // bytes 1 onward follow it as the payload.
            g1.RemoveAt(0);
            g1.Insert(0, 0x5A);
            g1.Insert(1, (byte)(Idx & 0xFF));
            g1.Insert(2, 0x00);
            Con.ExchangePacket(g1);
        }
    }

    /// <summary>
    /// Handles a four-byte address. The read sends 0x6D, 0x00 and takes reply bytes 1 to 4. The
    /// write sends 0x6C, 0x00 and the first four AddrBytes, so AddrBytes must hold at least four
    /// bytes.
    /// </summary>
    public class PgmDns : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> g1 = new List<byte>();
            g1.Add(0x6D);
            g1.Add(0x00);
            Con.ExchangePacket(g1);
            byte[] data = new byte[4];
            for (int i = 0; i < 4; i++) { data[i] = g1[1 + i]; }
            IpAddr a = new IpAddr(data);
            return a;
        }

        protected override void WriteObject(object o)
        {
            IpAddr a = (IpAddr)o;
            List<byte> g1 = new List<byte>();
            g1.Add(0x6C);
            g1.Add(0x00);
            byte[] data = a.AddrBytes;
            for (int i = 0; i < 4; i++)
            {
                byte b = data[i];
                g1.Add(b);
            }
            Con.ExchangePacket(g1);

        }
    }

    #endregion

    /// <summary>
    /// Adds no members; any catch for BadConSnmpException also catches it.
    /// </summary>
    public class BadConSnmp2Exception : BadConSnmpException
    {
    }

    #region Configs - Global
    #endregion

    #region Configs - Device

    /// <summary>
    /// One-port variant of Device2GRSE6 whose constructors forward their arguments unchanged.
    /// </summary>
    internal class Device2GRSE5 : Device2GRSE6
    {
        public Device2GRSE5() : base() {}

        public Device2GRSE5(int v) : base(v) {}

        public Device2GRSE5(int v, string con) : base(v, con) {}

        public Device2GRSE5(int v, Connection con) : base(v, con) {}

        /// <summary>
        /// Calls the base first so the configs exist, then removes exactly one RingIxnerenConfig;
        /// Single throws if there is none or more than one. From Version 40 on, it also removes
        /// RingTrapTableConfig under the same rule.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();
            base.Configs.Remove((base.Configs.OfType<RingIxnerenConfig>()).Single());

            if (Version < 40) { }
            else { base.Configs.Remove((base.Configs.OfType<RingTrapTableConfig>()).Single()); }
        }

        /// <summary>
        /// Appends six entries in a fixed order without clearing ri, so any entries already in the
        /// list stay ahead of them.
        /// </summary>
        protected override void Rem_UpdateInput(List<RemapTest.Rem_Input_Config> ri)
        {
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputNormal(), 2));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputEzs(), 2));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputEthBin(), 0));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpcBin(), 0));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputWdg(), 8));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpc(), 0));
        }

        /// <summary>
        /// Appends six output entries in a fixed order without clearing ro.
        /// </summary>
        protected override void Rem_UpdateOutput(List<RemapTest.Rem_Output_Config> ro)
        {
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputNormal(), 1));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputCamera(), 8));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEthBin(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpcBin(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEmail(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpc(), 0));
        }


        /// <summary>
        /// TotalPorts, PortNames and PortRemap agree on one port: index 0, named "P5", remapped to
        /// 5. Each access builds new arrays, so changing a returned array has no effect on later
        /// reads.
        /// </summary>
        public override int TotalPorts { get { return (int)1; } }
        protected override string[] PortNames { get { return new string[] { "P5" }; } }
        protected override int[] PortRemap { get { return new int[] { 5 }; } }
    }
    #endregion

    #region Config Downloads
    #endregion

}
