/*
 * Drives a device through an EthBootIxnerenConnection created from the given string; Connect and
 * Disconnect forward to that connection. Each command builds a byte list starting with a command
 * byte and hands it to ExchangePacket. The code then reads the reply out of that same list.
 * CmdTest fills Product, Serial and Description from that reply, CmdWritePageCrypt sends one
 * numbered page, and the run-app methods send a one-byte mode.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class DeviceIxnerenBoot
    {
        EthBootIxnerenConnection Con;

        public DeviceIxnerenBoot(string con)
        {
            Con = new EthBootIxnerenConnection(con);
        }

        public void Connect()
        {
            Con.Connect();
        }
        public void Disconnect()
        {
            Con.Disconnect();
        }

        #region CMD TEST
        ProductIxneren product;
        public ProductIxneren Product
        {
            get { return product; }
            set { product = value; }
        }
        string serial;
        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public void CmdTest()
        {
            List<byte> cmd = new List<byte>();

            cmd.Add(0x01);
            Con.ExchangePacket(cmd);

            // The reply is read from cmd itself, and byte 1 must be 0x5a or CmdTest throws.
            if (cmd[1] != 0x5a) throw new Exception("CmdTest");

            // Fields sit at fixed offsets in the reply: product at 2, serial 3 bytes later at 5,
            // description 7 bytes later at 12.
            int ofs = 2;
            Product = PgmProtocol.GetProduct(cmd, ofs);

            ofs += 3;
            Serial = PgmProtocol.GetSerial(cmd, ofs);

            ofs += 7;
            Description = PgmProtocol.GetDescription(cmd, ofs);
        }
        #endregion

        #region CMD WRITE PAGE
        public void CmdWritePageCrypt(int page, byte[] baData)
        {
            List<byte> cmd = new List<byte>();

            cmd.Add(0x12);
            // The page number goes out most significant byte first, so page 258 becomes 00 00 01
            // 02.
            cmd.Add((byte)(page >> 24));
            cmd.Add((byte)(page >> 16));
            cmd.Add((byte)(page >> 8));
            cmd.Add((byte)page);
            // Exactly 256 bytes of baData are copied, so a shorter array throws
            // IndexOutOfRangeException and any bytes past 256 are not sent.
            for (int i = 0; i != 256; i++)
            {
                cmd.Add(baData[i]);
            }
            Con.ExchangePacket(cmd);
        }
        #endregion

        #region CMD RUN APP
        public enum CmdRunAppMode
        {
            Restart,
            RunSave,
            RunOnly,
        }
        public void CmdRestart()
        {
            CmdRunApp(CmdRunAppMode.Restart);
        }
        public void CmdRunSave()
        {
            CmdRunApp(CmdRunAppMode.RunSave);
        }
        public void CmdRunOnly()
        {
            CmdRunApp(CmdRunAppMode.RunOnly);
        }
        void CmdRunApp(CmdRunAppMode mode)
        {
            List<byte> cmd = new List<byte>();
            cmd.Add(0x08);
            // The mode byte follows 0x08: 0 for Restart, 1 for RunSave, 2 for RunOnly; any other
            // value sends the command byte alone.
            switch (mode)
            {
                case CmdRunAppMode.Restart: cmd.Add(0x00); break;
                case CmdRunAppMode.RunSave: cmd.Add(0x01); break;
                case CmdRunAppMode.RunOnly: cmd.Add(0x02); break;
            }
            Con.ExchangePacket(cmd);
        }
        #endregion
    }
}
