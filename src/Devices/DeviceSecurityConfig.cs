/*
 * Declares typed configuration classes and config creators that attach device-access handlers to
 * config properties. Each property getter and setter goes through ReadProperty and WriteProperty,
 * naming itself with a lambda so the base class can key storage by property. Each creator extends
 * the list from base.GetConfigs with its own config objects. When SetConfigRW is later given one
 * of those objects, the creator binds each property to a Pgm handler through SetCfgRW. Creators
 * match on the exact runtime type, so a subclass of a handled config falls through to
 * base.SetConfigRW.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using Rensatix.Attributes;
using Rensatix;
using Rensatix.Controls;

namespace Rensatix.Devices
{
  public class StaticMac6097Config : StaticMacBaseConfig
  {
    public Boolean Enabled
    {
      // The cast assumes ReadProperty returns a boxed Boolean for this property; any other stored
      // type would throw InvalidCastException.
      get { return (Boolean)base.ReadProperty(() => Enabled); }
      set { base.WriteProperty(() => Enabled, value); }
    }

    public MultiBools Memberships
    {
      get { return (MultiBools)base.ReadProperty(() => Memberships); }
      set { base.WriteProperty(() => Memberships, value); }
    }
    public MacAddr Mac
    {
      get { return (MacAddr)base.ReadProperty(() => Mac); }
      set { base.WriteProperty(() => Mac, value); }
    }
  }

  public class PortControlSfpConfig : PortControlBaseConfig
  {
    public PortSfpCompatibility SfpCompatibility
    {
      get { return (PortSfpCompatibility)base.ReadProperty(() => SfpCompatibility); }
      set { base.WriteProperty(() => SfpCompatibility, value); }
    }
  }

  public class BusRingIoConfig : BusBaseConfig
  {
    public BusFuncRingIo Mode
    {
      get { return (BusFuncRingIo)base.ReadProperty(() => Mode); }
      set { base.WriteProperty(() => Mode, value); }
    }
    public BusModeRingIo Port
    {
      get { return (BusModeRingIo)base.ReadProperty(() => Port); }
      set { base.WriteProperty(() => Port, value); }
    }
    public BusSpeed19k2 Speed
    {
      get { return (BusSpeed19k2)base.ReadProperty(() => Speed); }
      set { base.WriteProperty(() => Speed, value); }
    }
  }

  public class CfgCreatorSecurityIxneren
    : CfgCreator
  {
    #region /* GetConfigs */

    /// <summary>
    /// Appends one SecurityIxnerenConfig to whatever configs the base creator already returns.
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();
      lbc.Add(new SecurityIxnerenConfig());
      return lbc;
    }

    #endregion /* GetConfigs */

    protected override void SetConfigRW(BaseConfig c)
    {
      // GetType().Equals is an exact-type test, so a subclass of SecurityIxnerenConfig goes to
      // base.SetConfigRW instead.
      if (c.GetType().Equals(typeof(SecurityIxnerenConfig)))
      {
        SecurityIxnerenConfig cc = (SecurityIxnerenConfig)c;
        // Only ActualLevel, CountDownTime and LoginDone get SetReadCache with false, and this
        // happens before any handler is bound.
        cc.SetReadCache(() => cc.ActualLevel, false);
        cc.SetReadCache(() => cc.CountDownTime, false);
        cc.SetReadCache(() => cc.LoginDone, false);

        SetCfgRW(() => cc.ActualLevel, new PgmSecurityActualLevel());
        SetCfgRW(() => cc.CountDownTime, new PgmSecurityCountDownTime());
        SetCfgRW(() => cc.DoLogin, new PgmSecurityDoLogin());
        SetCfgRW(() => cc.LoginDone, new PgmSecurityLoginDone());
        SetCfgRW(() => cc.LoginLevel, new PgmSecurityLoginLevel());
        SetCfgRW(() => cc.Password, new PgmSecurityPassword());
        SetCfgRW(() => cc.Serial, new PgmSecuritySerial());
        SetCfgRW(() => cc.DoLogout, new PgmSecurityDoLogout());
        SetCfgRW(() => cc.DoUsbReset, new PgmSecurityDoUsbReset());
        // All the changeable secrets share one handler type and differ only in the code given to
        // its constructor. User and master variants use neighbouring codes, such as 0x40 and 0x41.
        SetCfgRW(() => cc.UserPassword, new PgmSecurityChangePassword(1));
        SetCfgRW(() => cc.MasterPassword, new PgmSecurityChangePassword(2));
        SetCfgRW(() => cc.Snmpv2cCommunityUser, new PgmSecurityChangePassword(0x20));
        SetCfgRW(() => cc.Snmpv2cCommunityMaster, new PgmSecurityChangePassword(0x30));
        SetCfgRW(() => cc.Snmpv3UserUser, new PgmSecurityChangePassword(0x40));
        SetCfgRW(() => cc.Snmpv3UserMaster, new PgmSecurityChangePassword(0x41));
        SetCfgRW(() => cc.Snmpv3AuthUser, new PgmSecurityChangePassword(0x50));
        SetCfgRW(() => cc.Snmpv3AuthMaster, new PgmSecurityChangePassword(0x51));
        SetCfgRW(() => cc.Snmpv3PrivUser, new PgmSecurityChangePassword(0x60));
        SetCfgRW(() => cc.Snmpv3PrivMaster, new PgmSecurityChangePassword(0x61));
        SetCfgRW(() => cc.String2, new PgmSecurityString2());
        SetCfgRW(() => cc.String3, new PgmSecurityString3());
  
      }
      else
        base.SetConfigRW(c);

    }
  }
  public class CfgCreatorEthernetSwitchV22
    : CfgCreator
  {
    #region /* GetConfigs */

    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();
      lbc.Add(new EthernetLan485V21Config());
      return lbc;
    }

    #endregion /* GetConfigs */

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(EthernetLan485V21Config)))
      { 
        // Each global value is bound by slot number and CLR type. SegmentId reads slot 4 as Int32,
        // and the other two read slots 6 and 7 as Boolean.
        SetCfgRW(() => ((EthernetLan485V21Config)c).SegmentId, new PgmGlobal(4, typeof(Int32)));
        SetCfgRW(() => ((EthernetLan485V21Config)c).RingIoCompatibility, new PgmGlobal(6, typeof(Boolean)));
        SetCfgRW(() => ((EthernetLan485V21Config)c).EnableVoltageTx, new PgmGlobal(7, typeof(Boolean)));
        
        SetCfgRW(() => ((EthernetLan485V21Config)c).RxAddr, new PgmRxAddr());
        // The TxAddr properties are numbered from 1 but their handler indices start at 0, so
        // TxAddr9 maps to PgmTxAddr(8).
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr1, new PgmTxAddr(0));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr2, new PgmTxAddr(1));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr3, new PgmTxAddr(2));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr4, new PgmTxAddr(3));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr5, new PgmTxAddr(4));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr6, new PgmTxAddr(5));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr7, new PgmTxAddr(6));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr8, new PgmTxAddr(7));
        SetCfgRW(() => ((EthernetLan485V21Config)c).TxAddr9, new PgmTxAddr(8));


        // Index 0 is fixed here, while the indexed creators pass their Idx to PgmTcpPort.
        SetCfgRW(() => ((EthernetLan485V21Config)c).TcpPortBus, new PgmTcpPort(0));
      }
      else
        base.SetConfigRW(c);
    }
  }
  public class AudioVolumeConfig
    : AudioBaseConfig
  {
    /// <summary>
    /// These attributes mark 0 to 100 as the allowed range for each channel volume; Gain and
    /// MaxGain below allow 0 to 1024.
    /// </summary>
    [ValueMinValue(0)]
    [ValueMaxValue(100)]
    public Int32 VolumeLeft
    {
      get { return (Int32)base.ReadProperty(() => VolumeLeft); }
      set { base.WriteProperty(() => VolumeLeft, value); }
    }

    [ValueMinValue(0)]
    [ValueMaxValue(100)]
    public Int32 VolumeRight
    {
      get { return (Int32)base.ReadProperty(() => VolumeRight); }
      set { base.WriteProperty(() => VolumeRight, value); }
    }

    [ValueMinValue(0)]
    [ValueMaxValue(1024)]
    public Int32 Gain
    {
      get { return (Int32)base.ReadProperty(() => Gain); }
      set { base.WriteProperty(() => Gain, value); }
    }

    [ValueMinValue(0)]
    [ValueMaxValue(1024)]
    public Int32 MaxGain
    {
      get { return (Int32)base.ReadProperty(() => MaxGain); }
      set { base.WriteProperty(() => MaxGain, value); }
    }
  }
  public class CfgCreatorSmtpV28
    : CfgCreator
  {
    #region /* GetConfigs */

    /// <summary>
    /// Appends one SmtpConfig; its eight fields are bound in SetConfigRW to PgmSmtpSwitch codes 0
    /// to 7.
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();
      lbc.Add(new SmtpConfig());
      return lbc;
    }

    #endregion /* GetConfigs */

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(SmtpConfig)))
      {
        SmtpConfig cc = (SmtpConfig)c;

        SetCfgRW(() => cc.Enabled, new PgmSmtpSwitch(0));
        SetCfgRW(() => cc.SrvHostName, new PgmSmtpSwitch(1));
        SetCfgRW(() => cc.UserName, new PgmSmtpSwitch(2));
        SetCfgRW(() => cc.Password, new PgmSmtpSwitch(3));
        SetCfgRW(() => cc.MailTo, new PgmSmtpSwitch(4));
        SetCfgRW(() => cc.MailCc, new PgmSmtpSwitch(5));
        SetCfgRW(() => cc.MailFrom, new PgmSmtpSwitch(6));
        SetCfgRW(() => cc.MailSubject, new PgmSmtpSwitch(7));

      }
      else
        base.SetConfigRW(c);
    }
  }
  public class CfgCreatorEthernetMiniLan232V26
    : CfgCreatorIndex
  {
    /// <summary>
    /// idx is stored by CfgCreatorIndex and read back as Idx, both to tag the created config and to
    /// derive handler arguments.
    /// </summary>
    public CfgCreatorEthernetMiniLan232V26(int idx)
      : base(idx)
    {

    }
    #region /* GetConfigs */

    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();

      EthernetMiniLan232V26Config cfg = new EthernetMiniLan232V26Config();
      // The config carries the same index as the creator, so several instances can be told apart.
      cfg.Index = Idx;

      lbc.Add(cfg);
      return lbc;
    }

    #endregion /* GetConfigs */
    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(EthernetMiniLan232V26Config)))
      {
        EthernetMiniLan232V26Config cc = (EthernetMiniLan232V26Config)c;
        // Each index owns a block of 16 codes: for Idx 2 the port uses 32 and the IP uses 33.
        SetCfgRW(() => cc.TcpClientPort, new PgmTcpClient(Idx*16));
        SetCfgRW(() => cc.TcpClientIp, new PgmTcpClient(1+Idx * 16));

        SetCfgRW(() => cc.TcpPortBus, new PgmTcpPort(Idx));
        
     
      }
      else
        base.SetConfigRW(c);
    }
  }
  public class CfgCreatorEthernetBusBbV22
    : CfgCreatorIndex
  {
    public CfgCreatorEthernetBusBbV22(int idx)
      : base(idx)
    {
    }
    #region /* GetConfigs */

    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();

      EthernetBbBusV22Config cfg = new EthernetBbBusV22Config();
      cfg.Index = Idx;

      lbc.Add(cfg);
      return lbc;
    }

    #endregion /* GetConfigs */
    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(EthernetBbBusV22Config)))
      {
        EthernetBbBusV22Config cc = (EthernetBbBusV22Config)c;

        // Binds the port through PgmEthBb with the creator's index and a fixed second argument of
        // 3.
        SetCfgRW(() => cc.TcpPortBus, new PgmEthBb(Idx, 3));        
      }
      else
        base.SetConfigRW(c);
    }
  }
  public class CfgCreatorBusEva
    : CfgCreator
  {
    #region /* GetConfigs */

    /// <summary>
    /// Appends two configs, so SetConfigRW needs a branch for each before falling back to the base.
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();

      lbc.Add(new BusEvaConfig());
      lbc.Add(new EthernetEvaConfig());

      return lbc;
    }

    #endregion /* GetConfigs */

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(BusEvaConfig)))
      {
        BusEvaConfig cc = (BusEvaConfig)c;
        
        // Serial settings use PgmBusEva codes 0 to 2, and the Ethernet addresses below use codes 4
        // and 5.
        SetCfgRW(() => cc.Speed, new PgmBusEva(0));
        SetCfgRW(() => cc.DataBits, new PgmBusEva(1));
        SetCfgRW(() => cc.StopBits, new PgmBusEva(2));
      }
      else if (c.GetType().Equals(typeof(EthernetEvaConfig)))
      {
        EthernetEvaConfig cc = (EthernetEvaConfig)c;

        SetCfgRW(() => cc.TxAddr, new PgmBusEva(4));
        SetCfgRW(() => cc.RxAddr, new PgmBusEva(5));
      }       
      else
        base.SetConfigRW(c);

    }
  }
}
