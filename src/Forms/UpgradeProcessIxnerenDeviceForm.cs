/*
 * Runs a device firmware upgrade on a BackgroundWorker started at form load, choosing the path by
 * whether UpgradeDevice.FirmwareDataSet is set. With it, NoCpumodule switches the running firmware
 * to boot mode, waits for the restart and sends the pages through DeviceIxnerenBoot. Without it,
 * CpuModule logs in and drives flash and CPU memory itself through the packet helpers, all of
 * which pass through DoPacket or DoPacketw on the shared d32 connection. Worker output reaches the
 * UI through AddLog and SetProgress, and WasError together with the worker's error decides whether
 * the form closes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rensatix.Forms
{
    public partial class UpgradeProcessIxnerenDeviceForm : IxnerenForm
    {
        /// <summary>
        /// delegate interno per modificare il testo del log dalla GUI
        /// </summary>
        private delegate void SetText(string s);
        /// <summary>
        /// delegate interno per modificare il progress bar dalla GUI
        /// </summary>
        private delegate void SetProg(int v, int vmin, int vmax);

        public UpgradeProcessIxnerenDeviceForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before the form loads, because Load starts the worker and DoWork
        /// dereferences it with no null check.
        /// </summary>
        public UpgradeIxnerenDevice UpgradeDevice {
            get { return yi; }
            set { yi = value; }
        }

        /// <summary>
        /// Set when a login is refused or NoCpumodule catches a failure, and reset on every Load;
        /// bw_Task_RunWorkerCompleted reads it to keep the form open with the log visible.
        /// </summary>
        private bool WasError;

        private void UpgradeProcessIxnerenDeviceForm_Load(object sender, EventArgs e) {
            WasError = false;
            bw_Task.RunWorkerAsync();
        }

        /// <summary>
        /// Appends s unchanged, so callers add their own newline; on the worker thread it re-enters
        /// itself through Invoke and waits until the UI thread has appended the text.
        /// </summary>
        public void AddLog(string s) {
            if (richTextBox1.InvokeRequired)
                richTextBox1.Invoke(new SetText(AddLog), s);
            else
                richTextBox1.AppendText(s);
        }

        public void SetProgress(int v, int vmin, int vmax) {
            if (progressBar1.InvokeRequired)
                progressBar1.Invoke(new SetProg(SetProgress), v, vmin, vmax);
            else {
                // Minimum and Maximum are set before Value so the value is checked against the new
                // range; a v outside vmin..vmax makes ProgressBar throw.
                progressBar1.Minimum = vmin;
                progressBar1.Maximum = vmax;
                progressBar1.Value = v;
            }
        }

        /// <summary>
        /// An exception leaving this handler lands in RunWorkerCompletedEventArgs.Error;
        /// NoCpumodule catches its own, CpuModule lets them through.
        /// </summary>
        private void bw_Task_DoWork(object sender, DoWorkEventArgs e) {
            Resources.Translate.SetLanguageDefault();
            if (UpgradeDevice.FirmwareDataSet != null)
                NoCpumodule();
            else
                CpuModule();
        }

        /// <summary>
        /// Sends opcode 0x40 and a big-endian address, so addr 0x7e00 goes out as 0x37 0x40 0x00
        /// 0x00 0x7e 0x00, then returns the 16 reply bytes after the status byte; a nonzero status
        /// throws.
        /// </summary>
        public byte[] CpuRead(int addr) {
            List<int> pkt = new List<int>();
            byte[] ret = new byte[16];
            pkt.Add(0x40);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            DoPacket(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
            for (int x = 0; x < ret.Length; x++) {
                ret[x] = (byte)pkt[x + 1];
            }
            return ret;
        }

        /// <summary>
        /// Sends opcode, four address bytes most significant first, one length byte, then the data;
        /// only the low eight bits of the length are sent, so 256 bytes would announce 0.
        /// </summary>
        public void CpuWrite(int addr, byte[] bb) {
            List<int> pkt = new List<int>();
            pkt.Add(0x41);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            pkt.Add(bb.Length & 0xff);
            for (int x = 0; x < bb.Length; x++) {
                pkt.Add(bb[x]);
            }
            DoPacketw(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
        }

        public byte[] FlashRead(int addr) {
            List<int> pkt = new List<int>();
            pkt.Add(0x20);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            DoPacket(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
            byte[] ret = new byte[16];
            for (int x = 0; x < ret.Length; x++) {
                ret[x] = (byte)pkt[x + 1];
            }
            return ret;
        }

        /// <summary>
        /// Flash counterpart of CpuWrite with opcode 0x21; CpuModule only ever passes 16-byte
        /// chunks.
        /// </summary>
        public void FlashWrite(int addr, byte[] bb) {
            List<int> pkt = new List<int>();
            pkt.Add(0x21);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            pkt.Add(bb.Length & 0xff);
            for (int x = 0; x < bb.Length; x++) {
                pkt.Add(bb[x]);
            }
            DoPacketw(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
        }

        /// <summary>
        /// Sends opcode 0x22 with the address only; CpuModule calls it at 4 KiB-aligned addresses
        /// before writing there.
        /// </summary>
        public void FlashEraseSector(int addr) {
            List<int> pkt = new List<int>();
            pkt.Add(0x22);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            DoPacketw(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
        }

        /// <summary>
        /// After the address come a fixed length of 16 and the same two fixed bytes, 0x50 and 2,
        /// that EepromWrite places after its length byte.
        /// </summary>
        public byte[] EepromRead(int addr) {
            List<int> pkt = new List<int>();
            pkt.Add(0x50);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            pkt.Add(16);
            pkt.Add(0x50);
            pkt.Add(2);
            DoPacket(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
            byte[] ret = new byte[16];
            for (int x = 0; x < ret.Length; x++) {
                ret[x] = (byte)pkt[x + 1];
            }
            return ret;
        }

        public void EepromWrite(int addr, byte[] bb) {
            List<int> pkt = new List<int>();
            pkt.Add(0x51);
            pkt.Add((addr >> 24) & 0xff);
            pkt.Add((addr >> 16) & 0xff);
            pkt.Add((addr >> 8) & 0xff);
            pkt.Add((addr >> 0) & 0xff);
            pkt.Add(bb.Length & 0xff);
            pkt.Add(0x50);
            pkt.Add(2);
            for (int x = 0; x < bb.Length; x++) {
                pkt.Add(bb[x]);
            }
            DoPacketw(pkt);
            if (pkt[0] != 0x00)
                throw new Exception("NOT 0x00");
        }

        /// <summary>
        /// Prefixes 0x37, narrows each int to a byte and hands the list to d32.Con.ExchangePacket;
        /// whatever packetSend holds afterwards is copied back into pkt, which is where callers
        /// read the reply and its status at pkt[0]. Needs d32 connected, which only CpuModule
        /// arranges.
        /// </summary>
        private void DoPacket(List<int> pkt) {
            pkt.Insert(0, 0x37);
            List<byte> packetSend = new List<byte>();
            for (int x = 0; x < pkt.Count; x++) {
                packetSend.Add((byte)pkt[x]);
            }
            d32.Con.ExchangePacket(packetSend);
            pkt.Clear();
            for (int x = 0; x < packetSend.Count; x++) {
                pkt.Add(packetSend[x]);
            }
        }

        /// <summary>
        /// Same as DoPacket but prefixed 0x36, the prefix used by every write and erase helper,
        /// while the reads use 0x37.
        /// </summary>
        private void DoPacketw(List<int> pkt) {
            pkt.Insert(0, 0x36);
            List<byte> packetSend = new List<byte>();
            for (int x = 0; x < pkt.Count; x++) {
                packetSend.Add((byte)pkt[x]);
            }
            d32.Con.ExchangePacket(packetSend);
            pkt.Clear();
            for (int x = 0; x < packetSend.Count; x++) {
                pkt.Add(packetSend[x]);
            }
        }

        /// <summary>
        /// Direct path: after login it sets byte 0 of the CPU block at 0x7e00 to 3, writes the
        /// configuration block, then the CPU and FPGA images, and updates 0x7e00 again before
        /// logging out. Exceptions are not caught here, so a failure part way leaves the form open.
        /// </summary>
        private void CpuModule() {
            string ipadr = UpgradeDevice.IpAddress;
            string pw = UpgradeDevice.Password;
            d32 = new Devices.DeviceIxnerenIp(0, ipadr);
            AddLog(string.Format(Resources.InfoStrings.ConnectingTo + "\n", ipadr));
            d32.Connect();
            AddLog(Resources.InfoStrings.LoginDone + "\n");
            switch (UpgradeDevice.Protocol) {
                case Rensatix.Devices.DevProtocol.Pgm:
                    d32.Login(Devices.LoginLevelIxnerenDevice.Master, UpgradeDevice.Password);
                    break;
                case Rensatix.Devices.DevProtocol.Snmpv2c:
                    d32.LoginSnmpV2c(UpgradeDevice.SnmpV2CommunityRead);
                    break;
                case Rensatix.Devices.DevProtocol.Snmpv3:
                    d32.LoginSnmpV3(UpgradeDevice.SnmpV3User, UpgradeDevice.SnmpV3Auth, UpgradeDevice.SnmpV3Priv);
                    break;
            }
            // Any login level other than Master stops the upgrade before anything is written.
            if (d32.Level != Devices.LoginLevelIxnerenDevice.Master) {
                WasError = true;
                throw new Exception(Resources.ErrorStrings.LoginFail);
            }
            byte[] b;
            b = CpuRead(0x7e00);
            b[0] = 3;
            CpuWrite(0x7e00, b);
            AddLog("CONFIG...\n");
            int addr = 0x2fe000;
            // Only the first Config row is used; an empty table throws before flash is touched.
            Ixneren.DataSet_Firmware32.ConfigRow r = UpgradeDevice.FirmwareDataSet32.Config[0];
            // 32 bytes so the block splits into two 16-byte writes, with bytes 24 to 31 left zero;
            // multi-byte fields go most significant first, e.g. CpuSize 0x00012340 fills bytes 4
            // to 7 with 00 01 23 40. BusData needs at least three bytes.
            byte[] b2 = new byte[32];
            b2[0 + 0] = (byte)0x5a;
            b2[0 + 1] = (byte)0;
            b2[0 + 2] = (byte)1;
            b2[0 + 3] = (byte)1;
            b2[0 + 4] = (byte)((r.CpuSize >> 24) & 0xff);
            b2[0 + 5] = (byte)((r.CpuSize >> 16) & 0xff);
            b2[0 + 6] = (byte)((r.CpuSize >> 8) & 0xff);
            b2[0 + 7] = (byte)((r.CpuSize >> 0) & 0xff);
            b2[0 + 8] = (byte)((r.FpgaSize >> 24) & 0xff);
            b2[0 + 9] = (byte)((r.FpgaSize >> 16) & 0xff);
            b2[0 + 10] = (byte)((r.FpgaSize >> 8) & 0xff);
            b2[0 + 11] = (byte)((r.FpgaSize >> 0) & 0xff);
            b2[0 + 12] = (byte)((r.FpgaMode) & 0xff);
            b2[0 + 13] = (byte)((r.BusMode) & 0xff);
            b2[0 + 14] = (byte)((r.BusDevAddr) & 0xff);
            b2[0 + 15] = (byte)((r.BusAddrSize) & 0xff);
            b2[0 + 16] = (byte)((r.BusAddr >> 24) & 0xff);
            b2[0 + 17] = (byte)((r.BusAddr >> 16) & 0xff);
            b2[0 + 18] = (byte)((r.BusAddr >> 8) & 0xff);
            b2[0 + 19] = (byte)((r.BusAddr >> 0) & 0xff);
            b2[0 + 20] = (byte)((r.BusDataSize) & 0xff);
            b2[0 + 21] = (r.BusData[0]);
            b2[0 + 22] = (r.BusData[1]);
            b2[0 + 23] = (r.BusData[2]);
            FlashEraseSector(addr);
            for (int i = 0; i < b2.Length; i += 16) {
                byte[] bx = new byte[16];
                Array.Copy(b2, i, bx, 0, 16);
                FlashWrite(addr + i, bx);
            }
            AddLog("CPU...\n");
            // Each Program row lands at 0x200000 plus its Page, and a 4 KiB sector is erased only
            // when a row starts on its boundary: Page 0x1000 gives 0x201000 and erases it, while
            // Page 0x1100 gives 0x201100 and writes straight in. Rows must therefore arrive with
            // each sector's first row present and ahead of the rest.
            int MaxRow = UpgradeDevice.FirmwareDataSet32.Program.Count;
            for (int iRow = 0; iRow < MaxRow; iRow++) {
                b = UpgradeDevice.FirmwareDataSet32.Program[iRow].Data;
                int pag = UpgradeDevice.FirmwareDataSet32.Program[iRow].Page;
                SetProgress(iRow, 0, MaxRow - 1);
                addr = 0x200000 + pag;
                if (addr % (4 * 1024) == 0) {
                    FlashEraseSector(addr);
                }
                // Copies 16 bytes per step, so Data length must be a multiple of 16; a shorter
                // tail makes Array.Copy throw.
                for (int i = 0; i < b.Length; i += 16) {
                    byte[] bx = new byte[16];
                    Array.Copy(b, i, bx, 0, 16);
                    FlashWrite(addr + i, bx);
                }

            }

            // Same scheme as the CPU image, based at 0x280000 over the ProgramFpga rows, with
            // progress restarting from 0.
            AddLog("FPGA...\n");
            MaxRow = UpgradeDevice.FirmwareDataSet32.ProgramFpga.Count;
            for (int iRow = 0; iRow < MaxRow; iRow++) {
                b = UpgradeDevice.FirmwareDataSet32.ProgramFpga[iRow].Data;
                int pag = UpgradeDevice.FirmwareDataSet32.ProgramFpga[iRow].Page;
                SetProgress(iRow, 0, MaxRow - 1);
                addr = 0x280000 + pag;
                if (addr % (4 * 1024) == 0) {
                    FlashEraseSector(addr);
                }
                for (int i = 0; i < b.Length; i += 16) {
                    byte[] bx = new byte[16];
                    Array.Copy(b, i, bx, 0, 16);
                    FlashWrite(addr + i, bx);
                }
            }

            // Second read-modify-write of the 0x7e00 block, setting byte 0 to 4 and byte 1 to 1
            // once all images are written.
            b = CpuRead(0x7e00);
            b[0] = 4;
            b[1] = 1;
            CpuWrite(0x7e00, b);

            d32.Ip.DoBoot = false;
            AddLog(Resources.InfoStrings.Logout + "\n");
            d32.Logout();

            AddLog(string.Format(Resources.InfoStrings.Disconnecting + "\n"));
            d32.Disconnect();
        }

        /// <summary>
        /// Boot-loader path: unless the device is already marked InBoot, UpgradeMode enables boot
        /// and the thread sleeps through the restart, then UpgradeBoot sends the pages. Every
        /// exception is caught here, so the worker reports no error and WasError alone keeps the
        /// form open.
        /// </summary>
        private void NoCpumodule() {
            string ipadr = UpgradeDevice.IpAddress;
            string pw = UpgradeDevice.Password;
            try {
                if (!UpgradeDevice.InBoot) {
                    UpgradeMode(ipadr, pw);
                    // Marked before the wait, so a later run with the same UpgradeDevice goes
                    // straight to UpgradeBoot even if this run fails afterwards.
                    UpgradeDevice.InBoot = true;
                    AddLog(Resources.InfoStrings.WaitingForReboot + "\n");
                    // Fixed wait with no polling: 10 seconds for the two listed products, 7
                    // seconds for the rest.
                    if ((UpgradeDevice.Product == Rensatix.Devices.ProductIxneren.Device2G6S116E) || (UpgradeDevice.Product == Rensatix.Devices.ProductIxneren.Device2G6S116F))
                        System.Threading.Thread.Sleep(10000);
                    else
                        System.Threading.Thread.Sleep(7000);
                }
                UpgradeBoot(ipadr);
                AddLog(string.Format(Resources.InfoStrings.Done + "\n", ipadr));
                System.Threading.Thread.Sleep(2000);
            }
            catch {
                WasError = true;
                AddLog(Resources.ErrorStrings.Error);
            }
        }

        /// <summary>
        /// Opens its own DeviceIxnerenIp session, logs in as CpuModule does, sets DoBoot and then
        /// logs out and disconnects; a refused login throws into NoCpumodule's catch.
        /// </summary>
        private void UpgradeMode(string ipadr, string pw) {
            Devices.DeviceIxnerenIp d = new Devices.DeviceIxnerenIp(0, ipadr);
            AddLog(string.Format(Resources.InfoStrings.ConnectingTo + "\n", ipadr));
            d.Connect();
            AddLog(Resources.InfoStrings.LoginDone + "\n");
            switch (UpgradeDevice.Protocol) {
                case Rensatix.Devices.DevProtocol.Pgm:
                    d.Login(Devices.LoginLevelIxnerenDevice.Master, UpgradeDevice.Password);
                    break;
                case Rensatix.Devices.DevProtocol.Snmpv2c:
                    d.LoginSnmpV2c(UpgradeDevice.SnmpV2CommunityRead);
                    break;
                case Rensatix.Devices.DevProtocol.Snmpv3:
                    d.LoginSnmpV3(UpgradeDevice.SnmpV3User, UpgradeDevice.SnmpV3Auth, UpgradeDevice.SnmpV3Priv);
                    break;
            }
            if (d.Level != Devices.LoginLevelIxnerenDevice.Master) {
                WasError = true;
                throw new Exception(Resources.ErrorStrings.LoginFail);
            }
            AddLog(Resources.InfoStrings.EnablingBoot + "\n");
            d.Ip.DoBoot = true;
            AddLog(Resources.InfoStrings.Logout + "\n");
            d.Logout();
            AddLog(string.Format(Resources.InfoStrings.Disconnecting + "\n"));
            d.Disconnect();
        }

        /// <summary>
        /// Connects to the boot loader, runs CmdTest, then writes each Program row's Data at its
        /// Page. If the first Device row has no Version, MaxRow becomes 0 and no page is written,
        /// but CmdRunSave is still sent.
        /// </summary>
        private void UpgradeBoot(string ipadr) {
            Devices.DeviceIxnerenBoot d = new Devices.DeviceIxnerenBoot(ipadr);
            AddLog(string.Format(Resources.InfoStrings.ConnectingTo + "\n", ipadr));
            d.Connect();
            AddLog(string.Format(Resources.InfoStrings.Testing + "\n", ipadr));
            d.CmdTest();
            AddLog(string.Format(Resources.InfoStrings.Upgrading + "\n", ipadr));
            int MaxRow = UpgradeDevice.FirmwareDataSet.Program.Count;
            if (UpgradeDevice.FirmwareDataSet.Device[0].IsVersionNull())
                MaxRow = 0;
            for (int iRow = 0; iRow < MaxRow; iRow++) {
                byte[] b = UpgradeDevice.FirmwareDataSet.Program[iRow].Data;
                int pag = UpgradeDevice.FirmwareDataSet.Program[iRow].Page;
                SetProgress(iRow, 0, MaxRow - 1);
                d.CmdWritePageCrypt(pag, b);
            }
            AddLog(string.Format(Resources.InfoStrings.RebootRestart + "\n", ipadr));
            d.CmdRunSave();
            AddLog(string.Format(Resources.InfoStrings.Disconnecting + "\n", ipadr));
            d.Disconnect();
        }

        /// <summary>
        /// Closing is refused while the worker runs, so the window cannot be shut mid-upgrade.
        /// </summary>
        private void UpgradeProcessIxnerenDeviceForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (bw_Task.IsBusy)
                e.Cancel = true;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Closes only on success; after a flagged failure or an exception from DoWork the form
        /// stays open showing the log.
        /// </summary>
        private void bw_Task_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (!WasError && e.Error == null)
                Close();
        }
    }
}
