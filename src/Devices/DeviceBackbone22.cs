/*
 * Models the configuration of a backbone device. InitConfig builds its fixed entries into the
 * shared Configs collection: four slots, four rings, two serial buses, two Ethernet buses and the
 * temperature board, plus ring I/O inputs, outputs, segments and remaps from version 28. Each
 * typed list wraps Configs once its entries have been added. Port entries depend on which modules
 * sit in the slots, so DetailUpdate adds them later, after it stores the product detail that
 * GetPortNames and GetSlotPortCount need. GenerateOffline writes default values into a
 * configurator of this device and saves them, and RepairPortnames relabels VLAN membership entries
 * with port names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

///////////////////////////////////////////////////////////////////////////////
namespace Rensatix.Devices
{
    public class DeviceBackbone22 : DeviceIxnerenIp,
        ISlotsList, IRingList, IBusList, IEthernetList,
        IPortsList,
        IInputsList, IOutputsList, ISegmentsList                         // >= 28
    {
        /// <summary>
        /// Typed views over Configs, each created right after its creators run. The ones built by
        /// AddInputs, AddOutputs, AddSegments and AddRemap stay null below version 28, and _ports
        /// stays null until DetailUpdate.
        /// </summary>
        SlotList _slots;
        RingList _rings;
        BusList _buses;
        EthernetList _eths;
        PortsList _ports;
        InputPinList _inputs;
        OutputPinList _outputs;
        RemapList _remap;
        SegmentList _segments;

        /// <summary>
        /// Read by the port helpers only while IsUpdated is true, because it is still null before
        /// DetailUpdate runs.
        /// </summary>
        ProductDetailIxneren _detail; //Aktuální detail
        /// <summary>
        /// Set by DetailUpdate. While it is false, GetPortNames returns an empty array and
        /// GetSlotPortCount returns four zeros.
        /// </summary>
        public bool IsUpdated = false;
        /// <summary>
        /// Block sizes for the index helpers: 15 blocks (named EXP1 to EXP15 by the helpers) of 7
        /// inputs (105), 6 outputs (90) and 8 remap entries (120). The remap also has 2 entries on
        /// the device itself.
        /// </summary>
        protected int TotalInputsExp = 15 * 7;
        private int TotalOutputsExp = 15 * 6;
        private int TotalRemapDev = 2;
        private int TotalRemapExp = 15 * 8;

        public DeviceBackbone22() { }

        public DeviceBackbone22(int v)
            : base(v)
        {
        }

        public DeviceBackbone22(int v, string con)
            : base(v, con)
        {
        }

        public DeviceBackbone22(int v, Connection con)
            : base(v, con)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public ProductDetailIxneren Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        ///////////////////////////////////////////////////////////////////////
        protected override void InitConfig()
        {
            // base.InitConfig runs first so that the base entries, including the generic
            // temperature status removed below, exist before this device adds its own.
            base.InitConfig();
            AddSlots();

            //Odstranim bazovou definici teplotních senzorů
            Configs.Remove(Configs.OfType<TemperatureBaseStatus>().Single());

            // The removal above uses Single, which throws unless Configs holds exactly one
            // TemperatureBaseStatus. This device's temperature board entries replace it.
            CfgCreatorTemperatureBoardBb22 creTemp = new CfgCreatorTemperatureBoardBb22();
            AddFromCreator(creTemp);

            // Below version 28 none of these run, so the Inputs, Outputs, Segments and Remap
            // properties return null.
            if (Version >= 28)
            {
                AddInputs();
                AddOutputs();
                AddSegments();
                AddRemap();
            }
        }

        ///////////////////////////////////////////////////////////////////////
        protected void AddSlots()
        {
            // Slot indexes 0 to 3. SlotList is built only after all four slot entries exist.
            for (int sl = 0; sl < 4; sl++)
            {
                CfgCreatorSlot cre = new CfgCreatorSlot(sl);
                AddFromCreator(cre);
            }
            _slots = new SlotList(Configs);

            // One ring entry per slot index, 0 to 3.
            for (int sl = 0; sl < 4; sl++)
            {
                CfgCreatorRingBb cre = new CfgCreatorRingBb(sl);
                AddFromCreator(cre);
            }
            _rings = new RingList(Configs);

            // Two serial buses with indexes 0 and 1, built with the V22 creator on every version.
            for (int sl = 0; sl < 2; sl++)
            {
                CfgCreatorBusBbV22 cre = new CfgCreatorBusBbV22(sl);
                AddFromCreator(cre);
            }
            _buses = new BusList(Configs);

            // Version 28 switches to the creator whose configs GenerateOffline casts to
            // EthernetBbBusV28Config, so these branches and those casts must change together.
            if (Version >= 28)
            {
                for (int sl = 0; sl < 2; sl++)
                {
                    CfgCreatorEthernetBusBbV28 cre = new CfgCreatorEthernetBusBbV28(sl);
                    AddFromCreator(cre);
                }
            }
            else
            {
                for (int sl = 0; sl < 2; sl++)
                {
                    CfgCreatorEthernetBusBbV22 cre = new CfgCreatorEthernetBusBbV22(sl);
                    AddFromCreator(cre);
                }
            }
            _eths = new EthernetList(Configs);
        }

        ///////////////////////////////////////////////////////////////////////
        protected string[] GetPortNames()
        {
            // Names are built in slot order: slot 1, 2, 3, then the I/O slot. Example: Slot1
            // Slot2G040, Slot2 None, Slot3 Slot200M500 and SlotIo Slot2G000 give S1/P1 to S1/P4,
            // S3/P1 to S3/P5, then S4/P4 and S4/P5, 11 names in all. Below version 24 the array is
            // empty.
            List<string> ret = new List<string>();
            if (!IsUpdated)
                return ret.ToArray();

            if (Version >= 24)
            {
                FromSlotToList(Detail.Slot1, 0, ret);
                FromSlotToList(Detail.Slot2, 1, ret);
                FromSlotToList(Detail.Slot3, 2, ret);
                FromSlotIoToList(Detail.SlotIo, 3, ret);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// The zero-based sl is printed one-based, so sl 2 with Slot2G040 appends S3/P1 to S3/P4.
        /// None and unlisted kinds append nothing.
        /// </summary>
        private void FromSlotToList(ProductBbSlot p, int sl, List<string> pp)
        {
            switch (p)
            {
                case ProductBbSlot.Slot2G230:
                case ProductBbSlot.Slot200M230:
                case ProductBbSlot.Slot200M500:
                    pp.Add(string.Format("S{0}/P1", sl + 1));
                    pp.Add(string.Format("S{0}/P2", sl + 1));
                    pp.Add(string.Format("S{0}/P3", sl + 1));
                    pp.Add(string.Format("S{0}/P4", sl + 1));
                    pp.Add(string.Format("S{0}/P5", sl + 1));
                    break;
                case ProductBbSlot.Slot2G040:
                    pp.Add(string.Format("S{0}/P1", sl + 1));
                    pp.Add(string.Format("S{0}/P2", sl + 1));
                    pp.Add(string.Format("S{0}/P3", sl + 1));
                    pp.Add(string.Format("S{0}/P4", sl + 1));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The I/O slot's two ports are named P4 and P5, not P1 and P2. With sl 3 they become S4/P4
        /// and S4/P5.
        /// </summary>
        private void FromSlotIoToList(ProductBbSlotIo p, int sl, List<string> pp)
        {
            switch (p)
            {
                case ProductBbSlotIo.Slot2G000:
                    pp.Add(string.Format("S{0}/P4", sl + 1));
                    pp.Add(string.Format("S{0}/P5", sl + 1));
                    break;
                case ProductBbSlotIo.None:
                    break;
                default:
                    break;
            }
        }

        protected int[] GetSlotPortCount()
        {
            // One count per slot, in the same order as GetPortNames. Before DetailUpdate this is
            // four zeros. After it, the array is empty below version 24, and a slot kind that
            // neither helper lists adds no element, so the array can be shorter than four.
            List<int> ret = new List<int>();
            if (!IsUpdated)
            {
                ret.Add(0);
                ret.Add(0);
                ret.Add(0);
                ret.Add(0);
                return ret.ToArray();
            }

            if (Version >= 24)
            {
                FromSlotToListPortCount(Detail.Slot1, 0, ret);
                FromSlotToListPortCount(Detail.Slot2, 1, ret);
                FromSlotToListPortCount(Detail.Slot3, 2, ret);
                FromSlotIoToListPortCount(Detail.SlotIo, 3, ret);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Counts equal the number of names FromSlotToList adds for the same kind: 5, 4, or 0 for
        /// None.
        /// </summary>
        private void FromSlotToListPortCount(ProductBbSlot p, int sl, List<int> pp)
        {
            switch (p)
            {
                case ProductBbSlot.Slot2G230:
                case ProductBbSlot.Slot200M230:
                case ProductBbSlot.Slot200M500:
                    pp.Add(5);
                    break;
                case ProductBbSlot.Slot2G040:
                    pp.Add(4);
                    break;
                case ProductBbSlot.None:
                    pp.Add(0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gives 2 for Slot2G000 and 0 for None. Any other value adds no element, as in the slot
        /// helper.
        /// </summary>
        private void FromSlotIoToListPortCount(ProductBbSlotIo p, int sl, List<int> pp)
        {
            switch (p)
            {
                case ProductBbSlotIo.Slot2G000:
                    pp.Add(2);
                    break;
                case ProductBbSlotIo.None:
                    pp.Add(0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one creator per port of the module in slot s, where i is the port index inside the
        /// slot. Slot200M230 and Slot2G230 both have 1000T ports at 0 to 2; at 3 and 4 the first
        /// has 100Fx ports and the second 1000X. Slot200M500 has five 100Fx ports and Slot2G040
        /// four 1000T. These counts must agree with FromSlotToList and FromSlotToListPortCount.
        /// Each creator receives freshly computed port names and counts.
        /// </summary>
        private void AddPortsBySlot(ProductBbSlot p, int s)
        {
            switch (p)
            {
                case ProductBbSlot.Slot200M230:
                    for (int i = 0; i < 3; i++)
                    {
                        CfgCreatorPort1000TBb cre = new CfgCreatorPort1000TBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    for (int i = 3; i < 5; i++)
                    {
                        CfgCreatorPort100FxBb cre = new CfgCreatorPort100FxBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    break;
                case ProductBbSlot.Slot2G230:
                    for (int i = 0; i < 3; i++)
                    {
                        CfgCreatorPort1000TBb cre = new CfgCreatorPort1000TBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    for (int i = 3; i < 5; i++)
                    {
                        CfgCreatorPort1000XBb cre = new CfgCreatorPort1000XBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    break;
                case ProductBbSlot.Slot200M500:
                    for (int i = 0; i < 5; i++)
                    {
                        CfgCreatorPort100FxBb cre = new CfgCreatorPort100FxBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    break;
                case ProductBbSlot.Slot2G040:
                    for (int i = 0; i < 4; i++)
                    {
                        CfgCreatorPort1000TBb cre = new CfgCreatorPort1000TBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The I/O slot's two 1000X ports get in-slot indexes 0 and 1, although their names end in
        /// P4 and P5.
        /// </summary>
        private void AddPortsBySlotIo(ProductBbSlotIo p, int s)
        {
            switch (p)
            {
                case ProductBbSlotIo.Slot2G000:
                    for (int i = 0; i < 2; i++)
                    {
                        CfgCreatorPort1000XBb cre = new CfgCreatorPort1000XBb(s, i, GetPortNames(), GetSlotPortCount(), Version);
                        AddFromCreator(cre);
                    }
                    break;
                case ProductBbSlotIo.None:
                    break;
                default:
                    break;
            }
        }

        public void DetailUpdate(ProductDetailIxneren d)
        {
            // Detail and IsUpdated are set first because the port helpers called below return
            // nothing while IsUpdated is false.
            Detail = d;
            IsUpdated = true;
            // Indexes 0 to 2 are the three module slots and 3 is the I/O slot, matching the
            // numbering in the naming helpers.
            if (Version >= 24)
            {
                AddPortsBySlot(Detail.Slot1, 0);
                AddPortsBySlot(Detail.Slot2, 1);
                AddPortsBySlot(Detail.Slot3, 2);
                AddPortsBySlotIo(Detail.SlotIo, 3);
            }
            // Below version 24 no ports were added and GetPortNames is empty, so the list is built
            // with a count of 0.
            _ports = new PortsList(GetPortNames().Length, Configs, GetPortNames());

            //Konfigurace DynamicMac jsou až od verze 25:
            if (Version >= 25)
            {
                CfgCreatorDynamicMacBb cre4 = new CfgCreatorDynamicMacBb(Detail, GetPortNames());
                AddFromCreator(cre4);
            }

            //Konfigurace VLAN jsou až od verze 27:
            if (Version >= 27)
            {
                // Adds 64 VLAN table entries with indexes 0 to 63. GenerateOffline later gives
                // each one a Vid equal to its index and one membership value per port.
                for (int i = 0; i < 64; i++)
                {
                    CfgCreatorVlan6097Bb cre1 = new CfgCreatorVlan6097Bb(i, GetPortNames(), GetSlotPortCount(), Version);
                    AddFromCreator(cre1);
                }
            }

            //Konfigurace IGMP jsou až od verze 32:
            if (Version >= 32)
            {
                CfgCreatorIgmp cre5 = new CfgCreatorIgmp();
                AddFromCreator(cre5);
            }

            //Virtuální zařízení nepotřebuje číst RW z Meteorologu - zrychluji načítání V1->V2:
            if (IsVirtual)
            {
                // Clears the read and write delegates of every config, both those from InitConfig
                // and those just added above.
                foreach (BaseConfig c in Configs)
                {
                    BaseConfig cc = c;
                    cc.ReadFunc = null;
                    cc.WriteFunc = null;
                }
            }

            //Update obvodů pro dané zařízení:
            UpdateConfigs();

            //Virtuální zařízení nepotřebuje číst RW z Meteorologu - zrychluji načítání V1->V2:
            if (IsVirtual)
            {
                // Cleared again after UpdateConfigs, so the configs of a virtual device end with
                // no read or write delegates, whatever that call leaves.
                foreach (BaseConfig c in Configs)
                {
                    BaseConfig cc = c;
                    cc.ReadFunc = null;
                    cc.WriteFunc = null;
                }

                // Only virtual devices copy Version into the Basic config here.
                Basic.Version = Version;
            }
        }

        public SlotList Slots
        {
            get
            {
                return _slots;
            }
        }

        public RingList Rings
        {
            get { return _rings; }
        }

        public BusList Buses
        {
            get { return _buses; }
        }

        public EthernetList Eths
        {
            get { return _eths; }
        }

        public PortsList Ports
        {
            get { return _ports; }
        }

        protected virtual MultiBools GetInputSegmentsMultiBools()
        {
            // Template for the 8 input segment flags, named 1 to 8.
            MultiBools mb = new MultiBools(new bool[8]);
            for (int i = 0; i < mb.Count; i++)
            {
                mb[i].Name = string.Format("{0}", i + 1);
            }
            return mb;
        }

        protected virtual MultiBools GetOutputDevicesMultiBools()
        {
            // Sixteen output device flags. Each starts named with its zero-based number, then
            // index 0 is renamed D, so the names run D, 1, 2, up to 15.
            MultiBools mb = new MultiBools(new bool[16]);
            for (int i = 0; i < mb.Count; i++)
            {
                mb[i].Name = string.Format("{0}", i);
            }
            mb[0].Name = "D"; //Domovský dům, tedy tato jednotka

            return mb;
        }

        protected virtual MultiBools GetOutputPinsMultiBools()
        {
            // Six output pin flags named 1 to 6. The sizes 8, 16 and 6 match the empty MultiBools
            // that GenerateOffline assigns to segments and remaps.
            MultiBools mb = new MultiBools(new bool[6]);
            for (int i = 0; i < mb.Count; i++)
            {
                mb[i].Name = string.Format("{0}", i + 1);
            }

            return mb;
        }

        #region Inputs

        /// <summary>
        /// Fills the index, pin name and device from the index helpers, then adds the config with
        /// AddCfg. AddInputs goes through a creator instead.
        /// </summary>
        protected void AddInputCfg(InputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetInputName(idx);
            c.PinDevice = GetInputDevice(idx);
            AddCfg(c);
        }

        /// <summary>
        /// Device inputs, of which there are none by default, are IN1, IN2 and so on. After them,
        /// each block of 7 is IN1 to IN6 followed by TAMPER. Example: idx 13 gives 13 % 7 = 6, so
        /// the name is TAMPER.
        /// </summary>
        protected virtual string GetInputName(int idx)
        {
            if (idx < TotalInputsDev)
                return string.Format("IN{0}", idx + 1);
            else
            {
                int i = idx - TotalInputsDev;
                i = i % 7;
                if (i == 6)
                {
                    return string.Format("TAMPER");
                }
                else
                    return string.Format("IN{0}", i + 1);
            }
        }

        /// <summary>
        /// The block number is integer division by 7, plus one. So idx 0 to 6 is EXP1, idx 13 is
        /// EXP2, and idx 104, the last of 105, is EXP15.
        /// </summary>
        protected virtual string GetInputDevice(int idx)
        {
            if (idx < TotalInputsDev)
                return "DEV";
            else
            {
                int i = idx - TotalInputsDev;
                return string.Format("EXP{0}", (i / 7) + 1);
            }
        }

        /// <summary>
        /// 105 by default: 0 device inputs plus 15 blocks of 7.
        /// </summary>
        public virtual int TotalInputs
        {
            get { return TotalInputsDev + TotalInputsExp; }
        }

        /// <summary>
        /// An override of this shifts every input index helper: indexes below it address device
        /// pins, with block 0.
        /// </summary>
        protected virtual int TotalInputsDev
        {
            get { return 0; }
        }

        /// <summary>
        /// Zero-based pin inside its block. Example: idx 13 gives pin 6.
        /// </summary>
        protected int GetInputPin(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return idx;
            }
            else
            {
                return (idx - TotalInputsDev) % 7;
            }
        }

        /// <summary>
        /// Returns 0 for device inputs and block numbers from 1 upward otherwise. Example: idx 13
        /// gives 2.
        /// </summary>
        protected int GetInputExp(int idx)
        {
            if (idx < TotalInputsDev)
            {
                return 0;
            }
            else
            {
                return (idx - TotalInputsDev) / 7 + 1;
            }
        }

        protected void AddInputs()
        {
            // One creator per index from 0 to TotalInputs minus 1. The block and pin come from
            // GetInputExp and GetInputPin, and the name and device are set on the creator before
            // it is added.
            for (int i = 0; i < TotalInputs; i++)
            {
                CfgCreatorInputRingIo cre = new CfgCreatorInputRingIo(i, GetInputExp(i), GetInputPin(i));
                cre.PinName = GetInputName(i);
                cre.PinDevice = GetInputDevice(i);
                AddFromCreator(cre);
            }

            _inputs = new InputPinList(Configs);
        }

        /// <summary>
        /// Always returns an InputPinRingIoConfig, whatever idx is. SetInputRW casts to that type,
        /// so overriding one means overriding the other to match.
        /// </summary>
        protected virtual InputPinBaseConfig CreateInput(int idx)
        {
            return new InputPinRingIoConfig();
        }

        protected virtual void SetInputRW(InputPinBaseConfig c, int idx)
        {
            // The cast throws InvalidCastException for any other InputPinBaseConfig subtype.
            // Description binds to PgmPinDescription with first argument 0, where outputs use 1.
            // Negation and PulseDurationMin share PgmInputConfig code 0x40 and differ only in
            // first argument, 0 and 1.
            InputPinRingIoConfig cc = (InputPinRingIoConfig)c;
            SetCfgRW(() => cc.Description, new PgmPinDescription(0, GetInputExp(idx), GetInputPin(idx), 0x4c));
            SetCfgRW(() => cc.Negation, new PgmInputConfig(0, GetInputExp(idx), GetInputPin(idx), 0x40));
            SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, GetInputExp(idx), GetInputPin(idx), 0x40));
        }

        public InputPinList Inputs
        {
            get { return _inputs; }
        }

        #endregion

        #region Outputs

        /// <summary>
        /// Same steps as AddInputCfg but with the output index helpers.
        /// </summary>
        protected void AddOutputCfg(OutputPinBaseConfig c, int idx)
        {
            c.Index = idx;
            c.PinName = GetOutputName(idx);
            c.PinDevice = GetOutputDevice(idx);
            AddCfg(c);
        }

        /// <summary>
        /// After the device outputs, each block of 6 is OUT1 to OUT6, with no extra pin. Example:
        /// idx 7 gives 7 % 6 = 1, so OUT2.
        /// </summary>
        protected virtual string GetOutputName(int idx)
        {
            if (idx < TotalOutputsDev)
                return string.Format("OUT{0}", idx + 1);
            else
            {
                int i = idx - TotalOutputsDev;
                return string.Format("OUT{0}", (i % 6) + 1);
            }
        }

        /// <summary>
        /// Example: idx 7 gives 7 / 6 = 1, so EXP2. Blocks hold 6 outputs, not the 7 that input
        /// blocks hold.
        /// </summary>
        protected virtual string GetOutputDevice(int idx)
        {
            if (idx < TotalOutputsDev)
                return "DEV";
            else
            {
                int i = idx - TotalOutputsDev;
                return string.Format("EXP{0}", (i / 6) + 1);
            }
        }

        /// <summary>
        /// 90 by default: 15 blocks of 6.
        /// </summary>
        public virtual int TotalOutputs
        {
            get { return TotalOutputsDev + TotalOutputsExp; }
        }

        protected virtual int TotalOutputsDev
        {
            get { return 0; }
        }

        /// <summary>
        /// Example: idx 7 is pin 1 of its block.
        /// </summary>
        protected int GetOutputPin(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return idx;
            }
            else
            {
                return (idx - TotalOutputsDev) % 6;
            }
        }

        /// <summary>
        /// Example: idx 7 is in block 2. Device outputs use block 0.
        /// </summary>
        protected int GetOutputExp(int idx)
        {
            if (idx < TotalOutputsDev)
            {
                return 0;
            }
            else
            {
                return (idx - TotalOutputsDev) / 6 + 1;
            }
        }

        protected void AddOutputs()
        {
            // One creator per output index, addressed by GetOutputExp and GetOutputPin.
            for (int i = 0; i < TotalOutputs; i++)
            {
                CfgCreatorOutputRingIo cre = new CfgCreatorOutputRingIo(i, GetOutputExp(i), GetOutputPin(i));
                cre.PinName = GetOutputName(i);
                cre.PinDevice = GetOutputDevice(i);
                AddFromCreator(cre);
            }

            _outputs = new OutputPinList(Configs);
        }

        /// <summary>
        /// Always returns an OutputPinRingIoConfig, the type that SetOutputRW casts to.
        /// </summary>
        protected virtual OutputPinBaseConfig CreateOutput(int idx)
        {
            return new OutputPinRingIoConfig();
        }

        protected virtual void SetOutputRW(OutputPinBaseConfig c, int idx)
        {
            // Description binds to PgmPinDescription with first argument 1. The four
            // PgmOutputConfig bindings share code 0x42. Negation, ValueOverride and Override use
            // first argument 0 with 0x00, 0x01 and 0x02. PulseDuration uses first argument 1 with
            // 0x00.
            OutputPinRingIoConfig cc = (OutputPinRingIoConfig)c;
            SetCfgRW(() => cc.Description, new PgmPinDescription(1, GetOutputExp(idx), GetOutputPin(idx), 0x4c));
            SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0x00, 0x42));
            SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0x01, 0x42));
            SetCfgRW(() => cc.Override, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0x02, 0x42));
            SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, GetOutputExp(idx), GetOutputPin(idx), 0x00, 0x42));
        }

        public OutputPinList Outputs
        {
            get { return _outputs; }
        }

        #endregion

        #region Remap

        /// <summary>
        /// Besides the name and device, attaches the name templates for InputSegments,
        /// OutputDevices and OutputPins before adding the config.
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
        /// The first two indexes are the device's own IN1 and IN2. After them, each block of 8 is
        /// IN1 to IN6, then TAMPER, then ACTIVE. Example: idx 9 gives 9 − 2 = 7, so ACTIVE. Idx 11
        /// gives 9 % 8 = 1, so IN2.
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
                    default:
                        return string.Format("IN{0}", idx + 1);
                }
            }
            else
            {
                int i = idx - TotalRemapDev;
                i = i % 8;
                switch (i)
                {
                    case 6:
                        return string.Format("TAMPER");
                    case 7:
                        return string.Format("ACTIVE");
                    default:
                        return string.Format("IN{0}", i + 1);
                }
            }
        }

        /// <summary>
        /// Example: idx 9 gives 7 / 8 = 0, so EXP1. Idx 11 gives 9 / 8 = 1, so EXP2. Indexes 0 and
        /// 1 are DEV.
        /// </summary>
        protected virtual string GetRemapDevice(int idx)
        {
            if (idx < TotalRemapDev)
                return "DEV";
            else
            {
                int i = idx - TotalRemapDev;
                return string.Format("EXP{0}", (i / 8) + 1);
            }
        }

        /// <summary>
        /// 122 by default: 2 device entries plus 15 blocks of 8.
        /// </summary>
        public virtual int TotalRemap
        {
            get { return TotalRemapDev + TotalRemapExp; }
        }

        /// <summary>
        /// Device entries keep their index as the pin (0 or 1). Example: idx 11 is pin 1.
        /// </summary>
        protected int GetRemapPin(int idx)
        {
            if (idx < TotalRemapDev)
            {
                return idx;
            }
            else
            {
                return (idx - TotalRemapDev) % 8;
            }
        }

        /// <summary>
        /// Device entries use block 0. Example: idx 11 is block 2.
        /// </summary>
        protected int GetRemapExp(int idx)
        {
            if (idx < TotalRemapDev)
            {
                return 0;
            }
            else
            {
                return (idx - TotalRemapDev) / 8 + 1;
            }
        }

        protected void AddRemap()
        {
            // One creator per index, 0 to 121 by default. The RemapRingIo2 creator is used, not
            // CreateRemap.
            for (int i = 0; i < TotalRemap; i++)
            {
                CfgCreatorRemapRinIo2 cre = new CfgCreatorRemapRinIo2(i, GetRemapExp(i), GetRemapPin(i));
                cre.PinName = GetRemapName(i);
                cre.PinDevice = GetRemapDevice(i);
                AddFromCreator(cre);
            }

            // After all creators run, each RemapRingIo2Config in Configs gets the segment, device
            // and pin templates, including any that existed before this call.
            foreach (BaseConfig c in Configs)
            {
                if (c is RemapRingIo2Config)
                {
                    RemapRingIo2Config cc = (RemapRingIo2Config)c;
                    cc.SetTemplate(() => cc.InputSegments, GetInputSegmentsMultiBools());
                    cc.SetTemplate(() => cc.OutputDevices, GetOutputDevicesMultiBools());
                    cc.SetTemplate(() => cc.OutputPins, GetOutputPinsMultiBools());
                }
            }

            _remap = new RemapList(Configs);
        }

        /// <summary>
        /// Always returns a RemapRingIoConfig, the type that AddRemapCfg and SetRemapRW take.
        /// </summary>
        protected virtual RemapRingIoConfig CreateRemap(int idx)
        {
            return new RemapRingIoConfig();
        }

        protected virtual void SetRemapRW(RemapRingIoConfig c, int idx)
        {
            // Five fields share PgmRemap code 0x44 and differ only by field number 0 to 4. The
            // order is OutputDevices, OutputPins, Negation, Mode, InputSegments.
            RemapRingIoConfig cc = c;
            SetCfgRW(() => cc.OutputDevices, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 0, 0x44));
            SetCfgRW(() => cc.OutputPins, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 1, 0x44));
            SetCfgRW(() => cc.Negation, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 2, 0x44));
            SetCfgRW(() => cc.Mode, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 3, 0x44));
            SetCfgRW(() => cc.InputSegments, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 4, 0x44));
        }

        public RemapList Remap
        {
            get { return _remap; }
        }

        #endregion

        #region Segments

        /// <summary>
        /// Segments get only the device and pin templates. Unlike remaps, they have no
        /// InputSegments list.
        /// </summary>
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
        /// Returns an empty name, so a segment's index shows only in GetSegmentDevice.
        /// </summary>
        protected virtual string GetSegmentName(int idx)
        {
            return "";
        }

        /// <summary>
        /// Zero-based, so idx 0 gives DEV0. The EXP names are one-based.
        /// </summary>
        protected virtual string GetSegmentDevice(int idx)
        {
            return string.Format("DEV{0}", idx);
        }

        /// <summary>
        /// Eight segments, the same as the 8 InputSegments flags on each remap entry.
        /// </summary>
        public virtual int TotalSegments
        {
            get { return 8; }
        }

        protected void AddSegments()
        {
            for (int i = 0; i < TotalSegments; i++)
            {
                CfgCreatorSegment cre = new CfgCreatorSegment(i);
                AddFromCreator(cre);
            }

            // Name, device and templates are applied to each SegmentRingIoConfig after creation,
            // using the config's own Index rather than the loop counter.
            foreach (BaseConfig c in Configs)
            {
                if (c is SegmentRingIoConfig)
                {
                    SegmentRingIoConfig cc = (SegmentRingIoConfig)c;
                    cc.PinName = GetSegmentName(cc.Index);
                    cc.PinDevice = GetSegmentDevice(cc.Index);
                    cc.SetTemplate(() => cc.OutputDevices, GetOutputDevicesMultiBools());
                    cc.SetTemplate(() => cc.OutputPins, GetOutputPinsMultiBools());
                }
            }

            _segments = new SegmentList(Configs);
        }

        public SegmentList Segments
        {
            get { return _segments; }
        }

        #endregion

        /// <summary>
        /// Nothing happens without a connection. Otherwise the cache list is cleared before
        /// PhyBbCacheCon is added, so earlier cache entries on that connection are dropped, not
        /// kept alongside it.
        /// </summary>
        protected override void InstallCacheCon()
        {
            if (Con == null)
                return;

            Con.ClearCacheList();
            Con.AddCacheList(new PhyBbCacheCon());
        }

        ///////////////////////////////////////////////////////////////////////
        public void GenerateOffline(DeviceConfigurator dc)
        {
            // dc must hold the config types this device creates. The direct casts below throw
            // InvalidCastException, and the as casts yield null, for other types. Each version
            // gate repeats one in InitConfig or DetailUpdate, and SaveAsDefault runs last so every
            // value set here is part of the saved defaults.
            dc.Basic.Product = ProductIxneren.DeviceBackbone22;
            dc.Basic.Version = Version;
            dc.Basic.Description = "IXNEREN, s. r. o.";
            dc.Basic.Serial = "20101231412345";
            dc.Ip.Ip = IpAddr.Parse("10.132.255.255");
            dc.Ip.Mask = IpMask.Parse("255.0.0.0");
            dc.Ip.Gw = IpAddr.Parse("10.1.0.1");
            dc.Ip.IcmpReply = true;
            dc.Ip.IpManagement = true;
            for (int sl = 0; sl < 4; sl++)
            {
                // All four slot entries get the same serial as Basic.
                SlotBbConfig cc = dc.Slots[sl] as SlotBbConfig;
                cc.Serial = "20101231412345";
            }

            for (int sl = 0; sl < 4; sl++)
            {
                // Ring ids run 1 to 4 for indexes 0 to 3. Every ring starts disabled and not
                // master.
                RingIxnerenConfig cc = dc.Rings[sl] as RingIxnerenConfig;
                cc.RingId = 1 + sl;
                cc.Enabled = false;
                cc.Master = false;
            }

            for (int sl = 0; sl < 2; sl++)
            {
                // Both serial buses default to RS-485 at 9600 baud with 8 data bits.
                BusSwitchEV22Config cc = (BusSwitchEV22Config)dc.Buses[sl];
                cc.Mode = BusModeSwitchEV22.Rs485;
                cc.DevExpcMap = BusDevExpcMap.None;
                cc.Speed = BusSpeed57k6.Baud9600;
                cc.DataBits = 8;
            }

            for (int sl = 0; sl < 2; sl++)
            {
                // Mirrors the creator choice in AddSlots. From version 28, bus sl gets a multicast
                // receive address whose last octet is sl plus 11 (11 and 12) and SegmentId sl plus
                // 1. Older versions set only the TCP port.
                if (Version >= 28)
                {
                    EthernetBbBusV28Config cc = ((EthernetBbBusV28Config)dc.Eths[sl]);
                    cc.TcpPortBus = 0;
                    cc.RxAddr = IpAddr.Parse(string.Format("239.192.168.{0}", sl + 11));
                    cc.TxAddr1 = IpAddr.Parse("0.0.0.0");
                    cc.TxAddr2 = IpAddr.Parse("0.0.0.0");
                    cc.TxAddr3 = IpAddr.Parse("0.0.0.0");
                    cc.TxAddr4 = IpAddr.Parse("0.0.0.0");
                    cc.SegmentId = sl + 1;
                }
                else
                {
                    EthernetBbBusV22Config cc = ((EthernetBbBusV22Config)dc.Eths[sl]);
                    cc.TcpPortBus = 10485;
                }
            }

            // cte is the port count, reused below as the length of every per-port membership list.
            int cte = dc.Ports.Count;
            for (int sl = 0; sl < cte; sl++)
            {
                // Control defaults apply from version 29, and only when the control's exact type
                // is PortControl1000TBbConfig. GetType().Equals does not match subclasses, and
                // other port kinds keep their values.
                if ((Version >= 29) && (dc.Ports[sl].Control != null))
                {
                    if (dc.Ports[sl].Control.GetType().Equals(typeof(PortControl1000TBbConfig)))
                    {
                        PortControl1000TBbConfig cc = (PortControl1000TBbConfig)dc.Ports[sl].Control;
                        cc.Advertise1000Fdx = true;
                        cc.Advertise1000Hdx = true;
                        cc.Advertise100Fdx = true;
                        cc.Advertise100Hdx = true;
                        cc.Advertise10Fdx = true;
                        cc.Advertise10Hdx = true;
                        cc.AutoMdi = true;
                        cc.AutoNeg = true;
                        cc.ForcedMdi = true;
                        cc.ForcedSpeed = PortSpeed1000T.Speed1000Fdx;
                        cc.PowerDown = false;
                    }
                }

                // Rate limits are cleared from version 30. Each direction is checked for null and
                // exact type separately.
                if (Version >= 30)
                {
                    if (dc.Ports[sl].RateIn != null)
                    {
                        if (dc.Ports[sl].RateIn.GetType().Equals(typeof(PortRateIn6097Config)))
                        {
                            PortRateIn6097Config cc = (PortRateIn6097Config)dc.Ports[sl].RateIn;
                            cc.Limit = 0;
                            cc.RateLimit = false;
                        }
                    }
                    if (dc.Ports[sl].RateOut != null)
                    {
                        if (dc.Ports[sl].RateOut.GetType().Equals(typeof(PortRateOut6097Config)))
                        {
                            PortRateOut6097Config cc = (PortRateOut6097Config)dc.Ports[sl].RateOut;
                            cc.Limit = 0;
                        }
                    }
                }

                // From version 25, each port's VLAN membership includes every port except itself.
                // Example: port 3 of 11 has true at every index but 3.
                if (Version >= 25)
                {
                    PortVlanBbV25Config cc = (PortVlanBbV25Config)dc.Ports[sl].Vlan;
                    cc.Priority = 0;
                    cc.DefaultVid = 1;
                    cc.DiscardTag = false;
                    cc.DiscardUnTag = false;
                    cc.ForceVid = false;
                    cc.Mode = PortVlan6097Mode.Disabled;
                    MultiBools mb = new MultiBools(cte, false);
                    for (int ip = 0; ip < cte; ip++)
                    {
                        MultiBool mbb = mb[ip];
                        mbb.Value = sl == ip ? false : true;
                    }
                    cc.Membership = mb;
                }
                else
                {
                    // Before version 25 the same defaults are written, but there is no membership
                    // list.
                    PortVlanBbConfig cc = (PortVlanBbConfig)dc.Ports[sl].Vlan;
                    cc.Priority = 0;
                    cc.DefaultVid = 1;
                    cc.DiscardTag = false;
                    cc.DiscardUnTag = false;
                    cc.ForceVid = false;
                    cc.Mode = PortVlan6097Mode.Disabled;
                }

                // Every port must carry a PortAtuBbConfig, since this cast has no null or type
                // check.
                PortAtuBbConfig ccb = (PortAtuBbConfig)dc.Ports[sl].Atu;
                ccb.EgressMode = PortAtu6097EgressMode.All;
                ccb.LearnDisable = false;
                ccb.MapUsingDa = true;
            }

            // Each Vid equals its index, so the 64 entries from DetailUpdate get Vids 0 to 63. All
            // start disabled, with one Unmodified membership per port.
            if (Version >= 27)
            {
                for (int sl = 0; sl < dc.Vlan.Count; sl++)
                {
                    Vlan6097Config cc = (Vlan6097Config)dc.Vlan[sl];
                    cc.Vid = sl;
                    cc.Enabled = false;
                    cc.OverridePriority = false;
                    cc.Priority = 0;
                    Enum[] en = new Enum[cte];
                    for (int ip = 0; ip < en.Length; ip++)
                    {
                        en[ip] = Vlan6097Membership.Unmodified;
                    }
                    cc.Memberships = new MultiEnums(en);
                }
            }

            // Ring I/O defaults for the entries InitConfig adds from version 28. The new
            // MultiBools lengths 8, 16 and 6 match the template sizes.
            if (Version >= 28)
            {
                for (int i = 0; i < dc.Inputs.Count; i++)
                {
                    InputPinRingIoConfig cc = (InputPinRingIoConfig)dc.Inputs[i];
                    cc.Negation = false;
                    cc.PulseDurationMin = 0;
                    cc.Description = "";
                }
                for (int i = 0; i < dc.Outputs.Count; i++)
                {
                    OutputPinRingIoConfig cc = (OutputPinRingIoConfig)dc.Outputs[i];
                    cc.Negation = false;
                    cc.Override = false;
                    cc.ValueOverride = false;
                    cc.PulseDuration = 0;
                    cc.Description = "";
                }
                for (int i = 0; i < dc.Segments.Count; i++)
                {
                    SegmentRingIoConfig cc = (SegmentRingIoConfig)dc.Segments[i];
                    cc.Mode = RemapRingIoMode.And;
                    cc.Negation = false;
                    cc.OutputDevices = new MultiBools(16, false);
                    cc.OutputPins = new MultiBools(6, false);
                    cc.Segment = 0;
                }
                for (int i = 0; i < dc.Remap.Count; i++)
                {
                    RemapRingIo2Config cc = (RemapRingIo2Config)dc.Remap[i];
                    cc.Mode = RemapRingIo2Mode.And;
                    cc.Negation = false;
                    cc.InputSegments = new MultiBools(8, false);
                    cc.OutputDevices = new MultiBools(16, false);
                    cc.OutputPins = new MultiBools(6, false);
                }
            }

            // IGMP exists only from version 32, the same gate as in DetailUpdate.
            if (Version >= 32)
            {
                IgmpV24Config cc = (IgmpV24Config)dc.Igmp;
                cc.Enabled = false;
            }

            dc.SaveAsDefault();
        }

        /// <summary>
        /// Relabels each membership entry with the PortName at the same index in dc.Ports, for both
        /// the VLAN table and the per-port VLAN configs. Only names change, not values. A
        /// membership list longer than dc.Ports would index past its end.
        /// </summary>
        public static void RepairPortnames(DeviceConfigurator dc)
        {
            foreach(Vlan6097Config cc in dc.Configs.OfType<Vlan6097Config>())
            {
                for(int i = 0;i<cc.Memberships.Count;i++)
                {
                    cc.Memberships[i].Name = dc.Ports[i].PortName;
                }
            }
            foreach (PortVlanBbV25Config cc in dc.Configs.OfType<PortVlanBbV25Config>())
            {
                for (int i = 0; i < cc.Membership.Count; i++)
                {
                    cc.Membership[i].Name = dc.Ports[i].PortName;
                }
            }
        }
    }
}
