/*
 * Builds the configuration model of a ring I/O unit and binds each setting to a device protocol
 * object. InitConfig adds the sections in a fixed order: Ethernet, inputs, outputs, remap entries,
 * segments, supply and bus. Every section repeats one pattern: a virtual Create* factory makes a
 * config, Add*Cfg stamps its index, pin name and device label and calls AddCfg, and Set*RW binds
 * its properties through SetCfgRW. After each per-index loop, a typed list is built from Configs.
 * Indices below the device count belong to the unit itself ("DEV"); the rest are grouped into
 * fixed-size blocks, one block per expansion module.
 */
using System;
using System.Linq;



namespace Rensatix.Devices
{
public class DeviceRingIo : DeviceIxnerenIp,
    IInputsList,
    IOutputsList,
    IRemapList,
    ISegmentsList,
    ISupplyConfig,
    IBusConfig
    {
        InputPinList _inputs;
        OutputPinList _outputs;
        RemapList _remap;
        SegmentList _segments;


        public DeviceRingIo()
        {
        }
        public DeviceRingIo(int v) : base(v)
        {
        }
        public DeviceRingIo(int v, string con) : base(v, con)
        {
        }
        public DeviceRingIo(int v, Connection con) : base(v, con)
        {
        }

        /// <summary>
        /// The base configs are added first; every section after that appends to Configs in the
        /// order listed here.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();
            AddEthernet();
            AddInputs();
            AddOutputs();
            AddRemap();
            AddSegments();
            AddSupply();
            AddBus();
        }

        #region Ethernet
        protected void AddEthernet()
        {
            EthernetRingIoV3Config c = CreateEthernet();
            AddCfg(c);
            SetEthernetRW(c);
        }
        protected virtual EthernetRingIoV3Config CreateEthernet()
        {
            return new EthernetRingIoV3Config();
        }
        protected virtual void SetEthernetRW(EthernetRingIoV3Config c)
        {
            // Each of the nine TxAddr fields is bound to a PgmTxAddr whose first argument is the
            // field number minus one.
            SetCfgRW(() => c.SegmentId, new PgmGlobal(4, typeof(int), 74));
            SetCfgRW(() => c.RxAddr, new PgmRxAddr(70));
            SetCfgRW(() => c.TxAddr1, new PgmTxAddr(0, 72));
            SetCfgRW(() => c.TxAddr2, new PgmTxAddr(1, 72));
            SetCfgRW(() => c.TxAddr3, new PgmTxAddr(2, 72));
            SetCfgRW(() => c.TxAddr4, new PgmTxAddr(3, 72));
            SetCfgRW(() => c.TxAddr5, new PgmTxAddr(4, 72));
            SetCfgRW(() => c.TxAddr6, new PgmTxAddr(5, 72));
            SetCfgRW(() => c.TxAddr7, new PgmTxAddr(6, 72));
            SetCfgRW(() => c.TxAddr8, new PgmTxAddr(7, 72));
            SetCfgRW(() => c.TxAddr9, new PgmTxAddr(8, 72));
        }
        /// <summary>
        /// Single throws unless Configs holds exactly one EthernetRingIoV3Config, which AddEthernet
        /// supplies.
        /// </summary>
        public EthernetRingIoV3Config Ethernet { get { return Configs.Where(c => c is EthernetRingIoV3Config).Single() as EthernetRingIoV3Config; } }
        #endregion


        #region Inputs
        /// <summary>
        /// Eight flags labelled "1".."8", used as the template for a remap entry's InputSegments.
        /// </summary>
        protected virtual MultiBools GetInputSegmentsMultiBools()
        {
            MultiBools b = new MultiBools(new bool[8]);
            for (int i = 0; i < b.Count; i++) b[i].Name = String.Format("{0}", i + 1);
            return b;
        }
        /// <summary>
        /// Sixteen flags, where index 0 is labelled "D" and indices 1..15 keep their own number as
        /// the label.
        /// </summary>
        protected virtual MultiBools GetOutputDevicesMultiBools()
        {
            MultiBools b = new MultiBools(new bool[16]);
            for (int i = 0; i < b.Count; i++) b[i].Name = String.Format("{0}", i);
            b[0].Name = "D";
            return b;
        }
        /// <summary>
        /// Six flags labelled "1".."6", the same as the number of outputs on each expansion module.
        /// </summary>
        protected virtual MultiBools GetOutputPinsMultiBools()
        {
            MultiBools b = new MultiBools(new bool[6]);
            for (int i = 0; i < b.Count; i++) b[i].Name = String.Format("{0}", i + 1);
            return b;
        }
        protected void AddInputCfg(InputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetInputName(idx);
            c.PinDevice = GetInputDevice(idx);
            AddCfg(c);
        }
        /// <summary>
        /// Each module has seven inputs, IN1..IN6 followed by TAMPER; for example, idx 8 gives tmp
        /// 6, which is TAMPER on EXP1, and idx 9 gives tmp 0, which is IN1 on EXP2.
        /// </summary>
        protected virtual string GetInputName(int idx)
        {
            if (idx < TotalInputsDev) return String.Format("IN{0}", idx + 1);
            int tmp = idx - TotalInputsDev;   
            tmp = tmp % 7;
            if (tmp == 6) return String.Format("TAMPER");
            else return String.Format("IN{0}", tmp + 1);
        }
        /// <summary>
        /// Uses the same block of seven as GetInputName, so idx 2..8 map to EXP1 and idx 9..15 map
        /// to EXP2.
        /// </summary>
        protected virtual string GetInputDevice(int idx)
        {
            if (idx < TotalInputsDev) return "DEV";
            int tmp = idx - TotalInputsDev;
            return String.Format("EXP{0}", tmp / 7 + 1);
        }
        /// <summary>
        /// These fields are protected, so a subclass can change the split between the unit and its
        /// modules; the output and remap counts are private and can only be changed by overriding
        /// the Total* properties.
        /// </summary>
        protected int TotalInputsDev = 2;
        protected int TotalInputsExp = 105;
        /// <summary>
        /// With the defaults this is 2 + 105 = 107 inputs, where 105 / 7 = 15 expansion modules.
        /// </summary>
        public virtual int TotalInputs { get { return TotalInputsDev + TotalInputsExp; } }
        /// <summary>
        /// Returns the zero-based pin within its unit or module; together with GetInputExp (0 for
        /// the unit, 1 and up for modules) it forms the protocol address, so idx 9 gives module 2,
        /// pin 0.
        /// </summary>
        protected int GetInputPin(int idx)
        {
            if (idx < TotalInputsDev) return idx;
            return (idx - TotalInputsDev) % 7;
        }
        protected int GetInputExp(int idx)
        {
            if (idx < TotalInputsDev) return 0;
            return (idx - TotalInputsDev) / 7 + 1;
        }

        protected void AddInputs()
        {
            // TotalInputs is virtual, so an override changes the number of configs created here;
            // the names and addresses still come from TotalInputsDev and blocks of 7.
            for (int i = 0; i < TotalInputs; i++)
            {
                InputPinBaseConfig c = CreateInput(i);
                AddInputCfg(c, i);
                SetInputRW(c, i);
            }
            // The list is built only after every input config has been added to Configs.
            _inputs = new InputPinList(Configs);
        }
        protected virtual InputPinBaseConfig CreateInput(int idx)
        {
            return new InputPinRingIoConfig();
        }
        protected virtual void SetInputRW(InputPinBaseConfig c, int idx)
        {
            // This cast throws InvalidCastException if CreateInput is overridden to return another
            // type and this method is not overridden as well.
            InputPinRingIoConfig cc = (InputPinRingIoConfig)c;
            // The first argument is 0 here and 1 in the output version; the pin is addressed by
            // module and pin, not by the flat index.
            SetCfgRW(() => cc.Description, new PgmPinDescription(0, GetInputExp(idx), GetInputPin(idx), 76));
            SetCfgRW(() => cc.Negation, new PgmInputConfig(0, GetInputExp(idx), GetInputPin(idx), 64));
            // Negation and PulseDurationMin differ only in the first PgmInputConfig argument, 0
            // versus 1.
            SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, GetInputExp(idx), GetInputPin(idx), 64));
        }

        public InputPinList Inputs
        {
            get { return _inputs; }
        }
        #endregion

        #region Outputs
        protected void AddOutputCfg(OutputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetOutputName(idx);
            c.PinDevice = GetOutputDevice(idx);
            AddCfg(c);
        }
        /// <summary>
        /// Module outputs come in blocks of six with no tamper entry, so idx 7 gives OUT6 on EXP1
        /// and idx 8 gives OUT1 on EXP2.
        /// </summary>
        protected virtual string GetOutputName(int idx)
        {
            if (idx < TotalOutputsDev) return String.Format("OUT{0}", idx + 1);
            int tmp = idx - TotalOutputsDev;
            return String.Format("OUT{0}", tmp % 6 + 1);
        }
        protected virtual string GetOutputDevice(int idx)
        {
            if (idx < TotalOutputsDev) return "DEV";
            int tmp = idx - TotalOutputsDev;
            return String.Format("EXP{0}", tmp / 6 + 1);
        }
        /// <summary>
        /// These fields are private, so the DEV/EXP split and the pin math stay at 2 and blocks of
        /// 6 even when TotalOutputs is overridden.
        /// </summary>
        private int TotalOutputsDev = 2;
        private int TotalOutputsExp = 90;
        /// <summary>
        /// With the defaults this is 2 + 90 = 92 outputs, where 90 / 6 = 15 modules.
        /// </summary>
        public virtual int TotalOutputs { get { return TotalOutputsDev + TotalOutputsExp; } }
        protected int GetOutputPin(int idx)
        {
            if (idx < TotalOutputsDev) return idx;
            return (idx - TotalOutputsDev) % 6;
        }
        protected int GetOutputExp(int idx)
        {
            if (idx < TotalOutputsDev) return 0;
            return (idx - TotalOutputsDev) / 6 + 1;
        }

        protected void AddOutputs()
        {
            for (int i = 0; i < TotalOutputs; i++)
            {
                OutputPinBaseConfig c = CreateOutput(i);
                AddOutputCfg(c, i);
                SetOutputRW(c, i);
            }
            _outputs = new OutputPinList(Configs);
        }
        protected virtual OutputPinBaseConfig CreateOutput(int idx)
        {
            return new OutputPinRingIoConfig();
        }
        protected virtual void SetOutputRW(OutputPinBaseConfig c, int idx)
        {
            // CreateOutput must return an OutputPinRingIoConfig, or this cast throws.
            OutputPinRingIoConfig cc = (OutputPinRingIoConfig)c;
            SetCfgRW(() => cc.Description, new PgmPinDescription(1, GetOutputExp(idx), GetOutputPin(idx), 76));
            // Negation, ValueOverride and Override share the first argument 0 and are told apart
            // by the fourth argument, 0, 1 or 2; PulseDuration uses first argument 1.
            SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
            SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 1, 66));
            SetCfgRW(() => cc.Override, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 2, 66));
            SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
        }

        public OutputPinList Outputs
        {
            get { return _outputs; }
        }

        #endregion

        #region Remap
        /// <summary>
        /// The templates from the three Get*MultiBools helpers are attached before AddCfg, so the
        /// entry joins Configs with its flag labels already set.
        /// </summary>
        protected void AddRemapCfg(RemapRingIoConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetRemapName(idx);
            c.PinDevice = GetRemapDevice(idx);
            c.SetTemplate(() => c.InputSegments, GetInputSegmentsMultiBools());
            c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());
            c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());
            AddCfg(c);
        }
        /// <summary>
        /// Remap entries use blocks of eight, IN1..IN6, TAMPER and ACTIVE, so idx 9 gives tmp 7,
        /// which is ACTIVE on EXP1, and idx 10 gives IN1 on EXP2; the unit's entries idx 0 and 1
        /// give IN1 and IN2.
        /// </summary>
        protected virtual string GetRemapName(int idx)
        {
            if (idx < TotalRemapDev)
            {
                switch (idx)
                {
                    case 0: return String.Format("IN1");
                    case 1: return String.Format("IN2");
                    default: return String.Format("IN{0}", idx + 1);
                }
            }
            int tmp = idx - TotalRemapDev;    
            tmp = tmp % 8;
            switch (tmp)
            {
                case 6: return String.Format("TAMPER");
                case 7: return String.Format("ACTIVE");
                default: return String.Format("IN{0}", tmp + 1);
            }
        }
        protected virtual string GetRemapDevice(int idx)
        {
            if (idx < TotalRemapDev) return "DEV";
            int tmp = idx - TotalRemapDev;
            return String.Format("EXP{0}", tmp / 8 + 1);
        }
        private int TotalRemapDev = 2;
        private int TotalRemapExp = 120;
        /// <summary>
        /// With the defaults this is 2 + 120 = 122 entries, where 120 / 8 = 15 modules.
        /// </summary>
        public virtual int TotalRemap { get { return TotalRemapDev + TotalRemapExp; } }
        protected int GetRemapPin(int idx)
        {
            if (idx < TotalRemapDev) return idx;
            return (idx - TotalRemapDev) % 8;
        }
        protected int GetRemapExp(int idx)
        {
            if (idx < TotalRemapDev) return 0;
            return (idx - TotalRemapDev) / 8 + 1;
        }

        protected void AddRemap(
            
        )
        {
            for (int i = 0; i < TotalRemap; i++)
            {
                RemapRingIoConfig c = CreateRemap(i);
                AddRemapCfg(c, i);
                SetRemapRW(c, i);
            }
            _remap = new RemapList(Configs);
        }
        protected virtual RemapRingIoConfig CreateRemap(int idx)
        {
            return new RemapRingIoConfig();
        }
        protected virtual void SetRemapRW(RemapRingIoConfig c, int idx)
        {
            // The five remap properties share the module and pin address and are told apart by the
            // third PgmRemap argument, 0 through 4.
            SetCfgRW(() => c.OutputDevices, new PgmRemap( GetRemapExp(idx), GetRemapPin(idx), 0, 68));
            SetCfgRW(() => c.OutputPins, new PgmRemap( GetRemapExp(idx), GetRemapPin(idx), 1, 68));
            SetCfgRW(() => c.Negation, new PgmRemap( GetRemapExp(idx), GetRemapPin(idx), 2, 68));
            SetCfgRW(() => c.Mode, new PgmRemap( GetRemapExp(idx), GetRemapPin(idx), 3, 68));
            SetCfgRW(() => c.InputSegments, new PgmRemap( GetRemapExp(idx), GetRemapPin(idx), 4, 68));
        }
        public RemapList Remap
        {
            get { return _remap; }
        }
        #endregion

        #region Segments
        protected void AddSegmentCfg(SegmentRingIoConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetSegmentName(idx);
            c.PinDevice = GetSegmentDevice(idx);
            c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());
            c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());
            AddCfg(c);
        }
        /// <summary>
        /// Segments carry an empty pin name and are identified by their device label alone.
        /// </summary>
        protected virtual string GetSegmentName(int idx)
        {
            return "";
        }
        protected virtual string GetSegmentDevice(int idx)
        {
            // The label is zero-based, so the labels run DEV0..DEV7, unlike the one-based EXP
            // labels.
            return String.Format("DEV{0}", idx);
        }
        /// <summary>
        /// Eight segments, the same count as the InputSegments flags in GetInputSegmentsMultiBools.
        /// </summary>
        public virtual int TotalSegments { get { return 8; } }

        protected void AddSegments()
        {
            for (int i = 0; i < TotalSegments; i++)
            {
                SegmentRingIoConfig c = CreateSegment(i);
                AddSegmentCfg(c, i);
                SetSegmentRW(c, i);
            }
            _segments = new SegmentList(Configs);
        }
        protected virtual SegmentRingIoConfig CreateSegment(int idx)
        {
            return new SegmentRingIoConfig();
        }
        protected virtual void SetSegmentRW(SegmentRingIoConfig c, int idx)
        {
            // Segments are addressed by their flat index only; the second PgmSegment argument, 0
            // through 4, selects the property.
            SetCfgRW(() => c.OutputDevices, new PgmSegment( idx, 0, 78));
            SetCfgRW(() => c.OutputPins, new PgmSegment( idx, 1, 78));
            SetCfgRW(() => c.Negation, new PgmSegment( idx, 2, 78));
            SetCfgRW(() => c.Mode, new PgmSegment( idx, 3, 78));
            SetCfgRW(() => c.Segment, new PgmSegment( idx, 4, 78));
        }
        public SegmentList Segments
        {
            get { return _segments; }
        }
        #endregion

        #region Supply
        protected void AddSupply()
        {
            SupplyPriSecStatus c = CreateSupply();
            AddCfg(c);
            SetSupplyRW(c);
        }
        protected virtual SupplyPriSecStatus CreateSupply()
        {
            return new SupplyPriSecStatus();
        }
        protected virtual void SetSupplyRW(SupplyPriSecStatus c)
        {
            // Caching is disabled on this config before its values are bound.
            c.SetReadCache(false);

            // The primary values sit at PgmSupply indices 0..2 and the secondary values at 16..18.
            SetCfgRW(() => c.PrimaryAvg, new PgmSupply(0));
            SetCfgRW(() => c.PrimaryMin, new PgmSupply(1));
            SetCfgRW(() => c.PrimaryMax, new PgmSupply(2));
            SetCfgRW(() => c.SecondaryAvg, new PgmSupply(16));
            SetCfgRW(() => c.SecondaryMin, new PgmSupply(17));
            SetCfgRW(() => c.SecondaryMax, new PgmSupply(18));
        }
        /// <summary>
        /// Single throws unless exactly one SupplyPriSecStatus is present in Configs.
        /// </summary>
        public SupplyPriSecStatus Supply { get { return Configs.Where(c => c is SupplyPriSecStatus).Single() as SupplyPriSecStatus; } }  
        #endregion

        #region Bus
        protected void AddBus()
        {
            BusRingIoConfig c = CreateBus();
            AddCfg(c);
            SetBusRW(c);
        }
        protected virtual BusRingIoConfig CreateBus()
        {
            return new BusRingIoConfig();
        }
        protected virtual void SetBusRW(BusRingIoConfig c)
        {
            // Each bus setting uses PgmGlobalIo with indices 1..3 and is passed the type that
            // setting's value has.
            SetCfgRW(() => c.Mode, new PgmGlobalIo(1, typeof(BusFuncRingIo), 74));
            SetCfgRW(() => c.Port, new PgmGlobalIo(2, typeof(BusModeRingIo), 74));
            SetCfgRW(() => c.Speed, new PgmGlobalIo(3, typeof(BusSpeed57k6), 74));
        }
        public BusLan485V9Config Bus { get { return Configs.Where(c => c is BusLan485V9Config).Single() as BusLan485V9Config; } }
        #endregion
    }
}
