/*
 * Holds the application entry point, which starts the WinForms main window and optionally opens a
 * project passed on the command line, next to standalone maintenance routines that nothing in this
 * file calls. The device routines connect a DeviceDebug over EthIxnerenConnection, log in when
 * SNMPv3 is detected, and then drive numbered switch registers through SetRegSwitch/GetRegSwitch.
 * Where a register has bit 15 set on write, the routine polls it until that bit clears before
 * continuing. They write the results as text reports and disconnect at the end. Other routines
 * build a sample DXF drawing, move help-page images between languages by switching the thread UI
 * culture before each load, and derive translation files from key=value text files.
 */
using System;
using Rensatix.Devices;
using System.IO;
using System.Text;
using Rensatix.Resources;
using Rensatix.DXF;
using Rensatix.Help;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;
using System.Threading;
using System.Xml.Schema;
using System.Net.NetworkInformation;

namespace Rensatix
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles and the text-rendering default must be set before any window is
            // created; WinForms throws InvalidOperationException if
            // SetCompatibleTextRenderingDefault runs after the first window exists.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            var form = new Rensatix.Forms.MainForm();
            // Only the first command-line argument is used, as the project to open; any further
            // arguments are ignored.
            if (args.Length >0)
            {
                form.OpenProjectOnStartup(args[0]);
            }
            System.Windows.Forms.Application.Run(form);
        }

        /// <summary>
        /// Assigns trunk 5 to ports 1 and 2, sets up the trunk member and mask tables, and writes
        /// read-backs of each step to a per-address report file. The set/read pairs run in this
        /// order, so every dump shows the state just written.
        /// </summary>
        static void DownloadDebugDev2g217(string ipadr)
        {
            DeviceDebug d;         
            d = new DeviceDebug(30, new EthIxnerenConnection(ipadr));
            d.Connect();
            // The SNMPv3 login happens only when Connect detected that protocol; other protocols
            // continue without a login.
            if (d.Con.ProtocolDetected == DevProtocol.Snmpv3)
            {
                d.LoginSnmpV3("master", "<auth-password>", "<priv-password>");
            }
            string ver = d.Basic.Version.ToString();
            TextWriter tw = new StreamWriter(String.Format("C:\\work\\bb-{0}.txt", ipadr));
            tw.WriteLine("=== NEW SWITCH ===");

            SetRegValue(tw, d, 1, 5, 5);
            SetRegValue(tw, d, 2, 5, 5);

            RegValue(tw, d, 1, 5);
            RegValue(tw, d, 2, 5);

            SetTrunkMember(tw, d, 5);
            TrunkMember(tw, d);

            SetTrunkMask(tw, d);
            TrunkMask(tw, d);

            tw.Close();
            d.Disconnect();
        }

        /// <summary>
        /// Stress loop that runs 2000 batches of 2000 Test calls, pausing one second between
        /// batches. Exceptions from Test are caught and discarded, so one failed call does not end
        /// the run.
        /// </summary>
        static void TestIpDev(string ipadr)
        {
            DeviceDebug d;
            d = new DeviceDebug(30, new EthIxnerenConnection(ipadr));
            d.Connect();
            if (d.Con.ProtocolDetected == DevProtocol.Snmpv3)
            {
                d.LoginSnmpV3("master", "<auth-password>", "<priv-password>");
            }
            string ver = d.Basic.Version.ToString();
            for (int j = 0; j < 2000; j++)            
            {
                System.Threading.Thread.Sleep(1000);
                for (int i = 0; i < 2000; i++)
                {
                    try
                    {
                        d.Test();
                    } catch
                    {
                        i.ToString();
                    }
                }
            }
            d.Disconnect();
        }

        /// <summary>
        /// Rewrites the eight entries of register 7 at address 28, using bits 12-14 to pick the
        /// entry. Each entry keeps its upper bits, sets bit 15 and all of the low byte, and then
        /// clears bit 1 for even entries or bit 2 for odd ones. Example for i=3: bits 12-14 become
        /// 0x3000, the low byte becomes 0xFF, and clearing 0x0004 gives a low byte of 0xFB.
        /// </summary>
        static void SetTrunkMask(TextWriter tw, DeviceDebug d)
        {
            int reg = 0;
            for (int i = 0; i < 8; i++)
            {
                // The selector is written first so that the following read returns the current
                // contents of entry i rather than those of an earlier entry.
                d.SetRegSwitch(28, 7, i << 12);
                reg = d.GetRegSwitch(28, 7);
                reg |= 0x8000;
                reg &= ~0x7000;
                reg |= i << 12;
                reg |= 0xff;
                if (i%2 == 0){
                    reg &= ~0x0002;
                }
                else {
                    reg &= ~0x0004;
                }
                d.SetRegSwitch(28, 7, reg);
                // Waits until the device clears bit 15 of the written value before the next entry
                // is selected. If that bit never clears, the loop never ends.
                do
                {
                    reg = d.GetRegSwitch(28, 7);
                } while ((reg & 0x8000) > 0);
            }
        }

        /// <summary>
        /// Dumps the eight mask entries by writing each index to bits 12-14 and reading the
        /// register back. Bits 0-10 of each entry are printed in ascending bit order as "-_1" or
        /// "-_0".
        /// </summary>
        static void TrunkMask(TextWriter tw, DeviceDebug d)
        {
            d.SetRegSwitch(28, 7, 7 << 12); //nastaveni selektu na 7 pro trunk cislo 7
            for (int i = 0; i < 8; i++)
            {
                int reg = 0;
                reg |= i << 12;
                d.SetRegSwitch(28, 7, reg);
                reg = d.GetRegSwitch(28, 7);
                StringBuilder sb = new StringBuilder();
                sb.Append(String.Format("TrunkMask[{0:X}]", i));
                for (int j = 0; j < 11; j++)
                {
                    // The shift binds tighter than the bitwise AND, so this tests bit j of reg.
                    if ((reg & 1 << j) > 0)
                    {
                        sb.Append(String.Format("-_1"));
                    }
                    else
                    {
                        sb.Append(String.Format("-_0"));
                    }
                }
                tw.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Writes one trunk-member entry: bit 15, the trunk id from bit 11 up, and bits 1 and 2.
        /// Example for trunkid=5: 0x8000 | 0x2800 | 0x0006 = 0xA806. It then polls until bit 15
        /// reads back as zero.
        /// </summary>
        static void SetTrunkMember(TextWriter tw, DeviceDebug d, int trunkid)
        {
      
            int reg = 0;
            reg |= 0x8000;
            reg |= trunkid << 11;
            reg |= 2;
            reg |= 4;
            d.SetRegSwitch(28, 8, reg);

            do
	        {
                reg = d.GetRegSwitch(28, 8);
            } while( (reg & 0x8000) > 0);          
        }

        /// <summary>
        /// Read-modify-write on register reg at address 16+port. It sets bit 14 and replaces bits
        /// 8-11 with trunkid. Example: 0x1234 becomes 0x5234, then 0x5034, then 0x5534 for trunkid
        /// 5. Only the low four bits of trunkid fit; higher bits would spill into bit 12 and above.
        /// </summary>
        static void SetRegValue(TextWriter tw, DeviceDebug d, int port, int reg,int trunkid)
        {
            int val = d.GetRegSwitch(16 +port,reg);
            val = val | 0x4000;
            val = val & ~0x0f00;          
            val = val | (trunkid <<8);
            d.SetRegSwitch(16 + port, reg,val);
        }

        /// <summary>
        /// Writes a single hex line holding the port, the register number and the value it
        /// currently holds.
        /// </summary>
        static void RegValue(TextWriter tw, DeviceDebug d, int port, int reg)
        {
            int val = d.GetRegSwitch(16 + port, reg);
            tw.WriteLine(String.Format("PORT:{0:X} REG:{1:X2} VALUE:{2:X4}", port, reg, val));
        }

        /// <summary>
        /// Dumps trunk-member entries 0-15 by placing the index at bit 11 and reading it back. Each
        /// set bit among bits 0-10 is printed as "-P" plus the bit number in hex, and each clear
        /// bit as "-__".
        /// </summary>
        static void TrunkMember(TextWriter tw,DeviceDebug d)
        {
             d.SetRegSwitch(28,  8,7 << 11);
             for (int i = 0; i < 16; i++)
            {
                    int reg = 0;
                    reg |= i << 11;
                    d.SetRegSwitch(28, 8, reg);
                    reg = d.GetRegSwitch(28,8);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(String.Format("Trunk[{0:X}]",i));
                    for (int j = 0; j < 11; j++)
                    {
                        if ((reg & 1 << j) > 0)
                        {
                            sb.Append(String.Format("-P{0:X}",j));
                        }
                        else
                        {
                            sb.Append(String.Format("-__"));
                        }
                    }
                    tw.WriteLine(sb.ToString());
            }
        }





        /// <summary>
        /// Dumps the debug registers 0x10-0x1A, all with select 6, for slots 0, 1 and 3. Setting s
        /// to 3 when it reaches 2 skips slot 2, and the loop increment then makes s 4, which ends
        /// the loop.
        /// </summary>
        static void DownloadDebugDev()
        {
            DeviceDebug d;
            d = new DeviceDebug(30, new EthIxnerenConnection("10.130.0.1"));
            d.Connect();
            if (d.Con.ProtocolDetected == DevProtocol.Snmpv3)
            {
                d.LoginSnmpV3("master", "<auth-password>", "<priv-password>");
            }
            string ver = d.Basic.Version.ToString();
            TextWriter tw = new StreamWriter("C:\\work\\bb.txt");            
            int[] regs = { 0x10,0x11,0x12,0x13,0x14,0x15,0x16,0x17,0x18,0x19,0x1a };
            int[] selects = { 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6 };
            for (int s = 0; s < 3; s++)
            {
                if (s == 2)
                    s = 3;
                tw.WriteLine("=== NEW SLOT ===");
                for (int i = 0; i < regs.Length;i++)
                {
                    int reg = regs[i];
                    int sel = selects[i];
                    int val;
                    // With the register table as given, every entry is 0x10 or above, so each read
                    // goes through GetDebugSlotSwitch.
                    if (reg < 0x10)
                    {
                        val = d.GetDebugSlotPhy(s, reg, sel);
                    }
                    else
                    {
                        val = d.GetDebugSlotSwitch(s, reg, sel);

                    }
                    // Shows the value as 16 binary digits in four nibble groups. Example: 0x00A5
                    // becomes "0000 0000 1010 0101".
                    string sb = Convert.ToString(val, 2).PadLeft(16, '0');
                    sb = string.Format("{0} {1} {2} {3}", sb.Substring(0, 4), sb.Substring(4, 4), sb.Substring(8, 4), sb.Substring(12, 4));
                    string ss = "SLOT: {0:D1} REG: {1:X2},{2:X2} DATA: {3:X4} {4}";
                    tw.WriteLine(ss, s, reg, sel, val, sb);
                }
                tw.WriteLine("");
            }
            tw.Close();
            d.Disconnect();
        }

        /// <summary>
        /// Reports per-port VLAN settings and the VLAN table for slots 0, 1 and 3, skipping slot 2.
        /// Slots 0 and 1 are read with 11 ports and any other slot with 6.
        /// </summary>
        static void DownloadDebugDevVlan()
        {
            DeviceDebug d;
            d = new DeviceDebug(30, new EthIxnerenConnection("10.130.0.1"));
            d.Connect();
            if (d.Con.ProtocolDetected == DevProtocol.Snmpv3)
            {
                d.LoginSnmpV3("master", "<auth-password>", "<priv-password>");
            }
            string ver = d.Basic.Version.ToString();
            TextWriter tw = new StreamWriter("C:\\work\\bb.txt");
            for (int s = 0; s < 4; s++)
            {
                if (s == 2)
                    continue;
                int ports;
                switch (s)
                {
                    case 0:
                    case 1:
                        ports = 11;
                        break;
                    default:
                        ports = 6;
                        break;
                }
                tw.WriteLine("=== NEW SLOT ===");
                for (int i = 0; i < ports; i++)
                {
                    int sel = 7;
                    int val = d.GetDebugSlotSwitch(s, 0x10 + i, sel);
                    // Select 7 supplies the port's VID in bits 0-11, while select 8 supplies a
                    // two-bit mode in bits 10-11 that maps to one of four labels.
                    string VID = string.Format("VID {0:X4}", val & 0xfff);
                    sel = 8;
                    val = d.GetDebugSlotSwitch(s, 0x10 + i, sel);
                    string VLAN = "";
                    switch ((val >> 10) & 0x03)
                    {
                        case 0:
                            VLAN = "VLAN none";
                            break;
                        case 1:
                            VLAN = "VLAN fallback";
                            break;
                        case 2:
                            VLAN = "VLAN check";
                            break;
                        case 3:
                            VLAN = "VLAN secure";
                            break;
                    }


                    // The format string uses only argument 4, so the lines carry just the mode
                    // label and then the VID text; sel and val are passed but not printed.
                    string ss = "SLOT: {0:D1} PORT: {1:D1} [{4}]";
                    tw.WriteLine(ss, s, i, sel, val, VLAN);
                    tw.WriteLine(ss, s, i, sel, val, VID);
                    tw.WriteLine("");
                }
                // Walks the VLAN table through GetDebugSlotVlan. A returned word whose low 13 bits
                // equal 0xFFF marks the end, and the "empty" message appears only when that
                // happens on the first query.
                for (int i = 0; i < 4096; i++)
                {
                    int[] val = d.GetDebugSlotVlan(s, i);
                    if ((val[0] & 0x1fff) ==0xfff)
                    {
                        if (i == 0)
                        {
                            tw.WriteLine("VLAN TABLE is empty!");
                        }
                        break;
                    }
                    // Jumps the index to the VID just returned, so the loop increment asks for the
                    // entry after it. Example: a reply for VID 100 makes the next query 101. The
                    // loop therefore reads the table by successor rather than once per VID.
                    i = (int)val[0] & 0x0fff;
                    string ss = "SLOT: {0:D1} VLAN: {1:D4} [{2:X4} {3:X4} {4:X4} {5:X4}]";
                    tw.WriteLine(ss, s, i, val[0], val[1], val[2],val[3]);
                }
                
            }
          
            tw.Close();
            d.Disconnect();
        }



        /// <summary>
        /// Builds a sample drawing: one block holding a line, a circle and a text entity, inserted
        /// three times by name at different points, plus one free line. The drawing is then saved
        /// as DXF.
        /// </summary>
        static void adxf()
        {
            DxfRoot2000 root = new DxfRoot2000();        
            DxfBlock2000 b = new DxfBlock2000();
            b.BasePoint = new DxfPoint(1, 1);
            b.Name = "Razitko";
            DxfEntityLine l = new DxfEntityLine();
            l.Start = new DxfPoint(30, 30);
            l.End = new DxfPoint(40, 20.3);
            b.Entities.Add(l);
            DxfEntityCircle c = new DxfEntityCircle();            
            c.Center = new DxfPoint(25, 20);
            c.Radius = 23;
            b.Entities.Add(c);

            DxfEntityText t = new DxfEntityText();
            t.Text = "Ahoj";
            t.First = new DxfPoint(30, 30);
            t.Layer = "Texty";
            b.Entities.Add(t);
            
                      
            // The block is added to the block list before any inserts that refer to it by the same
            // name.
            root.Blocks.List.Add(b);

            DxfEntityInsert it = new DxfEntityInsert();
            it.Name = "Razitko";
            it.InsertionPoint = new DxfPoint(50, 50);
            root.Entities.List.Add(it);

            it = new DxfEntityInsert();
            it.Name = "Razitko";
            it.InsertionPoint = new DxfPoint(150, 50);
            root.Entities.List.Add(it);

            it = new DxfEntityInsert();
            it.Name = "Razitko";
            it.InsertionPoint = new DxfPoint(150, 150);
            root.Entities.List.Add(it);

            l = new DxfEntityLine();
            l.Start = new DxfPoint(10, 10);
            l.End = new DxfPoint(30, 30);

            root.Entities.List.Add(l);            

            root.SaveToDxf(@"C:\work\sim.dxf");
        }

        /// <summary>
        /// For every help page key, removes all image paragraphs from the English page, appends the
        /// Czech page's image paragraphs at the end, and saves the English page. The UI culture is
        /// switched before each LoadPage so that the two loads return different language versions.
        /// </summary>
        static void HelpDeleteEnImageCopyFromCs()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            string[] keys = HelpPages.GetKeys();
            foreach (var k in keys)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("cs");
                PageHelp phCs = Resources.HelpPages.LoadPage(k);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                PageHelp phEn = Resources.HelpPages.LoadPage(k);
                

                // Images are collected first and removed in a second pass, so the Lines collection
                // is not modified while it is being enumerated.
                List<ParBase> images = new List<ParBase>();
                foreach (ParBase par in phEn.Lines)
                {
                    ParBase p = par;
                    if (p is ImagePar)
                        images.Add(p);
                }
                foreach (ParBase par in images)
                {
                    ParBase p = par;
                    phEn.Lines.Remove(p);
                }
                // When no Czech page exists, the English page is still saved, but with its images
                // removed and none added.
                if (phCs != null)
                {
                    foreach (ParBase par in phCs.Lines)
                    {
                        ParBase p = par;
                        if (p is ImagePar)
                            phEn.Lines.Add(p);

                    }
                }

                HelpPages.SavePage(phEn);
            }
        }

        /// <summary>
        /// Collects, into one XML document, every page that exists in the src culture but not in
        /// the dst culture. Pages present in both are left out.
        /// </summary>
        static void HelpCompare(string src, string dst)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(src);
            string[] keys = HelpPages.GetKeys();
            XElement root = new XElement("HelpPages");
            XDocument xdoc = new XDocument(root);
            foreach (string key in keys)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(src);
                PageHelp pSrc = HelpPages.LoadPage(key);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(dst);
                PageHelp pDst = HelpPages.LoadPage(key);
                if (pDst == null)
                {
                    if (pSrc != null)
                    {
                        XElement xp = new XElement("Page");                        
                        xp.Add(HelpPages.CreateXContent(pSrc));
                        root.Add(xp);
                    }

                }
            }
            xdoc.Save(@"..\..\Resources\HelpFiles\help_aa.xml");
        }

        static void HelpExport()
        {
            HelpDocument hd = new HelpDocument();
        }


        /// <summary>
        /// For each file in the folder named by r, writes into the aa folder the entries whose keys
        /// are missing from the same-named file in the src folder.
        /// </summary>
        static void CheckTranslate(string r, string src)
        {
            string tl = @"..\..\Resources\txt\" + r;
            string tls = @"..\..\Resources\txt\" + src;
            string glob = @"..\..\Resources\txt\aa";
            
            string[] ss = System.IO.Directory.GetFiles(tl);
            foreach (string s in ss)
            {
                // The cut starts at the last backslash, so d keeps its leading separator and can
                // be appended directly to each folder path.
                string d = s.Substring(s.LastIndexOf('\\'));
                UpdateRefDst(String.Format("{0}{1}", tl, d),
                    String.Format("{0}{1}", tls, d),
                    String.Format("{0}{1}", glob, d));
                d.ToString();
            }
        }

        /// <summary>
        /// Parses key=value lines, splitting at the first '=' so that values may contain further
        /// '=' characters. A line without '=' makes IndexOf return -1 and Substring throw, and a
        /// repeated key makes Add throw.
        /// </summary>
        static Dictionary<string, string> GetDict(string fname)
        {            
            string[] l = File.ReadAllLines(fname);
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string s in l)
            {
                int p = s.IndexOf('=');
                d.Add(s.Substring(0, p), s.Substring(p + 1));
            }
            return d;
        }

        /// <summary>
        /// Writes to fdst every key from fref that fsrc lacks, using the value from fref. Keys
        /// found only in fsrc are ignored, and an empty result still creates the file.
        /// </summary>
        static void UpdateRefDst(string fref, string fsrc, string fdst)
        {
            Dictionary<string, string> dr = GetDict(fref);
            Dictionary<string, string> ds = GetDict(fsrc);
            Dictionary<string, string> dd = new Dictionary<string, string>();
            foreach (string s in dr.Keys)
            {
                if (!ds.ContainsKey(s))
                {
                    dd.Add(s, dr[s]);
                }
            }
            SaveDict(dd, fdst);
        }

        /// <summary>
        /// Writes one key=value line per entry, in the order the dictionary enumerates its keys.
        /// Any existing file at fdst is overwritten.
        /// </summary>
        static void SaveDict(Dictionary<string, string> d, string fdst)
        {
            TextWriter tw = File.CreateText(fdst);
            foreach (string s in d.Keys)
            {
                tw.WriteLine(String.Format("{0}={1}", s, d[s]));
            }
            tw.Close();
        }
    }
}
