/*
 * Extends the ring switch with ring I/O. After the base configuration, it adds entries for the
 * device's own inputs, outputs, remap slots and segments plus fifteen expanders, then Ethernet,
 * supply, dynamic MAC and static MAC entries. Each Add* step appends creators to the shared
 * Configs collection, then walks Configs to attach flag templates or labels and wraps it in a
 * typed list exposed by a property. Indices are flat: the device's slots come first, then
 * fixed-size expander blocks. The name, device, pin and expander helpers all split an index the
 * same way. Version picks which Ethernet and remap creators are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rensatix.Properties;

namespace Rensatix.Devices
{
    public class DeviceIxnerenSwitchERing : DeviceIxnerenSwitchRing, IEthernetConfig, IBusConfig, IInputsList, IOutputsList, IRemapList, ISegmentsList, ISupplyConfig, IStaticMacList
    {
        public DeviceIxnerenSwitchERing() {
        }

        public DeviceIxnerenSwitchERing(int v) : base(v) {
        }

        public DeviceIxnerenSwitchERing(int v, string con) : base(v, con) {
        }

        public DeviceIxnerenSwitchERing(int v, Connection con) : base(v, con) {
        }

        /// <summary>
        /// The base configuration is built first and each Add* step post-processes Configs after
        /// appending to it. When NewRemap is true, the I/O, remap and segment entries are skipped
        /// and Inputs, Outputs, Remap and Segments stay null.
        /// </summary>
        protected override void InitConfig() {
            base.InitConfig();
            if (NewRemap) {
            } else {
                AddInputs();
                AddOutputs();
                AddRemap();
                AddSegments();
            }

            // Version 22 and above use the V22 Ethernet creator; lower versions use the other one.
            if (Version >= 22) {
                CfgCreatorEthernetSwitchV22 ethernetSwitch = new CfgCreatorEthernetSwitchV22();
                AddFromCreator(ethernetSwitch);
            } else {
                CfgCreatorEthernetSwitch ethernetSwitch = new CfgCreatorEthernetSwitch();
                AddFromCreator(ethernetSwitch);
            }

            CfgCreatorSupplyPriSec supplyPriSec = new CfgCreatorSupplyPriSec();
            AddFromCreator(supplyPriSec);

            CfgCreatorDynamicMac dynMac = new CfgCreatorDynamicMac(PortRemap, PortNames);
            AddFromCreator(dynMac);

            AddStaticMac();
        }
        
        protected virtual int TotalStaticMac {
            get { return 0; }
        }

        protected virtual bool NewRemap {
            get { return false; }
        }
        /// <summary>
        /// Builds one named flag per port whose remap value is not 99, in port order. Example:
        /// remap {0, 1, 99, 3} with names {A, B, C, D} yields three flags named A, B and D.
        /// </summary>
        protected virtual MultiBools GetStaticMacMultiBools() {
            List<int> staticValue = new List<int>();
            List<string> staticNames = new List<string>();
            for (int i = 0; i < PortRemap.Length; i++) {
                if (PortRemap[i] == 99) {

                } else {
                    staticValue.Add(PortRemap[i]);
                    staticNames.Add(PortNames[i]);
                }
            }
            MultiBools mb = new MultiBools(new bool[staticNames.Count]);
            for (int i = 0; i < mb.Count; i++) {
                mb[i].Name = string.Format("{0}", staticNames[i]);
            }
            return mb;
        }

        public StaticMacList StaticMac {
            get { return _staticMac; }
        }

        StaticMacList _staticMac;

        /// <summary>
        /// With the default TotalStaticMac of 0, no creators are added, yet the template loop and
        /// the StaticMac wrapper still run over Configs.
        /// </summary>
        protected void AddStaticMac() {
            for (int i = 0; i < TotalStaticMac; i++) {
                CfgCreatorStaticMac6097 stack = new CfgCreatorStaticMac6097(i, PortRemap);
                AddFromCreator(stack);
            }
            foreach (StaticMac6097Config cc in Configs.OfType<StaticMac6097Config>()) {
                cc.SetTemplate(() => cc.Memberships, GetStaticMacMultiBools());
            }
            _staticMac = new StaticMacList(Configs);
        }

        /// <summary>
        /// Device inputs put TAMPER in their last slot. Expander inputs come in blocks of seven,
        /// with TAMPER in the seventh slot. With three device inputs, idx 0 gives IN1, idx 2 gives
        /// TAMPER, idx 3 gives IN1, idx 9 gives TAMPER and idx 10 gives IN1 of the next expander.
        /// </summary>
        protected virtual string GetInputName(int idx) {
                if (idx < TotalInputsDev) {
                    if (idx + 1 == TotalInputsDev)
                        return string.Format("TAMPER");
                    else
                        return string.Format("IN{0}", idx + 1);
                } else {
                    int x = idx - TotalInputsDev;
                    x = x % 7;
                    if (x == 6)
                        return string.Format("TAMPER");
                    else
                        return string.Format("IN{0}", x + 1);
                }
        }

        /// <summary>
        /// Expander numbers count from 1: with three device inputs, idx 3–9 give EXP1 and idx 10
        /// gives EXP2.
        /// </summary>
        protected virtual string GetInputDevice(int idx) {
            if (idx < TotalInputsDev)
                return "DEV";
            else {
                int x = idx - TotalInputsDev;
                return string.Format("EXP{0}", (x) / 7 + 1);
            }
        }

        public virtual int TotalInputs {
            get {
                return TotalInputsDev + TotalInputsExp;
            }
        }

        protected virtual int TotalInputsDev {
            get { return 3; }
        }

        /// <summary>
        /// Fifteen expanders of seven inputs each; with three device inputs TotalInputs is 108.
        /// </summary>
        protected int TotalInputsExp = 15 * 7;

        /// <summary>
        /// The last device input maps to pin 6, the same pin as an expander TAMPER. So idx 2 gives
        /// pin 6, while idx 0 and 1 keep pins 0 and 1. Expander inputs take their position within
        /// the block of seven.
        /// </summary>
        protected int GetInputPin(int idx) {
            if (idx < TotalInputsDev) {
                if (idx + 1 == TotalInputsDev)
                    return 6;
                else
                    return idx;
            } else {
                return (idx - TotalInputsDev) % 7;
            }
        }

        /// <summary>
        /// Expander 0 means the device itself; idx 10 gives (10 − 3) / 7 + 1 = 2, matching the EXP2
        /// label.
        /// </summary>
        protected int GetInputExp(int idx) {
            if (idx < TotalInputsDev) {
                return 0;
            } else {
                return (idx - TotalInputsDev) / 7 + 1;
            }
        }

        /// <summary>
        /// Each creator gets the index, expander and pin, plus label and device text from the same
        /// index, so all four helpers must agree on the block size of seven.
        /// </summary>
        protected void AddInputs() {
            for (int i = 0; i < TotalInputs; i++) {
                CfgCreatorInputRingIo r = new CfgCreatorInputRingIo(i, GetInputExp(i), GetInputPin(i));
                r.PinName = GetInputName(i); r.PinDevice = GetInputDevice(i); AddFromCreator(r);
            }
            _inputs = new InputPinList(Configs);
        }

        /// <summary>
        /// Outputs follow the input layout with blocks of six and no tamper slot. With one device
        /// output, idx 0 gives OUT1 on DEV, idx 1 gives OUT1 on EXP1 and idx 7 gives OUT1 on EXP2.
        /// </summary>
        protected virtual string GetOutputName(int idx) {
                if (idx < TotalOutputsDev) {
                    return string.Format("OUT{0}", idx + 1);
                } else {
                    int x = idx - TotalOutputsDev;
                    return string.Format("OUT{0}", x % 6 + 1);
                }
        }

        protected virtual string GetOutputDevice(int idx) {
            if (idx < TotalOutputsDev)
                return "DEV";
            else {
                int x = idx - TotalOutputsDev;
                return string.Format("EXP{0}", (x) / 6 + 1);
            }
        }

        public virtual int TotalOutputs {
            get {
                return TotalOutputsDev + TotalOutputsExp;
            }
        }

        protected virtual int TotalOutputsDev {
            get { return 1; }
        }

        /// <summary>
        /// Fifteen expanders of six outputs each, so TotalOutputs defaults to 91.
        /// </summary>
        int TotalOutputsExp = 15 * 6;

        protected int GetOutputPin(int idx) {
            if (idx < TotalOutputsDev) {
                return idx;
            } else {
                return (idx - TotalOutputsDev) % 6;
            }
        }

        /// <summary>
        /// With one device output, idx 7 gives (7 − 1) / 6 + 1 = 2, matching the EXP2 label and pin
        /// (7 − 1) % 6 = 0.
        /// </summary>
        protected int GetOutputExp(int idx) {
            if (idx < TotalOutputsDev) {
                return 0;
            } else {
                return (idx - TotalOutputsDev) / 6 + 1;
            }
        }

        protected void AddOutputs() {
            for (int i = 0; i < TotalOutputs; i++) {
                CfgCreatorOutputRingIo o = new CfgCreatorOutputRingIo(i, GetOutputExp(i), GetOutputPin(i));
                o.PinName = GetOutputName(i); o.PinDevice = GetOutputDevice(i); AddFromCreator(o);
            }
            _outputs = new OutputPinList(Configs);
        }

        /// <summary>
        /// Eight flags named 1–8, as many as the default TotalSegments.
        /// </summary>
        protected virtual MultiBools GetInputSegmentsMultiBools() {
            MultiBools mb = new MultiBools(new bool[8]);
            for (int i = 0; i < mb.Count; i++) {
                mb[i].Name = string.Format("{0}", i + 1);
            }
            return mb;
        }
        /// <summary>
        /// Sixteen flags: index 0, the expander number GetOutputExp uses for the device, is named
        /// D, and 1–15 cover the fifteen expanders.
        /// </summary>
        protected virtual MultiBools GetOutputDevicesMultiBools() {
            MultiBools mb = new MultiBools(new bool[16]);
            for (int i = 0; i < mb.Count; i++) {
                mb[i].Name = string.Format("{0}", i + 0);
            }
            mb[0].Name = "D";
            return mb;
        }
        /// <summary>
        /// Six flags named 1–6, one per expander output pin.
        /// </summary>
        protected virtual MultiBools GetOutputPinsMultiBools() {
            MultiBools mb = new MultiBools(new bool[6]);
            for (int i = 0; i < mb.Count; i++) {
                mb[i].Name = string.Format("{0}", i + 1);
            }
            return mb;
        }



        /// <summary>
        /// The eight device entries have fixed labels. In each expander block of eight, slot 6 is
        /// TAMPER, slot 7 is ACTIVE and slots 0–5 are IN1–IN6. Example: idx 14 gives x = 6, TAMPER
        /// on EXP1, and idx 16 gives x = 0, IN1 on EXP2.
        /// </summary>
        protected virtual string GetRemapName(int idx) {
            if (idx < TotalRemapDev) {
                switch (idx) {
                    case 0: return string.Format("IN1");
                    case 1: return string.Format("IN2");
                    case 2: return string.Format("PORT6");
                    case 3: return string.Format("PORT7");
                    case 4: return string.Format("RINGOK");
                    case 5: return string.Format("TAMPBACK");
                    case 6: return string.Format("TAMPER");
                    case 7: return string.Format("ACTIVE");
                    default: return string.Format("IN{0}", idx + 1);
                }
            } else {
                int x = idx - TotalRemapDev;
                x %= 8;
                switch (x) {
                    case 6: return string.Format("TAMPER");
                    case 7: return string.Format("ACTIVE");
                    default: return string.Format("IN{0}", x + 1);
                }
            }
        }

        protected virtual string GetRemapDevice(int idx) {
            if (idx < TotalRemapDev)
                return "DEV";
            else {
                int x = idx - TotalRemapDev;
                return string.Format("EXP{0}", (x) / 8 + 1);
            }
        }

        public virtual int TotalRemap {
            get {
                return TotalRemapDev + TotalRemapExp;
            }
        }

        /// <summary>
        /// Eight device entries plus fifteen blocks of eight make TotalRemap 128.
        /// </summary>
        protected int TotalRemapDev = 8;
        int TotalRemapExp = 15 * 8;

        protected int GetRemapPin(int idx) {
            if (idx < TotalRemapDev) {
                return idx;
            } else {
                return (idx - TotalRemapDev) % 8;
            }
        }

        protected int GetRemapExp(int idx) {
            if (idx < TotalRemapDev) {
                return 0;
            } else {
                return (idx - TotalRemapDev) / 8 + 1;
            }
        }

        /// <summary>
        /// Version 23 and above use the second remap creator. The loop after creation treats both
        /// resulting config types alike, attaching the segment, device and pin flag templates to
        /// each.
        /// </summary>
        protected void AddRemap() {
            if (Version >= 23) {
                for (int i = 0; i < TotalRemap; i++) {
                    CfgCreatorRemapRinIo2 r = new CfgCreatorRemapRinIo2(i, GetRemapExp(i), GetRemapPin(i));r.PinName = GetRemapName(i); r.PinDevice = GetRemapDevice(i);AddFromCreator(r);
                }
            } else {
                for (int i = 0; i < TotalRemap; i++) {

                    CfgCreatorRemapRinIo r = new CfgCreatorRemapRinIo(i, GetRemapExp(i), GetRemapPin(i));
                    r.PinName = GetRemapName(i); r.PinDevice = GetRemapDevice(i); AddFromCreator(r);
                }
            }

            foreach (BaseConfig c in Configs) {
                if (c is RemapRingIoConfig) {
                    RemapRingIoConfig cc = (RemapRingIoConfig)c;
                    cc.SetTemplate(() => cc.InputSegments, GetInputSegmentsMultiBools());
                    cc.SetTemplate(() => cc.OutputDevices, GetOutputDevicesMultiBools());
                    cc.SetTemplate(() => cc.OutputPins, GetOutputPinsMultiBools());
                } else if (c is RemapRingIo2Config) {
                    RemapRingIo2Config cc = (RemapRingIo2Config)c;
                    cc.SetTemplate(() => cc.InputSegments, GetInputSegmentsMultiBools());
                    cc.SetTemplate(() => cc.OutputDevices, GetOutputDevicesMultiBools());
                    cc.SetTemplate(() => cc.OutputPins, GetOutputPinsMultiBools());
                }
            }
            _remap = new RemapList(Configs);
        }

        protected virtual string GetSegmentName(int idx) {
            return "";
        }

        protected virtual string GetSegmentDevice(int idx) {
            return string.Format("SEGMENT {0}", idx + 1);
        }

        public virtual int TotalSegments {
            get {
                return 8;
            }
        }

        /// <summary>
        /// Labels are applied after creation from each config's own Index, so index 0 gets an empty
        /// name and the device text SEGMENT 1.
        /// </summary>
        protected void AddSegments() {
            for (int i = 0; i < TotalSegments; i++) {
                CfgCreatorSegment o = new CfgCreatorSegment(i); 
                AddFromCreator(o);
            }
            foreach (BaseConfig c in Configs) {
                if (c is SegmentRingIoConfig) {
                    SegmentRingIoConfig cc = (SegmentRingIoConfig)c;
                    cc.PinName = GetSegmentName(cc.Index);
                    cc.PinDevice = GetSegmentDevice(cc.Index);
                    cc.SetTemplate(() => cc.OutputDevices, GetOutputDevicesMultiBools());
                    cc.SetTemplate(() => cc.OutputPins, GetOutputPinsMultiBools());
                }
            }
            _segments = new SegmentList(Configs);
        }

        /// <summary>
        /// Single demands exactly one config of this type in Configs and throws
        /// InvalidOperationException when there is none or more than one; Bus and Ethernet below
        /// work the same way.
        /// </summary>
        public SupplyPriSecStatus Supply {
            get {
                return Configs.Where(c => c is SupplyPriSecStatus).Single() as SupplyPriSecStatus;
            }
        }
        public BusLan485V9Config Bus {
            get {
                return Configs.Where(c => c is BusLan485V9Config).Single() as BusLan485V9Config;
            }
        }
        public EthernetLan485V9Config Ethernet {
            get {
                return Configs.Where(c => c is EthernetLan485V9Config).Single() as EthernetLan485V9Config;
            }
        }
        public InputPinList Inputs {
            get { return _inputs; }
        }
        public OutputPinList Outputs {
            get { return _outputs; }
        }
        public RemapList Remap {
            get { return _remap; }
        }
        public SegmentList Segments {
            get { return _segments; }
        }

        InputPinList _inputs;
        OutputPinList _outputs;
        RemapList _remap;
        SegmentList _segments;

    }
}
