/*
 * Declares device configuration classes whose properties are read and written through ReadProperty
 * and WriteProperty, with attributes giving display names, converters and categories. It also
 * declares creator classes that supply those configuration objects. Each creator's GetConfigs
 * extends the base list with its own objects, and its SetConfigRW matches a configuration by exact
 * runtime type and binds each property to a Pgm accessor object, passing any other type on to the
 * base implementation. PhyBbCacheCon keeps register byte pairs keyed by three request bytes,
 * filled from requests and answers and returned when the same read request comes again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Rensatix.Attributes;
using Rensatix.Interfaces;
using System.Drawing.Printing;
using Rensatix.Controls;

namespace Rensatix.Devices
{
    public class PortPoe2384V14Config : PortPoeBaseConfig
    {
        [Browsable(true)]
        [ValueDisplayName("Power on over Ethernet", "out", null, false)]
        [ValueTypeConverter(typeof(EnDisConverter))]
        [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Odd)]
        public bool Enabled
        {
            // The lambda names this property to ReadProperty, and the stored value must be a bool
            // for the cast to succeed; the same pattern holds for every property below.
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        [Browsable(true)]
        [ValueDisplayName("Port PoE power on/off", "out", null, false)]
        [ValueTypeConverter(typeof(EnDisConverter))]
        [ValueDisplayCategory(PpxCatUtil.cPoeRead)]
        [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Even)]
        [ValueDoNotDisplay()]
        public bool DoRestart
        {
            get { return (bool)ReadProperty(() => DoRestart); }
            set { WriteProperty(() => DoRestart, value); }
        }
    }
}

namespace Rensatix.Devices
{
    /// <summary>
    /// Adds IgnoreDiscovery to the inherited Enabled and DoRestart. PortPoe2384V24Config in turn
    /// adds EnabledPoePlus, so each version carries every property of the ones before it.
    /// </summary>
    public class PortPoe2384V20Config : PortPoe2384V14Config
    {
        [Browsable(true)]
        [ValueDisplayName("Ignore discovery", "out", null, false)]
        [ValueTypeConverter(typeof(EnDisConverter))]
        [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Odd)]
        public bool IgnoreDiscovery
        {
            get { return (bool)ReadProperty(() => IgnoreDiscovery); }
            set { WriteProperty(() => IgnoreDiscovery, value); }
        }
    }
}

namespace Rensatix.Devices
{
  public class PortPoe2384V24Config : PortPoe2384V20Config
  {
    [Browsable(true)]
    [ValueDisplayName("Enable 802.3at/30W", "out", null, false)]
    [ValueTypeConverter(typeof(EnDisConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Even)]
    public bool EnabledPoePlus
    {
      get { return (bool)ReadProperty(() => EnabledPoePlus); }
      set { WriteProperty(() => EnabledPoePlus, value); }
    }
  }
}

namespace Rensatix.Devices
{
    class OutputPinEvaConfig : OutputPinBaseConfig
    {
        [Browsable(true)]
        [ValueNotInTable]
        [ValueTypeConverter(typeof(EvaPinNegationConverter))]
        [ValueDisplayCategory(PpxCatUtil.cInOutMode)]
        public bool Negation
        {
            get { return (bool)ReadProperty(() => Negation); }
            set { WriteProperty(() => Negation, value); }
        }
    }
}

namespace Rensatix.Devices
{
  /// <summary>
  /// cfgcreatortemplate
  /// </summary>
  public class CfgCreatorSupplyPriSec : CfgCreator
  {
    /// <summary>
    /// get configs
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      // Starts from the base creator's list so inherited configurations are kept, then appends the
      // one status object this creator handles.
      List<BaseConfig> l = base.GetConfigs();
      l.Add(new SupplyPriSecStatus());
      return l;
    }

    /// <summary>
    /// set config
    /// </summary>
    protected override void SetConfigRW(BaseConfig c)
    {
      // This is an exact type comparison: a subclass of SupplyPriSecStatus would not match and
      // would go to base.SetConfigRW instead.
      if (c.GetType().Equals(typeof(SupplyPriSecStatus)))
      {
        SupplyPriSecStatus cc = (SupplyPriSecStatus)c;

        // Read caching is turned off for this status object before its fields are bound.
        cc.SetReadCache(false);

        // Primary readings use supply items 16 to 18 and secondary readings items 0 to 2, each
        // ordered as average, minimum, maximum.
        SetCfgRW(() => cc.PrimaryAvg, new PgmSupply(16));
        SetCfgRW(() => cc.PrimaryMin, new PgmSupply(17));
        SetCfgRW(() => cc.PrimaryMax, new PgmSupply(18));

        SetCfgRW(() => cc.SecondaryAvg, new PgmSupply(0));
        SetCfgRW(() => cc.SecondaryMin, new PgmSupply(1));
        SetCfgRW(() => cc.SecondaryMax, new PgmSupply(2));

        // Returning here keeps the base implementation from also handling this object.
        return;
      }
      base.SetConfigRW(c);
    }
  }
}

namespace Rensatix.Devices
{
  /// <summary>
  /// cfgcreatortemplate
  /// </summary>
  public class CfgCreatorSfpEeprom : CfgCreator
  {
    /// <summary>
    /// get configs
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> l = base.GetConfigs();
      l.Add(new SfpEepromStatus());
      return l;
    }

    /// <summary>
    /// set config
    /// </summary>
    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(SfpEepromStatus)))
      {
        SfpEepromStatus cc = (SfpEepromStatus)c;

        // As with the supply status, caching is disabled first; then the detection flag and the
        // EEPROM data are bound to SFP items 1 and 2.
        cc.SetReadCache(false);

        SetCfgRW(() => cc.Detected, new PgmSfp(1));
        SetCfgRW(() => cc.EeData, new PgmSfp(2));

        return;
      }
      base.SetConfigRW(c);
    }
  }
}
namespace Rensatix.Devices
{
    public class CfgCreatorBusMiniLan232V26 : CfgCreatorIndex
    {
        public CfgCreatorBusMiniLan232V26(int idx) : base(idx) { }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> l = base.GetConfigs();
            BusMiniLan232V26Config c = new BusMiniLan232V26Config();
            // The config takes the creator's Idx as its Index, and the same Idx selects the bus in
            // each PgmBus232Mini. For example, Idx 2 binds Mode, Speed and DataBits to (2,0),
            // (2,1) and (2,2).
            c.Index = Idx;
            l.Add(c);
            return l;
        }


        protected override void SetConfigRW(BaseConfig c)
        {
            // Only the exact BusMiniLan232V26Config type is bound here; every other type goes to
            // the base creator.
            if (c.GetType().Equals(typeof(BusMiniLan232V26Config)))
            {
                BusMiniLan232V26Config cc = (BusMiniLan232V26Config)c;

                SetCfgRW(() => cc.Mode, new PgmBus232Mini(Idx, 0));
                SetCfgRW(() => cc.Speed, new PgmBus232Mini(Idx, 1));
                SetCfgRW(() => cc.DataBits, new PgmBus232Mini(Idx, 2));

                return;
            }
            base.SetConfigRW(c);
        }
    }
}

namespace Rensatix.Devices
{
  public class CfgCreatorAudioV38 : CfgCreator
  {
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> l = base.GetConfigs();
      // Two objects are added, the stream settings and the volume settings, and SetConfigRW below
      // has a branch for each.
      l.Add(new AudioStreamV38Config());
      l.Add(new AudioVolumeConfig());
      return l;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(AudioStreamV38Config)))
      {
        AudioStreamV38Config cc = (AudioStreamV38Config)c;

        // Every audio item code comes from the AudioStreamV38 enum cast to int, so the stream and
        // volume settings share one PgmAudioEvaV38 numbering.
        SetCfgRW(() => cc.Enabled, new PgmAudioEvaV38((int)AudioStreamV38.Enabled)); 
        SetCfgRW(() => cc.Mode, new PgmAudioEvaV38((int)AudioStreamV38.Mode));
        SetCfgRW(() => cc.Codec, new PgmAudioEvaV38((int)AudioStreamV38.Codec));
        SetCfgRW(() => cc.MultiIp, new PgmAudioEvaV38((int)AudioStreamV38.MulticastIp));
        SetCfgRW(() => cc.MultiPort, new PgmAudioEvaV38((int)AudioStreamV38.MulicastPort));

        return;
      }
      // Each branch returns, so an object is bound once, and only types matching neither branch
      // reach the base creator.
      if (c.GetType().Equals(typeof(AudioVolumeConfig)))
      {
        AudioVolumeConfig cc = (AudioVolumeConfig)c;

        SetCfgRW(() => cc.VolumeLeft, new PgmAudioEvaV38((int)AudioStreamV38.VolL)); 
        SetCfgRW(() => cc.VolumeRight, new PgmAudioEvaV38((int)AudioStreamV38.VolR));
        SetCfgRW(() => cc.Gain, new PgmAudioEvaV38((int)AudioStreamV38.Gain));
        SetCfgRW(() => cc.MaxGain, new PgmAudioEvaV38((int)AudioStreamV38.MaxGain));

        return;
      }
      base.SetConfigRW(c);
    }
  }

}

namespace Rensatix.Devices
{

  public abstract class CacheConBase
  {
    /// <summary>
    /// Calling the virtual ClearCache here runs the derived override. C# runs a derived class's
    /// field initializers before this constructor, so PhyBbCacheCon's arrays already exist when
    /// they are cleared.
    /// </summary>
    public CacheConBase()
    {
      ClearCache();
    }
    /// <summary>
    /// The base cache never hits and never stores: both methods return false and ClearCache does
    /// nothing.
    /// </summary>
    public virtual bool ReadCache(List<byte> list)
    {
      return false;
    }
    public virtual bool WriteCache(byte[] qq, byte[] aa)
    {
      return false;
    }
    public virtual void ClearCache()
    {
    }
  }

}

namespace Rensatix.Devices
{
  public class PhyBbCacheCon : CacheConBase
  {
    /// <summary>
    /// Valid marks which entries hold data. The arrays are 4 x 8 x 32, so request bytes 1, 2 and 3
    /// must be below 4, 8 and 32 respectively, or indexing throws IndexOutOfRangeException.
    /// </summary>
    bool[,,] Valid = new bool[4, 8, 32];
    byte[,,] PhyReg1 = new byte[4, 8, 32];
    byte[,,] PhyReg2 = new byte[4, 8, 32];

    /// <summary>
    /// The list holds the request bytes. For a 0x51 request, the three following bytes select the
    /// entry, and on a hit the list is rewritten in place into the answer.
    /// </summary>
    public override bool ReadCache(List<byte> list)
    {
      if (list[0] == 0x51)
      {
        int q = list[1];
        int aa = list[2];
        int dd = list[3];
        if (!Valid[q, aa, dd])
        {
          return false;
        }
        // For example, the request {0x51, 1, 2, 3} with Valid[1,2,3] set becomes {0,
        // PhyReg1[1,2,3], PhyReg2[1,2,3]}. The leading 0 matches the answer form that WriteCache
        // accepts.
        list.Clear();
        list.Add(0);
        list.Add(PhyReg1[q, aa, dd]);
        list.Add(PhyReg2[q, aa, dd]);
        return true;
      }
      return false;
    }

    /// <summary>
    /// qq is the request and aa the answer. A 0x51 request whose answer starts with 0 stores answer
    /// bytes 1 and 2; any other answer leaves the cache untouched.
    /// </summary>
    public override bool WriteCache(byte[] qq, byte[] aa)
    {
      if (qq[0] == 0x51 && aa[0] == 0)
      {
        int q = qq[1];
        int aaa = qq[2];
        int dd = qq[3];
        Valid[q, aaa, dd] = true;
        PhyReg1[q, aaa, dd] = aa[1];
        PhyReg2[q, aaa, dd] = aa[2];
        return true;
      }
      // A 0x50 request carries the register bytes itself at positions 4 and 5, so they are cached
      // from the request without looking at the answer, and this branch reports false.
      if (qq[0] == 0x50) // Set
      {
        int q = qq[1];
        int aaa = qq[2];
        int dd = qq[3];
        Valid[q, aaa, dd] = true;
        PhyReg1[q, aaa, dd] = qq[4];
        PhyReg2[q, aaa, dd] = qq[5];
      }
      return false;
    }

    /// <summary>
    /// Only the Valid flags are reset. Old register bytes stay in the arrays, but ReadCache ignores
    /// them until a new write marks the entry valid again.
    /// </summary>
    public override void ClearCache()
    {
      for (int q = 0; q < Valid.GetLength(0); q++)
      {
        for (int aa = 0; aa < Valid.GetLength(1); aa++)
        {
          for (int dd = 0; dd < Valid.GetLength(2); dd++)
          {
            Valid[q, aa, dd] = false;
          }
        }
      }
    }

  }
}

namespace Rensatix.Devices
{
    public class RingTrapTableConfig : TrapTableBaseConfig
  {
    [Browsable(true)]
    [ValueDisplayName("Ring trap - Status", "waiting", null, true)]
    [ValueReadOnly(true)]
    [ValueTypeConverter(typeof(ChangedConverter))]
    [ValueTable(1)]
    public bool StatusChanged
    {
      get { return (bool)ReadProperty(() => StatusChanged); }
      set { WriteProperty(() => StatusChanged, value); }
    }
  }

}

namespace Rensatix.Devices
{
    /// <summary>
    /// An empty base for trap configurations. UsbStatusTrapConfig derives from it, while
    /// RingTrapTableConfig derives from TrapTableBaseConfig instead.
    /// </summary>
    public class TrapBaseConfig : BaseConfig
  {
  }
}

namespace Rensatix.Devices
{
  public class UsbStatusTrapConfig : TrapBaseConfig
    {

        [Browsable(true)]
        [ValueDisplayName("USB Disconnect - Status", "out", null, false)]
        [ValueTypeConverter(typeof(EnDisConverter))]
        [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
    }
}
namespace Rensatix.Devices
{

  /// <summary>
  /// Adds nothing to PortBaseConfig; it serves as the common base of the port control
  /// configurations such as PortControlTwistConfig.
  /// </summary>
  public class PortControlBaseConfig : PortBaseConfig
  {

  }
}

namespace Rensatix.Devices
{
  public class PortControlTwistConfig : PortControlBaseConfig
  {

    [Browsable(true)]
    [ValueDisplayName("Auto MDI/MDZ", "out", null, false)]
    [ValueTypeConverter(typeof(EnDisConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]

    public bool AutoMdi
    {
      get { return (bool)ReadProperty(() => AutoMdi); }
      set { WriteProperty(() => AutoMdi, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Forced MDI/MDX", "out", null, false)]
    [ValueTypeConverter(typeof(EnDisConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool ForcedMdi
    {
      get { return (bool)ReadProperty(() => ForcedMdi); }
      set { WriteProperty(() => ForcedMdi, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Autonegotiation", "out", null, false)]
    [ValueTypeConverter(typeof(EnDisConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool AutoNeg
    {
      get { return (bool)ReadProperty(() => AutoNeg); }
      set { WriteProperty(() => AutoNeg, value); }
    }
  }
}


namespace Rensatix.Devices
{

  /// <summary>
  /// Extends PortControlTwistConfig with power-down, jumbo, advertised speeds and forced speed, so
  /// it also carries AutoMdi, ForcedMdi and AutoNeg.
  /// </summary>
  public class PortControl1000TJumboConfig : PortControlTwistConfig
  {
    [Browsable(true)]
    [ValueDisplayName("Power down", "out", null, false)]
    [ValueTypeConverter(typeof(EnDisConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool PowerDown
    {
      get { return (bool)ReadProperty(() => PowerDown); }
      set { WriteProperty(() => PowerDown, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Port jumbo", "out", null, false)]
    [ValueTypeConverter(typeof(PortJumboConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public PortJumbo Jumbo
    {
      get { return (PortJumbo)ReadProperty(() => Jumbo); }
      set { WriteProperty(() => Jumbo, value); }
    }

    [Browsable(true)]    
    [ValueDisplayName("Advertise 1000M FDX", "out", null, false)]
    [ValueTypeConverter(typeof(PpxBooleanConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool Advertise1000Fdx
    {
      get { return (bool)ReadProperty(() => Advertise1000Fdx); }
      set { WriteProperty(() => Advertise1000Fdx, value); }
    }

    /// <summary>
    /// The Hdx advertise properties carry no display attributes, unlike their Fdx counterparts, but
    /// are still stored through ReadProperty and WriteProperty.
    /// </summary>
    public bool Advertise1000Hdx
    {
      get { return (bool)ReadProperty(() => Advertise1000Hdx); }
      set { WriteProperty(() => Advertise1000Hdx, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Advertise 100M FDX", "out", null, false)]
    [ValueTypeConverter(typeof(PpxBooleanConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool Advertise100Fdx
    {
      get { return (bool)ReadProperty(() => Advertise100Fdx); }
      set { WriteProperty(() => Advertise100Fdx, value); }
    }

    public bool Advertise100Hdx
    {
      get { return (bool)ReadProperty(() => Advertise100Hdx); }
      set { WriteProperty(() => Advertise100Hdx, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Advertise 10M FDX", "out", null, false)]
    [ValueTypeConverter(typeof(PpxBooleanConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public bool Advertise10Fdx
    {
      get { return (bool)ReadProperty(() => Advertise10Fdx); }
      set { WriteProperty(() => Advertise10Fdx, value); }
    }

    public bool Advertise10Hdx
    {
      get { return (bool)ReadProperty(() => Advertise10Hdx); }
      set { WriteProperty(() => Advertise10Hdx, value); }
    }


    [Browsable(true)]
    [ValueDisplayName("Forced speed", "out", null, false)]
    [ValueTypeConverter(typeof(PortSpeed1000TConverter))]
    [ValueEvenOdd(ValueEvenOdd.eEvenOdd.Both)]
    public PortSpeed1000T ForcedSpeed
    {
      get { return (PortSpeed1000T)ReadProperty(() => ForcedSpeed); }
      set { WriteProperty(() => ForcedSpeed, value); }
    }
  }

}

namespace Rensatix.Devices
{

  [NoUsbConfig()]
  public class SelrovoTableBaseConfig : IndexConfig
  {
    /// <summary>
    /// SelrovoName is kept in this plain field rather than through ReadProperty and WriteProperty;
    /// CfgCreatorSelrovoAction fills it during binding.
    /// </summary>
    string miosname;

    [ValueDoNotDisplay()]
    public string SelrovoName
    {
      get { return miosname; }
      set { miosname = value; }
    }
  }
}

namespace Rensatix.Devices
{

  public class AudioChV04Config : AudioBaseConfig
  {
    [Browsable(true)]
    [ValueDisplayName("Audio streaming - Status", "audio", null, false)]
    [ValueTypeConverter(typeof(AudioModeV04Converter))]
    public AudioModeV04 Mode
    {
      get { return (AudioModeV04)ReadProperty(() => Mode); }
      set { WriteProperty(() => Mode, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Codec - Enable/Disable", "audio", null, false)]
    [ValueTypeConverter(typeof(AudioCodecV04Converter))]
    public AudioCodecV04 Codec
    {
      get { return (AudioCodecV04)ReadProperty(() => Codec); }
      set { WriteProperty(() => Codec, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Format", "audio", null, false)]
    [ValueTypeConverter(typeof(AudioFormatV04Converter))]
    public AudioFormatV04 Format
    {
      get { return (AudioFormatV04)ReadProperty(() => Format); }
      set { WriteProperty(() => Format, value); }
    }

    /// <summary>
    /// The 0 to 100 range is declared by attributes only; the setter passes any int to
    /// WriteProperty unchanged, and the same holds for Level.
    /// </summary>
    [Browsable(true)]
    [ValueDisplayName("Volume (0 - 100)", "audio", null, false)]
    [ValueMinValue(0)]
    [ValueMaxValue(100)]
    public int Volume
    {
      get { return (int)ReadProperty(() => Volume); }
      set { WriteProperty(() => Volume, value); }
    }

    [Browsable(true)]
    [ValueDisplayName("Level out (0 - 100)", "audio", null, false)]
    [ValueMinValue(0)]
    [ValueMaxValue(100)]
    public int Level
    {
      get { return (int)ReadProperty(() => Level); }
      set { WriteProperty(() => Level, value); }
    }
  }

}

namespace Rensatix.Devices
{
  public class CfgCreatorSmtpV12 : CfgCreator
  {
    /// <summary>
    /// The number of address entries that GetConfigs creates; zero or a negative count yields none.
    /// </summary>
    private int addresses;

    public CfgCreatorSmtpV12(int addr)
    {
      addresses = addr;
    }
    /// <summary>
    /// get configs
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> l = base.GetConfigs();
      l.Add(new SmtpConfigV12());
      l.Add(new SmtpLoggerConfigV12());
      // With addr 3, the entries are named "Addr 1 (Logger)", "Addr 2" and "Addr 3"; only the
      // first gets the logger suffix.
      for (int i = 0; i < addresses; i++)
      {
        string name = string.Format("Addr {0}", i + 1);
        if (i == 0)
        {
          name += " (Logger)";
        }
        l.Add(new SmtpAddressesConfigV12(i, name));
      }

      return l;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(SmtpConfigV12)))
      {
        SmtpConfigV12 cc = (SmtpConfigV12)c;

        // Server, account and sender settings are bound to SmtpSwitch codes cast to int.
        SetCfgRW(() => cc.SrvHostName, new PgmSmtpSwitch((int)SmtpSwitch.SrvHostName));
        SetCfgRW(() => cc.UserName, new PgmSmtpSwitch((int)SmtpSwitch.UserName));
        SetCfgRW(() => cc.Password, new PgmSmtpSwitch((int)SmtpSwitch.Password));
        SetCfgRW(() => cc.MailFrom, new PgmSmtpSwitch((int)SmtpSwitch.MailFrom));

        return;
      }
      if (c.GetType().Equals(typeof(SmtpLoggerConfigV12)))
      {
        SmtpLoggerConfigV12 cc = (SmtpLoggerConfigV12)c;

        SetCfgRW(() => cc.Enabled, new PgmSmtpSwitch((int)SmtpSwitch.Enabled));
        SetCfgRW(() => cc.MailSubject, new PgmSmtpSwitch((int)SmtpSwitch.MailSubject));

        return;
      }
      if (c.GetType().Equals(typeof(SmtpAddressesConfigV12)))
      {
        SmtpAddressesConfigV12 cc = (SmtpAddressesConfigV12)c;

        // Address entries use switch items from 32 upward, offset by their Index: Index 0 maps to
        // item 32 and Index 2 to item 34.
        SetCfgRW(() => cc.MailTo, new PgmSmtpSwitch(32 + cc.Index));

        return;
      }
      base.SetConfigRW(c);
    }
  }
}
namespace Rensatix.Devices
{
  public class CfgCreatorRAIpV01 : CfgCreator
  {
    public int MyIdx;
    public string MyName;

    public CfgCreatorRAIpV01(int idx, string n)
    {
      MyIdx = idx;
      MyName = n;
    }
    /// <summary>
    /// get configs
    /// </summary>
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> l = base.GetConfigs();
      l.Add(new RAIpV01Config());
      return l;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(RAIpV01Config)))
      {
        RAIpV01Config cc = (RAIpV01Config)c;
        // Index is set here during binding rather than in GetConfigs, and MyIdx also selects the
        // entry in both PgmRAIp items.
        cc.Index = MyIdx;

        SetCfgRW(() => cc.Enabled, new PgmRAIp(1, MyIdx));
        SetCfgRW(() => cc.Ip, new PgmRAIp(2, MyIdx));

        return;
      }
      base.SetConfigRW(c);
    }
  }
}
namespace Rensatix.Devices
{
  public class CfgCreatorSelrovoAction : CfgCreator
  {
    public int MyIdx;

    public string MyName;

    public CfgCreatorSelrovoAction(int idx, string n)
    {
      MyIdx = idx;
      MyName = n;
    }

    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> ll = base.GetConfigs();
      ll.Add(new SelrovoActionTableConfig());
      return ll;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(SelrovoActionTableConfig)))
      {
        SelrovoActionTableConfig cc = (SelrovoActionTableConfig)c;
        // Index and name are copied from the creator before the device id, register and bit are
        // bound to action items 2, 3 and 4 of entry MyIdx.
        cc.Index = MyIdx;
        cc.SelrovoName = MyName;

        SetCfgRW(() => cc.IdDev, new PgmSelrovoAction(2, MyIdx));
        SetCfgRW(() => cc.Reg, new PgmSelrovoAction(3, MyIdx));
        SetCfgRW(() => cc.Bit, new PgmSelrovoAction(4, MyIdx));
      }
      base.SetConfigRW(c);
    }
  }
}

namespace Rensatix.Devices
{
  public class CfgCreatorBusSwitchEV41 : CfgCreator
  {


    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> l = base.GetConfigs();
      l.Add(new BusSwitchEV41Config());
      return l;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(BusSwitchEV41Config)))
      {
        BusSwitchEV41Config cc = (BusSwitchEV41Config)c;

        // Mode and speed use PgmGlobal20 with their enum types, while DataBits uses PgmGlobal with
        // the BusSwitchEV41.Bits code and int as its value type.
        SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchEV22)));
        SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
        SetCfgRW(() => cc.DataBits, new PgmGlobal((int)BusSwitchEV41.Bits, typeof(int)));

        return;
      }
      base.SetConfigRW(c);
    }
  }
}
