/*
 * Declares device configuration classes whose properties are stored through ReadProperty and
 * WriteProperty, each call receiving a lambda that names the property, and ValueMinValue and
 * ValueMaxValue attributes declare numeric bounds. SlotList gives an indexed, counted view of the
 * slot entries inside a larger, mixed configuration list. The CfgCreator subclasses build
 * configuration objects and, in SetConfigRW, bind single properties to Pgm objects built from
 * register addresses, codes and bit positions. Each SetConfigRW matches the exact runtime type of
 * the config it receives and passes every other type to the base implementation, so configs it
 * does not handle are still bound there.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// Filters the mixed configuration list down to its SlotBaseConfig entries on every access,
    /// with nothing cached between calls.
    /// </summary>
    public class SlotList
    {
        /// <summary>
        /// Holds the list passed to the constructor, not a copy, so slots added to or removed from
        /// that list later show up in the indexer and in Count.
        /// </summary>
        List<BaseConfig> Configs;

        public SlotList(List<BaseConfig> cfg)
        {
            this.Configs = cfg;
        }

        /// <summary>
        /// Looks up a slot by its own Index property, not by list position: if the slots have Index
        /// values 1 and 2, this[0] matches nothing. Single throws InvalidOperationException when no
        /// slot or more than one slot has the requested Index, so a duplicate Index makes every
        /// lookup of that value fail.
        /// </summary>
        public SlotBaseConfig this[int idx]
        {
            get
            {
                return Configs.Where(c => c is SlotBaseConfig && (c as SlotBaseConfig).Index == idx).Single() as SlotBaseConfig;
            }
        }

        /// <summary>
        /// Counts SlotBaseConfig entries only; because the indexer goes by Index, a count of 3 does
        /// not mean that indexes 0 through 2 exist.
        /// </summary>
        public int Count
        {
            get
            {
                return Configs.Where(c => c is SlotBaseConfig).Count();
            }
        }
    }

    /// <summary>
    /// Adds no members to PinBaseConfig; only its type sets it apart.
    /// </summary>
    public class SegmentBaseConfig : PinBaseConfig
    {

    }

    /// <summary>
    /// Adds no members to PortRateBaseConfig; only its type sets it apart.
    /// </summary>
    public class PortRateOutBaseConfig : PortRateBaseConfig
    {

    }

    public class PortRateOut6097Config : PortRateOutBaseConfig
    {
        [ValueMinValue(0)]
        [ValueMaxValue(1000000)]
        public int Limit
        {
            // The getter unboxes with (int), so the stored value must be a boxed int or the cast
            // throws InvalidCastException. The same applies to every typed getter in this file.
            get { return (int)ReadProperty(() => Limit); }
            set { WriteProperty(() => Limit, value); }
        }
    }

    public class IpWatchBaseConfig : IndexConfig
    {
        /// <summary>
        /// Unlike the other properties in this file, PortName is kept in this plain field instead
        /// of going through ReadProperty and WriteProperty.
        /// </summary>
        private string _portName;

        [ValueDoNotDisplay()]
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }
    }

    public class IpWatchSwitchConfig : IpWatchBaseConfig
    {
        public IpAddr Ip
        {
            get { return (IpAddr)ReadProperty(() => Ip); }
            set { WriteProperty(() => Ip, value); }
        }

        /// <summary>
        /// Declared range is 0 to 255, which matches one byte.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(255)]
        public int Retry
        {
            get { return (int)ReadProperty(() => Retry); }
            set { WriteProperty(() => Retry, value); }
        }
    }

    public class IpWatchSwitchPoeConfig : IpWatchSwitchConfig
    {
        public bool RestartPoe
        {
            get { return (bool)ReadProperty(() => RestartPoe); }
            set { WriteProperty(() => RestartPoe, value); }
        }
    }

    /// <summary>
    /// Adds a bus TCP port to the V9 configuration. The declared ceiling is 65000, not 65535.
    /// </summary>
    public class EthernetLan485V21Config : EthernetLan485V9Config
    {
        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        public int TcpPortBus
        {
            get { return (int)ReadProperty(() => TcpPortBus); }
            set { WriteProperty(() => TcpPortBus, value); }
        }

        #region Dont Deal
        #endregion
    }

    /// <summary>
    /// Derives directly from EthernetBaseConfig, so TcpPortBus is declared here and not inherited
    /// from the Lan485 classes. It also adds a client port with the same bounds and a client IP
    /// address.
    /// </summary>
    public class EthernetMiniLan232V26Config : EthernetBaseConfig
    {
        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        public int TcpPortBus
        {
            get { return (int)ReadProperty(() => TcpPortBus); }
            set { WriteProperty(() => TcpPortBus, value); }
        }

        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        public int TcpClientPort
        {
            get { return (int)ReadProperty(() => TcpClientPort); }
            set { WriteProperty(() => TcpClientPort, value); }
        }

        public IpAddr TcpClientIp
        {
            get { return (IpAddr)ReadProperty(() => TcpClientIp); }
            set { WriteProperty(() => TcpClientIp, value); }
        }
    }

    public class EipiIoExpanderConfig : EipiBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        /// <summary>
        /// Address is bounded 1 to 15, the input and output totals 1 to 8, and both times 1 to
        /// 9000. Zero falls outside every one of these ranges.
        /// </summary>
        [ValueMinValue(1)]
        [ValueMaxValue(15)]
        public int Address
        {
            get { return (int)ReadProperty(() => Address); }
            set { WriteProperty(() => Address, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(8)]
        public int TotalInputs
        {
            get { return (int)ReadProperty(() => TotalInputs); }
            set { WriteProperty(() => TotalInputs, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(8)]
        public int TotalOutputs
        {
            get { return (int)ReadProperty(() => TotalOutputs); }
            set { WriteProperty(() => TotalOutputs, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(9000)]
        public int TimeSave
        {
            get { return (int)ReadProperty(() => TimeSave); }
            set { WriteProperty(() => TimeSave, value); }
        }

        [ValueMinValue(1)]
        [ValueMaxValue(9000)]
        public int TimeRead
        {
            get { return (int)ReadProperty(() => TimeRead); }
            set { WriteProperty(() => TimeRead, value); }
        }

        public bool OutputNegation
        {
            get { return (bool)ReadProperty(() => OutputNegation); }
            set { WriteProperty(() => OutputNegation, value); }
        }

        public bool InputNegation
        {
            get { return (bool)ReadProperty(() => InputNegation); }
            set { WriteProperty(() => InputNegation, value); }
        }
    }

    public class BusSwitchRseV21Config : BusBaseConfig
    {
        public BusModeSwitchRseV21 Mode
        {
            get { return (BusModeSwitchRseV21)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        public BusDevExpcMap DevExpcMap
        {
            get { return (BusDevExpcMap)ReadProperty(() => DevExpcMap); }
            set { WriteProperty(() => DevExpcMap, value); }
        }

        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// DataBits is declared as 5 to 9. Mode, DevExpcMap and Speed are typed enums, so their
        /// getters unbox to those enum types.
        /// </summary>
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }

    #region Config Creator - MessageBase
    #endregion

    #region Config Creator - Ports
    /// <summary>
    /// Port creator that produces the 6097 variants of the ATU, VLAN and statistics objects and
    /// binds their properties for one port. The constructor passes idx and remap to the base class.
    /// </summary>
    public class CfgCreatorPort8995 : CfgCreatorPort
    {
        public CfgCreatorPort8995(int idx, int[] remap) : base(idx, remap) { }

        protected override PortAtuBaseConfig NewAtu()
        {
            return new PortAtu6097Config();
        }
        protected override PortVlanBaseConfig NewVlan()
        {
            return new PortVlan6097Config();
        }

        protected override PortStatsBaseStatus NewStats()
        {
            return new PortStats6097Status();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type test uses GetType().Equals rather than is, so a subclass of any of these
            // three types is not bound here and goes to base.SetConfigRW. Register bindings add
            // the offset from GetPortOffset(PortIndex) to 0x10: an offset of 2 gives an address
            // argument of 0x12.
            if (c.GetType().Equals(typeof(PortAtu6097Config)))
            {
                PortAtu6097Config cc = (PortAtu6097Config)c;
                // PortAssociation, and Membership below, also take PortRemap, because they bind
                // one bool per port. The other bindings take only an address and bit arguments.
                SetCfgRW(() => cc.PortAssociation,
                    new PgmRegSwitchBools(PortRemap, 0x10 + GetPortOffset(PortIndex), 0xB, 0xB, 0));
                SetCfgRW(() => cc.LearnDisable,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x6, 0xB));
                SetCfgRW(() => cc.MapUsingDa,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x8, 0x7));
                SetCfgRW(() => cc.EgressMode,
                    new PgmRegSwitchAtu6097Mode(GetPortOffset(PortIndex)));
            }
            else if (c.GetType().Equals(typeof(PortVlan6097Config)))
            {
                PortVlan6097Config cc = (PortVlan6097Config)c;
                SetCfgRW(() => cc.Membership,
                    new PgmRegSwitchBools(PortRemap, 0x10 + GetPortOffset(PortIndex), 0x6, 0xB, 0));
                SetCfgRW(() => cc.Priority,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x7, 0xF, 0xD));
                SetCfgRW(() => cc.ForceVid,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x7, 0xC));
                SetCfgRW(() => cc.DefaultVid,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x7, 0xB, 0));
                SetCfgRW(() => cc.Mode,
                    new PgmRegSwitchVlan6097Mode(GetPortOffset(PortIndex)));
                SetCfgRW(() => cc.DiscardTag,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x8, 0x9));
                SetCfgRW(() => cc.DiscardUnTag,
                    new PgmRegSwitch(0x10 + GetPortOffset(PortIndex), 0x8, 0x8));
            }
            else if (c.GetType().Equals(typeof(PortStats6097Status)))
            {
                PortStats6097Status cc = (PortStats6097Status)c;
                // TotalIn ORs 0x80 into the port offset, while the other counters pass the offset
                // unchanged: with offset 3, TotalIn gets 0x83 and the rest get 3. The second
                // argument differs for each counter.
                SetCfgRW(() => cc.TotalIn, new PgmPortStats(GetPortOffset(PortIndex) | 0x80, 0x00));
                SetCfgRW(() => cc.TotalOut, new PgmPortStats(GetPortOffset(PortIndex), 0x0E));
                SetCfgRW(() => cc.UnicastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x04));
                SetCfgRW(() => cc.UnicastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x10));
                SetCfgRW(() => cc.BroadcastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x06));
                SetCfgRW(() => cc.BroadcastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x13));
                SetCfgRW(() => cc.MulticastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x07));
                SetCfgRW(() => cc.MulticastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x12));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
    #endregion

    #region Config Creator - Pins
    /// <summary>
    /// Pin creator that produces OutputPinRingIoConfig objects for one expander pin.
    /// </summary>
    public class CfgCreatorOutputRingIo : CfgCreatorPin
    {
        public CfgCreatorOutputRingIo(int idx, int exp, int pin) : base(idx, exp, pin) { }

        protected override PinBaseConfig NewPinConfig()
        {
            return new OutputPinRingIoConfig();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(OutputPinRingIoConfig)))
            {
                OutputPinRingIoConfig cc = (OutputPinRingIoConfig)c;
                // Description is bound through PgmPinDescription and the other four through
                // PgmOutputConfig. All five use Exp and Pin and differ only in the first and last
                // arguments.
                SetCfgRW(() => cc.Description, new PgmPinDescription(1, Exp, Pin));
                SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, Exp, Pin, 0));
                SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, Exp, Pin, 1));
                SetCfgRW(() => cc.Override, new PgmOutputConfig(0, Exp, Pin, 2));
                SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, Exp, Pin, 0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
    #endregion

    #region Config Creator - Devices
    public class CfgCreatorBusLan485V20 : CfgCreator
    {
        /// <summary>
        /// Appends one BusLan485V20Config after whatever the base returns, so it comes last and
        /// SetConfigRW below can bind it.
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> IO = base.GetConfigs();
            IO.Add(new BusLan485V20Config());
            return IO;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusLan485V20Config)))
            {
                BusLan485V20Config cc = (BusLan485V20Config)c;
                // All four bindings pass the same 74. The enum-typed properties go through
                // PgmGlobal20 with their enum type, while DataBits uses PgmGlobal with a leading 5
                // and typeof(int).
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeLan485V20), 74));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap), 74));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6), 74));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int), 74));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

    public class CfgCreatorTemperatureBoardBb22 : CfgCreator
    {
        /// <summary>
        /// Adds a TemperatureBoardStatus to the base configs; SetConfigRW below binds its Board
        /// property to a PgmTemperatureBb22, which takes no arguments.
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> IO = base.GetConfigs();
            IO.Add(new TemperatureBoardStatus());
            return IO;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(TemperatureBoardStatus)))
            {
                TemperatureBoardStatus cc = (TemperatureBoardStatus)c;
                SetCfgRW(() => cc.Board, new PgmTemperatureBb22());
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
    #endregion

    #region Config Downloads
    /// <summary>
    /// Overrides the inherited SNTP members so each one reads and writes through ReadProperty and
    /// WriteProperty. It adds a third NTP address that is not an override and declares bounds of
    /// -11 to 14 for the time zone offset and 0 to 1 for daylight saving. TimeReqInterval has no
    /// declared bounds.
    /// </summary>
    public class SntpConfigV49 : SntpConfig
    {
        public override bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public override IpAddr NtpAddress1
        {
            get { return (IpAddr)ReadProperty(() => NtpAddress1); }
            set { WriteProperty(() => NtpAddress1, value); }
        }

        public override IpAddr NtpAddress2
        {
            get { return (IpAddr)ReadProperty(() => NtpAddress2); }
            set { WriteProperty(() => NtpAddress2, value); }
        }

        public IpAddr NtpAddress3
        {
            get { return (IpAddr)ReadProperty(() => NtpAddress3); }
            set { WriteProperty(() => NtpAddress3, value); }
        }

        public override int TimeReqInterval
        {
            get { return (int)ReadProperty(() => TimeReqInterval); }
            set { WriteProperty(() => TimeReqInterval, value); }
        }

        [ValueMinValue(-11)]
        [ValueMaxValue(14)]
        public override int TimeZoneOffset
        {
            get { return (int)ReadProperty(() => TimeZoneOffset); }
            set { WriteProperty(() => TimeZoneOffset, value); }
        }

        [ValueMinValue(0)]
        [ValueMaxValue(1)]
        public override int DaylightSaving
        {
            get { return (int)ReadProperty(() => DaylightSaving); }
            set { WriteProperty(() => DaylightSaving, value); }
        }
    }
    #endregion

}
