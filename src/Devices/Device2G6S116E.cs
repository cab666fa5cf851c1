/*
 * Builds the configuration model of a device whose ports sit in four slots (board, expansion, an
 * empty slot and a three-port slot) by feeding configuration creators into the inherited Configs
 * collection. After each group of creators runs, Configs is wrapped in a typed list for rings,
 * ports, IP watch, inputs, outputs, remap rows or segments. InitConfig sets the order: AddSlots
 * runs first because it builds and caches the port name array that the later IP watch, trap and
 * static MAC creators read. Many creators are added only from certain Version values upward. Index
 * helpers split flat input, output and remap indexes into device entries plus repeating expansion
 * blocks of 7, 6 and 8 entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Rensatix;
using Rensatix.RemapTest;

namespace Rensatix.Devices
{
    public class Device2G6S116E : DeviceIxnerenIp, IRingList, IInputsList, IOutputsList, ISegmentsList, IPortsList, IIpWatchList
    {
        /// <summary>
        /// Each list is assigned right after its creators have been added to Configs; its public
        /// property returns null until then.
        /// </summary>
        PortsList _ports;
        RingList _rings;
        InputPinList _inputs;
        OutputPinList _outputs;
        RemapList _remap;
        SegmentList _segments;
        IpWatchList _ipWatch;

        public Device2G6S116E()
            : base()
        {
        }

        public Device2G6S116E(int v)
            : base(v)
        {
        }

        public Device2G6S116E(int v, string con)
            : base(v, con)
        {
        }

        public Device2G6S116E(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            AddSlots();

            // remove the base temperature board
            Configs.Remove(Configs.OfType<TemperatureBaseStatus>().Single());

            // Replaces the base temperature board removed just above; Single in that removal
            // throws if base.InitConfig left zero or several TemperatureBaseStatus entries.
            CfgCreatorTemperatureBoard16 fTB = new CfgCreatorTemperatureBoard16();
            AddFromCreator(fTB);

            CfgCreatorSupplyPriSec16 fSupply = new CfgCreatorSupplyPriSec16();
            AddFromCreator(fSupply);

            // The IGMP, DNS, SNMP, SNTP and SMTP creators, and AddExtension below, are added only
            // when Version is 28 or higher.
            if (Version >= 28)
            {
                CfgCreatorIgmp fIgmp = new CfgCreatorIgmp();
                AddFromCreator(fIgmp);
            }

            if (Version >= 28)
            {
                CfgCreatorDnsIxneren fDns = new CfgCreatorDnsIxneren();
                AddFromCreator(fDns);
            }

            if (Version >= 28)
            {
                CfgCreatorSnmp fsnmp = new CfgCreatorSnmp();
                AddFromCreator(fsnmp);
            }

            if (Version >= 28)
            {
                CfgCreatorSntpV28 fsntpV28 = new CfgCreatorSntpV28();
                AddFromCreator(fsntpV28);
            }

            if (Version >= 28)
            {
                CfgCreatorSmtpV28 fsmtpV28 = new CfgCreatorSmtpV28();
                AddFromCreator(fsmtpV28);
            }

            // Sixteen IP watch entries take names from the cached port array and skip indexes 8
            // and 9 (G1, G2): i = 7 reads index 7 (P8), i = 8 reads index 10 (P9), and i = 15
            // reads index 17 (P16). pp_PortNames is read directly, so this step relies on AddSlots
            // having built it.
            for (int i = 0; i < 16; i++)
            {
                string portName = "";
                 portName = pp_PortNames[(i < 8) ? i : i + 2 ];
                
                CfgCreatorIpWatchSwitch16 fIpW = new CfgCreatorIpWatchSwitch16(i, true, portName);
                AddFromCreator(fIpW);
            }
            // Built only after all sixteen IP watch entries are in Configs.
            _ipWatch = new IpWatchList(Configs);

            if (Version >= 28)
            {
                AddExtension();
            }


            // From Version 36 on, 32 static MAC entries are added, each given the full port name
            // and slot count tables.
            if (Version >= 36)
            {
                for (int i = 0; i < 32; i++)
                {
                    CfgCreatorStaticMac16 fStatMac = new CfgCreatorStaticMac16(i, GetPortNames(),GetSlotPortCount(),           Version);
                    AddFromCreator(fStatMac);
                }
            }
        }

        //
        // for 2G6S116E, 2G2710(x)
        //
        protected virtual void AddExtension()
        {
            // Mn_TrapsDest
            for (int i = 0; i < 5; i++)
            {
                CfgCreatorTrapDst16 fTrapDst = new CfgCreatorTrapDst16(i, string.Format("Line {0}", i + 1));
                AddFromCreator(fTrapDst);
            }

            // Dig input config
            for (int i = 0; i < TotalInputsDev; i++)
            {
                // TotalInputsDev counts only the device's own inputs (2 here), so expansion inputs
                // get no digital input or trap entry from these loops.
                CfgCreatorDigin fDin = new CfgCreatorDigin(i, GetInputName(i));
                AddFromCreator(fDin);
            }

            // EGDO
            if (Version >= 37)
            {
                // From Version 37, one EZS entry per device input, labelled ALARM1, ALARM2 and so
                // on instead of with GetInputName.
                for (int i = 0; i < TotalInputsDev; i++)
                {
                    CfgCreatorEzs fEzsIn = new CfgCreatorEzs(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(fEzsIn);
                }
            }

            // Dig output config
            for (int i = 0; i < TotalOutputsDev; i++)
            {
                // One entry per device output; TotalOutputsDev is 1 here, which gives a single
                // OUT1.
                CfgCreatorDigout fDout = new CfgCreatorDigout(i, GetOutputName(i));
                AddFromCreator(fDout);
            }

            // trap for digin
            for (int i = 0; i < TotalInputsDev; i++)
            {
                CfgCreatorTrapDigin16 fDin = new CfgCreatorTrapDigin16(i, GetInputName(i));
                AddFromCreator(fDin);
            }

            // trap for ezs
            if (Version >= 37)
            {
                for (int i = 0; i < TotalInputsDev; i++)
                {
                    CfgCreatorTrapEzsinAll16 fDin = new CfgCreatorTrapEzsinAll16(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(fDin);
                }
            }

            // pidx advances in step with i, so each port trap index equals its position in
            // pp_PortNames: 23 entries from P1 to G7.
            int pidx = 0;

            // traps for port
            for (int i = 0; i < pp_PortNames.Count(); i++)
            {
                CfgCreatorTrapPort16 fTrapP = new CfgCreatorTrapPort16(pidx, string.Format("{0}", pp_PortNames[i]));
                AddFromCreator(fTrapP);

                pidx++;
            }

            // trap for Ring
            for (int i = 0; i < 3; i++)
            {
                // Three ring traps, the same count as the rings created in AddSlots.
                CfgCreatorTrapRing16 fTrapR = new CfgCreatorTrapRing16(i, string.Format("RING {0}", i + 1));
                AddFromCreator(fTrapR);
            }

            // trap for Board
            CfgCreatorTrapBoard16 fBoardRR = new CfgCreatorTrapBoard16();
            AddFromCreator(fBoardRR);


            // 64 remap rows, labelled Row 1 to Row 64.
            for (int i = 0; i < 64; i++)
            {
                CfgCreatorRemap2 fremap = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
                AddFromCreator(fremap);
            }


            if (Version >= 38)
            {
                CfgCreatorSyslogV01 fsyslog = new CfgCreatorSyslogV01();
                AddFromCreator(fsyslog);
            }
        }

        /// <summary>
        /// Entries are appended in a fixed order. The EZS entry appears only from Version 37 and
        /// the ring entry only from Version 35, so earlier versions get a shorter list.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            ri.Add(new Rem_Input_Config(new Rem_InputNormal(), 2));

            if (Version >= 37)
                ri.Add(new Rem_Input_Config(new Rem_InputEzs(), 2));

            ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));

            if (Version >= 35)
                ri.Add(new Rem_Input_Config(new Rem_InputRing(), 3));

            ri.Add(new Rem_Input_Config(new Rem_InputWdg(), 16));
            ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
        }

        /// <summary>
        /// The output list has no entries that depend on Version.
        /// </summary>
        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 1));
            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
        }

        /// <summary>
        /// GetPortNames and GetSlotPortCount are first called from this method and cache their
        /// arrays, which the port creators, the PortsList and later InitConfig steps reuse.
        /// </summary>
        protected void AddSlots()
        {
            for (int i = 0; i < 3; i++)
            {
                CfgCreatorRing16 fR = new CfgCreatorRing16(i);
                AddFromCreator(fR);
            }

            // Created right after the three ring creators so that the list sees them in Configs.
            _rings = new RingList(Configs);

            CfgCreatorBusSwitchEV41 fSwitch = new CfgCreatorBusSwitchEV41();
            AddFromCreator(fSwitch);

            CfgCreatorEthernetSwitchBusIoV41 fEth = new CfgCreatorEthernetSwitchBusIoV41();
            AddFromCreator(fEth);

            // 64 VLAN entries, each given the full 23-name port table and the per-slot counts.
            for (int i = 0; i < 64; i++)
            {
                CfgCreatorVlan60976S fV = new CfgCreatorVlan60976S(i, GetPortNames(), GetSlotPortCount(), Version);
                AddFromCreator(fV);
            }

            ProductDetailIxneren detail = ProductDetailIxneren.NewProduct(
                ProductBbSlot.Slot2G228, ProductBbSlot.Slot2G228, ProductBbSlot.None, ProductBbSlotIo.Slot2G210);
            CfgCreatorDynamicMacBb fDynM = new CfgCreatorDynamicMacBb(detail, GetPortNames());
            AddFromCreator(fDynM);

            // Slot 0 takes indexes 0 to 7 from the 100TxPoe creator and indexes 8 and 9 from the
            // 1000TSfp creator, the 10 ports counted for slot 0 in GetSlotPortCount.
            for (int i = 0; i < 8; i++)
            {
                CfgCreatorPort6S100TxPoe f = new CfgCreatorPort6S100TxPoe(0, i, GetPortNames(), GetSlotPortCount(),
                                                                          Version);
                AddFromCreator(f);
            }

            for (int i = 0; i < 2; i++)
            {
                CfgCreatorPort6S1000TSfp f = new CfgCreatorPort6S1000TSfp(0, 8 + i, GetPortNames(),
                                                                           GetSlotPortCount(), Version);
                AddFromCreator(f);
            }

            // Slot 1 repeats the slot 0 layout with the same creators and indexes.
            for (int i = 0; i < 8; i++)
            {
                CfgCreatorPort6S100TxPoe f = new CfgCreatorPort6S100TxPoe(1, i, GetPortNames(), GetSlotPortCount(),
                                                                          Version);
                AddFromCreator(f);
            }

            for (int i = 0; i < 2; i++)
            {
                CfgCreatorPort6S1000TSfp f = new CfgCreatorPort6S1000TSfp(1, 8 + i, GetPortNames(),
                                                                           GetSlotPortCount(), Version);
                AddFromCreator(f);
            }

            // Slot 3 takes indexes 0 and 1 from the Sfp creator and index 2 from the 1000T
            // creator, the 3 ports counted for it; slot 2 gets no ports, matching its count of 0.
            for (int i = 0; i < 2; i++)
            {
                CfgCreatorPort6SSfp f = new CfgCreatorPort6SSfp(3, i, GetPortNames(), GetSlotPortCount(), Version);
                AddFromCreator(f);
            }

            for (int i = 0; i < 1; i++)
            {
                CfgCreatorPort6S1000T f = new CfgCreatorPort6S1000T(3, 2 + i, GetPortNames(),
                                                                     GetSlotPortCount(), Version);
                AddFromCreator(f);
            }

            // The port count is taken from the name table, 23 here.
            _ports = new PortsList(GetPortNames().Length, Configs, GetPortNames());
        }

        /// <summary>
        /// Cache for GetSlotPortCount; it is filled on the first call and never rebuilt.
        /// </summary>
        int[] pp_PortCount = null;

        /// <summary>
        /// Returns the same cached array on every call, so a caller that changes an element changes
        /// it for all later callers. The four counts add up to 23, the length of GetPortNames.
        /// </summary>
        protected int[] GetSlotPortCount()
        {
            if (pp_PortCount != null)
                return pp_PortCount;

            List<int> l = new List<int>();

            l.Add(10); // board
            l.Add(10); // exp
            l.Add(0); // empty
            l.Add(3); // CAD 

            pp_PortCount = l.ToArray();
            return pp_PortCount;
        }

        string[] pp_PortNames = null;
        /// <summary>
        /// Names are built in slot order: P1 to P8, G1, G2 for the board; P9 to P16, G3, G4 for the
        /// expansion; then G5, G6, G7. Index 10 is therefore P9 and index 22 is G7. The array is
        /// cached and shared like pp_PortCount.
        /// </summary>
        protected string[] GetPortNames()
        {
            if (pp_PortNames != null)
                return pp_PortNames;

            List<string> l = new List<string>();

            // board
            for (int i = 0; i < 8; i++)
            {
                l.Add(string.Format("P{0}", i + 1));
            }

            for (int i = 0; i < 2; i++)
            {
                l.Add(string.Format("G{0}", i + 1));
            }

            // exp
            for (int i = 0; i < 8; i++)
            {
                l.Add(string.Format("P{0}", i + 9));
            }

            for (int i = 0; i < 2; i++)
            {
                l.Add(string.Format("G{0}", i + 3));
            }

            for (int i = 0; i < 2; i++)
            {
                l.Add(string.Format("G{0}", i + 5));
            }

            for (int i = 0; i < 1; i++)
            {
                l.Add(string.Format("G{0}", i + 7));
            }

            pp_PortNames = l.ToArray();
            return pp_PortNames;
        }

        #region Ports Features

        public PortsList Ports
        {
            get
            {
                return _ports;
            }
        }

        #endregion

        #region Ring Feature
        public RingList Rings
        {
            get
            {
                return _rings;
            }
        }
        #endregion

        #region Inputs Features

        /// <summary>
        /// Eight input segment flags, all false and named 1 to 8; AddRemapCfg and AddRemap use them
        /// as the InputSegments template.
        /// </summary>
        protected virtual MultiBools GetInputSegmentsMultiBools()
        {
            MultiBools mc = new MultiBools(new bool[] { false, false, false, false, false, false, false, false });

            // set name
            for (int i = 0; i < mc.Count; i++)
            {
                mc[i].Name = string.Format("{0}", i + 1);
            }

            return mc;
        }

        /// <summary>
        /// Sixteen device flags named 0 to 15, after which flag 0 is renamed, so the names read D,
        /// 1, 2, up to 15.
        /// </summary>
        protected virtual MultiBools GetOutputDevicesMultiBools()
        {
            MultiBools mc = new MultiBools(new bool[] {   false, false, false, false, false, false, false, false,
                                                        false, false, false, false, false, false, false, false});

            // set name
            for (int i = 0; i < mc.Count; i++)
            {
                mc[i].Name = string.Format("{0}", i);
            }

            mc[0].Name = "D";


            return mc;
        }

        /// <summary>
        /// Six pin flags named 1 to 6, the same count as the outputs in each expansion block of
        /// GetOutputName.
        /// </summary>
        protected virtual MultiBools GetOutputPinsMultiBools()
        {
            MultiBools mc = new MultiBools(new bool[] {   false, false, false, false, false, false});

            // set name
            for (int i = 0; i < mc.Count; i++)
            {
                mc[i].Name = string.Format("{0}", i + 1);
            }

            return mc;
        }
       

        /// <summary>
        /// Index, name and device all come from the same idx before the config is added.
        /// </summary>
        protected void AddInputCfg(InputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetInputName(idx);
            c.PinDevice = GetInputDevice(idx);

            AddCfg(c);
        }

        /// <summary>
        /// Indexes below TotalInputsDev are the device inputs IN1 and IN2. Later ones fall into
        /// blocks of 7 per expansion, where the seventh is TAMPER: idx 2 gives IN1, idx 8 gives
        /// offset 6 and TAMPER, and idx 9 gives IN1 again.
        /// </summary>
        protected virtual string GetInputName(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return string.Format("IN{0}", idx + 1);
            }

            int _idx = idx - TotalInputsDev;
            _idx %= 7;
            if (_idx == 6)
            {
                return string.Format("TAMPER");
            }
            else
            {
                return string.Format("IN{0}", _idx + 1);
            }
        }

        /// <summary>
        /// Uses the same split as GetInputName: idx 8 gives (6 / 7) + 1 = EXP1, and idx 9 gives (7
        /// / 7) + 1 = EXP2.
        /// </summary>
        protected virtual string GetInputDevice(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return "DEV";
            }

            int _idx = idx - TotalInputsDev;
            return string.Format("EXP{0}", (_idx / 7) + 1);
        }

        /// <summary>
        /// 2 device inputs plus 105 expansion inputs, 107 in all; 105 is 15 blocks of 7.
        /// </summary>
        public virtual int TotalInputs
        {
            get
            {
                return TotalInputsDev + TotalInputsExp;
            }
        }

        protected virtual int TotalInputsDev
        {
            get
            {
                return 2;
            }
        }
        protected int TotalInputsExp = 105;


        /// <summary>
        /// Pin within its block, the same offset GetInputName formats; device inputs return their
        /// own index.
        /// </summary>
        protected int GetInputPin(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return idx;
            }

            return (idx - TotalInputsDev) % 7;
        }

        /// <summary>
        /// Expansion number, with 0 standing for the device itself; idx 9 gives 2.
        /// </summary>
        protected int GetInputExp(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return 0;
            }

            return ((idx - TotalInputsDev) / 7) + 1;
        }


        /// <summary>
        /// Inputs returns null until this method has run.
        /// </summary>
        protected void AddInputs()
        {

            for (int i = 0; i < TotalInputs; i++)
            {
                CfgCreatorInputRingIo f = new CfgCreatorInputRingIo(i, GetInputExp(i), GetInputPin(i));
                f.PinName = GetInputName(i);
                f.PinDevice = GetInputDevice(i);
                AddFromCreator(f);
            }

            _inputs = new InputPinList(Configs);
        }
        

        protected virtual InputPinBaseConfig CreateInput(int idx)
        {
            return new InputPinRingIoConfig();
        }

        /// <summary>
        /// The cast throws InvalidCastException if c is not an InputPinRingIoConfig. Each
        /// expression names a property of _c and is paired with a descriptor built from this
        /// input's expansion and pin. Negation and PulseDurationMin differ only in the first
        /// argument, 0 or 1.
        /// </summary>
        protected virtual void SetInputRW(InputPinBaseConfig c, int idx)
        {
            InputPinRingIoConfig _c = (InputPinRingIoConfig)c;

            // name
            System.Linq.Expressions.Expression<Func<object>> eName
                = () => _c.Description;

            SetCfgRW(eName, new PgmPinDescription(0, GetInputExp(idx), GetInputPin(idx), 76));

            // negation
            System.Linq.Expressions.Expression<Func<object>> eNegation
                = () => _c.Negation;

            SetCfgRW(eNegation, new PgmInputConfig(0, GetInputExp(idx), GetInputPin(idx), 64));

            // PulseDurationMin
            System.Linq.Expressions.Expression<Func<object>> ePulseDurationMin
                = () => _c.PulseDurationMin;

            SetCfgRW(ePulseDurationMin, new PgmInputConfig(1, GetInputExp(idx), GetInputPin(idx), 64));
        }

        public InputPinList Inputs
        {
            get
            {
                return _inputs;
            }
        }
        
        #endregion

        #region Output Features

        /// <summary>
        /// Index, name and device all come from the same idx before the config is added.
        /// </summary>
        protected void AddOutputCfg(OutputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetOutputName(idx);
            c.PinDevice = GetOutputDevice(idx);

            AddCfg(c);
        }

        /// <summary>
        /// TotalOutputsDev is 1, so idx 0 is OUT1 on the device. Later indexes cycle OUT1 to OUT6
        /// per expansion: idx 6 gives offset 5 and OUT6, while idx 7 gives offset 6, so 6 % 6 = 0
        /// and OUT1.
        /// </summary>
        protected virtual string GetOutputName(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return string.Format("OUT{0}", idx + 1);
            }

            int _idx = idx - TotalOutputsDev;
            return string.Format("OUT{0}", (_idx % 6) + 1);
        }

        /// <summary>
        /// idx 6 gives (5 / 6) + 1 = EXP1, and idx 7 gives (6 / 6) + 1 = EXP2.
        /// </summary>
        protected virtual string GetOutputDevice(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return "DEV";
            }

            int _idx = idx - TotalOutputsDev;
            return string.Format("EXP{0}", (_idx / 6) + 1);
        }

        /// <summary>
        /// 1 device output plus 90 expansion outputs, 91 in all; 90 is 15 blocks of 6.
        /// </summary>
        public virtual int TotalOutputs
        {
            get
            {
                return TotalOutputsDev + TotalOutputsExp;
            }
        }

        protected virtual int TotalOutputsDev
        {
            get
            {
                return 1;
            }
        }
        int TotalOutputsExp = 90;


        /// <summary>
        /// Same split as GetOutputName; device output 0 is pin 0 of expansion 0.
        /// </summary>
        protected int GetOutputPin(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return idx;
            }
            return (idx - TotalOutputsDev) % 6;
        }

        protected int GetOutputExp(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return 0;
            }
            return ((idx - TotalOutputsDev) / 6) + 1;
        }

        /// <summary>
        /// Outputs returns null until this method has run.
        /// </summary>
        protected void AddOutputs()
        {
            for (int i = 0; i < TotalOutputs; i++)
            {
                CfgCreatorOutputRingIo f = new CfgCreatorOutputRingIo(i, GetOutputExp(i), GetOutputPin(i));
                f.PinName = GetOutputName(i);
                f.PinDevice = GetOutputDevice(i);
                AddFromCreator(f);
            }

            _outputs = new OutputPinList(Configs);
        }

        protected virtual OutputPinBaseConfig CreateOutput(int idx)
        {
            return new OutputPinRingIoConfig();
        }

        /// <summary>
        /// The cast throws if c is not an OutputPinRingIoConfig. Negation, ValueOverride and
        /// Override share first argument 0 and differ in the fourth argument (0, 1, 2), while
        /// PulseDuration uses first argument 1.
        /// </summary>
        protected virtual void SetOutputRW(OutputPinBaseConfig c, int idx)
        {
            OutputPinRingIoConfig _c = (OutputPinRingIoConfig)c;

            // name
            System.Linq.Expressions.Expression<Func<object>> eName
                = () => _c.Description;

            SetCfgRW(eName, new PgmPinDescription(1, GetOutputExp(idx), GetOutputPin(idx), 76));

            // negation
            System.Linq.Expressions.Expression<Func<object>> eNegation
                = () => _c.Negation;

            SetCfgRW(eNegation, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0, 66));

            // value override
            System.Linq.Expressions.Expression<Func<object>> eValue
                = () => _c.ValueOverride;

            SetCfgRW(eValue, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 1, 66));

            // override
            System.Linq.Expressions.Expression<Func<object>> eOverride
                = () => _c.Override;

            SetCfgRW(eOverride, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 2, 66));

            // pulse width
            System.Linq.Expressions.Expression<Func<object>> ePulseWidth
                = () => _c.PulseDuration;

            SetCfgRW(ePulseWidth, new PgmOutputConfig(1, GetOutputExp(idx), GetOutputPin(idx), 0, 66));

        }

        public OutputPinList Outputs
        {
            get
            {
                return _outputs;
            }
        }
        #endregion

        #region Remap Features

        /// <summary>
        /// Two device remap rows, and 120 expansion rows in 15 blocks of 8.
        /// </summary>
        int TotalRemapDev = 2;
        int TotalRemapExp = 120;

        /// <summary>
        /// The templates give InputSegments 8 flags, OutputDevices 16 flags and OutputPins 6 flags,
        /// taken from the MultiBools builders above.
        /// </summary>
        protected void AddRemapCfg(RemapRingIoConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetRemapName(idx);
            c.PinDevice = GetRemapDevice(idx);

            // input segment
            c.SetTemplate(() => c.InputSegments, GetInputSegmentsMultiBools());

            // devices
            c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());

            // pins
            c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());

            AddCfg(c);
        }

        /// <summary>
        /// Device rows 0 and 1 are IN1 and IN2. Later rows repeat in blocks of 8, with offsets 6
        /// and 7 named TAMPER and ACTIVE: idx 8 gives offset 6 and TAMPER, idx 9 gives ACTIVE, and
        /// idx 10 gives IN1 of the next block.
        /// </summary>
        protected virtual string GetRemapName(int idx)
        {
            if (idx < TotalRemapDev)
            {
                switch (idx)
                {
                    case 0:
                        return string.Format("IN1");
                    case 1:
                        return string.Format("IN2");
                }

                return string.Format("IN{0}", idx + 1);
            }
            int _idx = idx - TotalRemapDev;
            _idx %= 8;

            switch (_idx)
            {
                case 6:
                    return string.Format("TAMPER");
                case 7:
                    return string.Format("ACTIVE");
                default:
                    return string.Format("IN{0}", _idx + 1);
            }
        }

        /// <summary>
        /// idx 9 gives (7 / 8) + 1 = EXP1, and idx 10 gives (8 / 8) + 1 = EXP2.
        /// </summary>
        protected virtual string GetRemapDevice(int idx)
        {
            if (idx < TotalRemapDev)
            {
                return "DEV";
            }

            int _idx = idx - TotalRemapDev;

            return string.Format("EXP{0}", (_idx / 8) + 1);
        }

        /// <summary>
        /// 2 + 120 = 122 rows.
        /// </summary>
        public virtual int TotalRemap
        {
            get
            {
                return TotalRemapDev + TotalRemapExp;
            }
        }

        protected int GetRemapPin(int idx)
        {
            if (idx < TotalRemapDev)
            {
                return idx;
            }

            return (idx - TotalRemapDev) % 8;
        }

        protected int GetRemapExp(int idx)
        {
            if (idx < TotalRemapDev)
            {
                return 0;
            }

            return ((idx - TotalRemapDev) / 8) + 1;
        }

        /// <summary>
        /// Adds one creator per row, 122 in all; Remap returns null until this method has run.
        /// </summary>
        protected void AddRemap()
        {
            for (int i = 0; i < TotalRemap; i++)
            {
                CfgCreatorRemapRinIo2 f = new CfgCreatorRemapRinIo2(i, GetRemapExp(i), GetRemapPin(i));
                f.PinName = GetRemapName(i);
                f.PinDevice = GetRemapDevice(i);
                AddFromCreator(f);
            }

            // Templates are set on every RemapRingIo2Config in Configs, including any added before
            // this call, not only the rows just created.
            foreach (BaseConfig b in Configs)
            {
                if (b is RemapRingIo2Config)
                {
                    RemapRingIo2Config c = (RemapRingIo2Config)b;

                    // input segment
                    c.SetTemplate(() => c.InputSegments, GetInputSegmentsMultiBools());

                    // devices
                    c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());

                    // pins
                    c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());
                }
            }

            _remap = new RemapList(Configs);
        }

        protected virtual RemapRingIoConfig CreateRemap(int idx)
        {
            return new RemapRingIoConfig();
        }

        /// <summary>
        /// All five bindings share the row's expansion and pin and differ only in the third
        /// argument, 0 to 4, in the order devices, pins, negation, mode, input segments.
        /// </summary>
        protected virtual void SetRemapRW(RemapRingIoConfig c, int idx)
        {
            // devices
            System.Linq.Expressions.Expression<Func<object>> eDevice
                = () => c.OutputDevices;

            SetCfgRW(eDevice, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 0, 68));

            // pins
            System.Linq.Expressions.Expression<Func<object>> ePins
                = () => c.OutputPins;

            SetCfgRW(ePins, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 1, 68));

            // negation
            System.Linq.Expressions.Expression<Func<object>> eNegation
                = () => c.Negation;

            SetCfgRW(eNegation, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 2, 68));

            // mode
            System.Linq.Expressions.Expression<Func<object>> eMode
                = () => c.Mode;

            SetCfgRW(eMode, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 3, 68));

            // input segments
            System.Linq.Expressions.Expression<Func<object>> eInputSegments
                = () => c.InputSegments;

            SetCfgRW(eInputSegments, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 4, 68));
        }

        public RemapList Remap
        {
            get
            {
                return _remap;
            }
        }
        #endregion

        #region Segment Features
        /// <summary>
        /// Unlike remap rows, segments get no InputSegments template.
        /// </summary>
        protected void AddSegmentCfg(SegmentRingIoConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetSegmentName(idx);
            c.PinDevice = GetSegmentDevice(idx);

            // devices
            c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());

            // pins
            c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());

            AddCfg(c);
        }

        /// <summary>
        /// Segment names are always empty; GetSegmentDevice labels the segments DEV0 to DEV7
        /// instead.
        /// </summary>
        protected virtual string GetSegmentName(int idx)
        {
            return "";
        }

        protected virtual string GetSegmentDevice(int idx)
        {
            return string.Format("DEV{0}", idx);
        }

        /// <summary>
        /// Eight segments, the same count as the input segment flags.
        /// </summary>
        public virtual int TotalSegments
        {
            get
            {
                return 8;
            }
        }

        protected void AddSegments()
        {
            for (int i = 0; i < TotalSegments; i++)
            {
                CfgCreatorSegment f = new CfgCreatorSegment(i);
                AddFromCreator(f);
            }

            // Names and templates are applied to every SegmentRingIoConfig in Configs and keyed by
            // each config's own Index, not by the loop counter.
            foreach (BaseConfig b in Configs)
            {
                if (b is SegmentRingIoConfig)
                {
                    SegmentRingIoConfig c = (SegmentRingIoConfig)b;

                    c.PinName = GetSegmentName(c.Index);
                    c.PinDevice = GetSegmentDevice(c.Index);

                    // devices
                    c.SetTemplate(() => c.OutputDevices, GetOutputDevicesMultiBools());

                    // pins
                    c.SetTemplate(() => c.OutputPins, GetOutputPinsMultiBools());
                }
            }

            _segments = new SegmentList(Configs);
        }


        public SegmentList Segments
        {
            get
            {
                return _segments;
            }
        }

        #endregion


        /// <summary>
        /// Does nothing when there is no connection; otherwise the cache list is cleared before a
        /// Phy6SCacheCon is added.
        /// </summary>
        protected override void InstallCacheCon()
        {
            if (Con == null)
                return;

            Con.ClearCacheList();
            Con.AddCacheList(new Phy6SCacheCon());
        }


        /// <summary>
        /// Set in InitConfig once the sixteen IP watch entries are in Configs.
        /// </summary>
        public IpWatchList IpWatch
        {
            get
            {
                return _ipWatch;
            }
        }
    }
}
