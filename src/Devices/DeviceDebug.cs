/*
 * Builds short byte-list request packets, sends each through the inherited Con.ExchangePacket, and
 * decodes the reply from the same list object. The three slot-debug calls share one leading
 * command byte and differ only in the sub-command byte after it. The switch-register calls use
 * their own command bytes and check a status byte before decoding. Replies are decoded as
 * big-endian 16-bit values starting at index 1.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
  public class DeviceDebug
    : DeviceIxnerenIp
  {
    public DeviceDebug()
      : base()
    {
    }

    public DeviceDebug(int v)
      : base(v)
    {
    }

    public DeviceDebug(int v, string con)
      : base(v, con)
    {
    }

    public DeviceDebug(int v, Connection con) 
      : base(v, con)
    {
    }
    #region /* InitConfig */

    protected override void InitConfig()
    {
      base.InitConfig();
    }

    #endregion /* InitConfig */
    /// <summary>
    /// Sends sub-command 1 with the slot and two register bytes. It returns dat[1] &lt;&lt; 8 |
    /// dat[2], so a reply of 0x12, 0x34 gives 0x1234. Reply byte 0 is not checked here.
    /// </summary>
    public int GetDebugSlotPhy(int slot, int reg1, int reg2)
    {
      List<byte> dat = new List<byte>();

      dat.Add(0xDD);
      dat.Add(1);
      // Only the low two bits of slot are sent, so a slot of 5 goes out as 1.
      dat.Add((byte)(slot & 0x3));
      dat.Add((byte)(reg1 & 0xFF));
      dat.Add((byte)(reg2 & 0xFF));

      // The reply is read back from dat, so the list must hold at least three bytes after this
      // call.
      Con.ExchangePacket(dat);
      int val = dat[1] << 8 | dat[2];

      return val;
    }
    /// <summary>
    /// Uses the same layout and decoding as GetDebugSlotPhy, but with sub-command 2.
    /// </summary>
    public int GetDebugSlotSwitch(int slot, int reg1, int reg2)
    {
      List<byte> dat = new List<byte>();

      dat.Add(0xDD);
      dat.Add(2);
      dat.Add((byte)(slot & 0x3));
      dat.Add((byte)(reg1 & 0xFF));
      dat.Add((byte)(reg2 & 0xFF));

      Con.ExchangePacket(dat);
      int val = dat[1] << 8 | dat[2];

      return val;
    }

    public void Test()
    {
      var dat = new List<byte>();

      dat.Add(0x11);

      Con.ExchangePacket(dat);
    }


    public int[] GetDebugSlotVlan(int slot, int idx)
    {
      List<byte> dat = new List<byte>();

      dat.Add(0xDD);
      dat.Add(3);
      dat.Add((byte)(slot & 0x3));
      // idx is sent high byte first, so 300 goes out as 0x01, 0x2C.
      dat.Add((byte)((idx>>8) & 0xFF));
      dat.Add((byte)(idx & 0xFF));

      Con.ExchangePacket(dat);

      int[] val = new int[4];

      for (int i = 0; i < val.Length; i++)
      {
        // Unpacks four 16-bit values from reply bytes 1 to 8; i = 3 reads dat[7] and dat[8].
        val[i] = dat[1 + i * 2] << 8 | dat[2 + i * 2];
      }
      

      return val;
    }

    /// <summary>
    /// Sends a two-byte address and a 16-bit value, high byte first. A non-zero reply byte 0 throws
    /// an Exception with no message; otherwise the 16-bit value in bytes 1 and 2 is returned.
    /// </summary>
    public int SetRegSwitch(int addr1, int addr2, int val)
    {
      List<byte> dat = new List<byte>();

      dat.Add(0xF0);
      dat.Add((byte)(addr1 & 0xFF));
      dat.Add((byte)(addr2 & 0xFF));
      dat.Add((byte)((val >> 8) & 0xFF));
      dat.Add((byte)(val & 0xFF));

      Con.ExchangePacket(dat);

      if (dat[0] != 0)
        throw new Exception();

      int o = dat[1] << 8 | dat[2];

      return o;
    }
    public int GetRegSwitch(int addr1, int addr2)
    {
      List<byte> dat = new List<byte>();

      dat.Add(0xF1);
      dat.Add((byte)(addr1 & 0xFF));
      dat.Add((byte)(addr2 & 0xFF));

      Con.ExchangePacket(dat);

      if (dat[0] != 0)
        throw new Exception();

      int val = dat[1] << 8 | dat[2];

      return val;
    }


  }
}
