/*
 * Builds a device's configuration list in a fixed order in InitConfig: each Add step appends
 * config objects to the shared Configs list, then binds their properties to Pgm read/write objects
 * through SetCfgRW. Inputs, outputs and remap entries use one flat index. The first entries belong
 * to the device itself ("DEV") and the rest fall into expansion blocks of 7, 6 or 8, from which
 * the name, expansion number and pin are derived. Version chooses between creator variants and
 * decides which IP-watch, remap-switch, temperature and supply configs end up in the list. The
 * list wrappers are built over Configs after their entries are added.
 */
using System;
using Rensatix.Devices;
using System.Linq;
namespace Rensatix.Devices
{
	public class DeviceLan485: DeviceIxnerenIp,
	IEthernetConfig,
	IInputsList,
	IOutputsList,
	IRemapList,
	ISegmentsList,
	ISupplyConfig,
	IBusConfig,
	IIpWatchList
	{
		
		InputPinList _inputs;
		OutputPinList _outputs;
		RemapList _remap;
		SegmentList _segments;
		IpWatchList _ipWatch;
		
		/// <summary>
		/// 105 is 15 blocks of 7, so expansion inputs are named EXP1 to EXP15.
		/// </summary>
		protected int TotalInputsExp = 105;
		
		
		/// <summary>
		/// 90 is 15 blocks of 6 outputs.
		/// </summary>
		int TotalOutputsExp = 90;
		
		
		/// <summary>
		/// Remap entries before this count are device entries; the rest are split into expansion
		/// blocks of 8.
		/// </summary>
		int TotalRemapDev = 2;
		
		
		/// <summary>
		/// 120 is 15 blocks of 8 remap entries.
		/// </summary>
		int TotalRemapExp = 120;
		
		
		public DeviceLan485()
		: base()
		{
		}
		public DeviceLan485(int v)
		: base(v)
		{
		}
		public DeviceLan485(int v, string con)
		: base(v, con)
		{
		}
		public DeviceLan485(int v, Connection con)
		: base(v, con)
		{
		}
		/// <summary>
		/// The base configs go first so the removals below can find TemperatureBoardStatus and
		/// SupplyBaseStatus; each Single throws unless exactly one such config is present at that
		/// moment.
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
			// From version 20, an output remap switch and eight IP-watch switches (0–7) are added,
			// the IpWatch list is built over them, and the Lan485 temperature board replaces the
			// removed one.
			if (Version >= 20) {
				var cIpOutRemap = new CfgCreatorOutputRemapSwitch();
				AddFromCreator(cIpOutRemap);
				for (int i = 0; i < 8; i++) {
					var c = new CfgCreatorIpWatchSwitch(i, false);
					AddFromCreator(c);
				}
				this._ipWatch = new IpWatchList(this.Configs);
				for (int i = 0; i < IpWatch.Count; i++) {
					var c = IpWatch[i];
				}
				this.Configs.Remove(this.Configs.OfType<TemperatureBoardStatus>().Single());
				var cTmp = new CfgCreatorTemperatureBoardLan485();
				AddFromCreator(cTmp);
			}
			else {
				// Below version 20 both status configs are removed with no replacement, and
				// _ipWatch stays null.
				this.Configs.Remove(this.Configs.OfType<TemperatureBoardStatus>().Single());
				this.Configs.Remove(this.Configs.OfType<SupplyBaseStatus>().Single());
			}
		}
		
		/// <summary>
		/// The threshold here is version 21, not the 20 used by InitConfig and AddBus.
		/// </summary>
		protected virtual void AddEthernet()
		{
			if (Version >= 21) {
				var ceth = new CfgCreatorEthernetLan485V21();
				AddFromCreator(ceth);
			}
			else {
				var ceth = new CfgCreatorEthernetLan485V9();
				AddFromCreator(ceth);
			}
		}
		
		public EthernetLan485V9Config Ethernet {
			// Throws unless exactly one EthernetLan485V9Config is in Configs.
			get { return this.Configs.Where(c => c is EthernetLan485V9Config).Single() as EthernetLan485V9Config; }
		}
		
		
		/// <summary>
		/// Eight flags named 1–8; used as the InputSegments template for remap entries.
		/// </summary>
		protected virtual MultiBools GetInputSegmentsMultiBools()
		{
			var res = new MultiBools(new bool[8]);
			for (int i = 0; i < res.Count; i++) {
				res[i].Name = string.Format("{0}",(i + 1));
			}
			return res;
		}
		
		/// <summary>
		/// Sixteen flags named 0–15, with flag 0 renamed "D"; remap entries and segments share this
		/// OutputDevices template.
		/// </summary>
		protected virtual MultiBools GetOutputDevicesMultiBools()
		{
			var res = new MultiBools(new bool[16]);
			for (int i = 0; i < res.Count; i++) {
				res[i].Name = string.Format("{0}",(i));
			}
			res[0].Name = "D";
			return res;
		}
		
		/// <summary>
		/// Six flags named 1–6, the same count as the outputs per expansion block in GetOutputName.
		/// </summary>
		protected virtual MultiBools GetOutputPinsMultiBools()
		{
			var res = new MultiBools(new bool[6]);
			for (int i = 0; i < res.Count; i++) {
				res[i].Name = string.Format("{0}",(i + 1));
			}
			return res;
		}
		
		#region Inputs
		
		protected void AddInputCfg(InputPinBaseConfig c, int idx)
		{
			c.Index = idx;
			c.PinName = GetInputName(idx);
			c.PinDevice = GetInputDevice(idx);
			AddCfg(c);
		}
		
		/// <summary>
		/// With TotalInputsDev 2: idx 1 → IN2; idx 2 → exp 0 → IN1; idx 8 → exp 6 → TAMPER; idx 9 →
		/// 7 % 7 = 0 → IN1 of the next block.
		/// </summary>
		protected virtual string GetInputName(int idx)
		{
			if (idx < TotalInputsDev) {
				return string.Format("IN{0}",(idx + 1));
			}
			else {
				var exp = idx - TotalInputsDev;
				exp = exp % 7;
				if (exp == 6) {
					return string.Format("TAMPER");
				}
				else {
					return string.Format("IN{0}",(exp + 1));
				}
			}
		}
		
		/// <summary>
		/// Gives idx 2–8 → EXP1 and idx 9 → EXP2, matching the blocks in GetInputName.
		/// </summary>
		protected virtual string GetInputDevice(int idx)
		{
			if (idx < TotalInputsDev) {
				return "DEV";
			}
			else {
				var expIdx = idx - TotalInputsDev;
				return string.Format("EXP{0}",((expIdx / 7) + 1));
			}
		}
		
		public virtual int TotalInputs {
			get { return TotalInputsDev + TotalInputsExp; }
		}
		
		protected virtual int TotalInputsDev {
			get { return 2; }
		}
		
		/// <summary>
		/// Pin within its block; together with GetInputExp it addresses the Pgm objects in
		/// SetInputRW.
		/// </summary>
		protected int GetInputPin(int idx)
		{
			if (idx < TotalInputsDev) {
				return idx;
			}
			else {
				var exp = idx - TotalInputsDev;
				return exp % 7;
			}
		}
		
		/// <summary>
		/// 0 means the device itself; expansions count from 1. For example, idx 9 → (7 / 7) + 1 =
		/// 2.
		/// </summary>
		protected int GetInputExp(int idx)
		{
			if (idx < TotalInputsDev) {
				return 0;
			}
			else {
				var exp = idx - TotalInputsDev;
				return (exp / 7) + 1;
			}
		}
		
		protected void AddInputs()
		{
			// Each config is added before SetInputRW binds it, and the wrapper is built only after
			// every input is in Configs.
			for (int i = 0; i < TotalInputs; i++) {
				var c = CreateInput(i);
				AddInputCfg(c, i);
				SetInputRW(c, i);
			}
			this._inputs = new InputPinList(this.Configs);
		}
		
		protected virtual InputPinBaseConfig CreateInput(int idx)
		{
			return new InputPinRingIoConfig();
		}
		
		protected virtual void SetInputRW(InputPinBaseConfig c, int idx)
		{
			// The cast relies on CreateInput returning InputPinRingIoConfig. A subclass that
			// returns another type from CreateInput must also override this method, or cc is null.
			var cc = c as InputPinRingIoConfig;
			SetCfgRW(() => cc.Description, new PgmPinDescription(0, GetInputExp(idx), GetInputPin(idx), 76));
			SetCfgRW(() => cc.Negation, new PgmInputConfig(0, GetInputExp(idx), GetInputPin(idx), 64));
			SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, GetInputExp(idx), GetInputPin(idx), 64));
		}
		
		public InputPinList Inputs {
			get { return this._inputs; }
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
		/// For example, idx 2 → OUT1 and idx 7 → OUT6, both on EXP1; idx 8 → OUT1 on EXP2.
		/// </summary>
		protected virtual string GetOutputName(int idx)
		{
			if (idx < TotalOutputsDev) {
				return string.Format("OUT{0}",(idx + 1));
			}
			else {
				var exp = idx - TotalOutputsDev;
				return string.Format("OUT{0}",((exp % 6) + 1));
			}
		}
		
		protected virtual string GetOutputDevice(int idx)
		{
			if (idx < TotalOutputsDev) {
				return "DEV";
			}
			else {
				var expIdx = idx - TotalOutputsDev;
				return string.Format("EXP{0}",((expIdx / 6) + 1));
			}
		}
		
		public virtual int TotalOutputs {
			get { return TotalOutputsDev + TotalOutputsExp; }
		}
		
		protected virtual int TotalOutputsDev {
			get { return 2; }
		}
		
		/// <summary>
		/// Same scheme as the inputs with a block size of 6; idx 8 → pin 0 on expansion 2.
		/// </summary>
		protected int GetOutputPin(int idx)
		{
			if (idx < TotalOutputsDev) {
				return idx;
			}
			else {
				var exp = idx - TotalOutputsDev;
				return exp % 6;
			}
		}
		
		protected int GetOutputExp(int idx)
		{
			if (idx < TotalOutputsDev) {
				return 0;
			}
			else {
				var exp = idx - TotalOutputsDev;
				return (exp / 6) + 1;
			}
		}
		
		protected void AddOutputs()
		{
			for (int i = 0; i < TotalOutputs; i++) {
				var c = CreateOutput(i);
				AddOutputCfg(c, i);
				SetOutputRW(c, i);
			}
			this._outputs = new OutputPinList(this.Configs);
		}
		
		protected virtual OutputPinBaseConfig CreateOutput(int idx)
		{
			return new OutputPinRingIoConfig();
		}
		
		protected virtual void SetOutputRW(OutputPinBaseConfig c, int idx)
		{
			// As in SetInputRW, the cast needs CreateOutput to return OutputPinRingIoConfig.
			var cc = c as OutputPinRingIoConfig;
			SetCfgRW(() => cc.Description, new PgmPinDescription(1, GetOutputExp(idx), GetOutputPin(idx), 76));
			SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
			SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 1, 66));
			SetCfgRW(() => cc.Override, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 2, 66));
			SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
		}
		
		public OutputPinList Outputs {
			get { return this._outputs; }
		}
		
		#endregion
		
		
		#region Remap
		
		/// <summary>
		/// Each MultiBools template is attached before AddCfg and before SetRemapRW binds the same
		/// fields.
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
		/// Device entries 0 and 1 are IN1 and IN2; the default case is reached only if
		/// TotalRemapDev grows. Expansion entries cycle through IN1–IN6, TAMPER, ACTIVE: idx 8 → 6
		/// → TAMPER, idx 9 → ACTIVE, idx 10 → 8 % 8 = 0 → IN1 on EXP2.
		/// </summary>
		protected virtual string GetRemapName(int idx)
		{
			//devices
			if (idx < TotalRemapDev) {
				switch (idx) {
					case 0:
						return string.Format("IN1");
					case 1:
						return string.Format("IN2");
					default:
						return string.Format("IN{0}",(idx + 1));
				}
			}
			else {
				var mod = idx - TotalRemapDev;
				mod = mod % 8;
				switch (mod) {
					case 6:
						return string.Format("TAMPER");
					case 7:
						return string.Format("ACTIVE");
					default:
						return string.Format("IN{0}",(mod + 1));
				}
			}
		}
		
		protected virtual string GetRemapDevice(int idx)
		{
			//devices
			if (idx < TotalRemapDev) {
				return "DEV";
			}
			else {
				var expIdx = idx - TotalRemapDev;
				return string.Format("EXP{0}",((expIdx / 8) + 1));
			}
		}
		
		public virtual int TotalRemap {
			get { return TotalRemapDev + TotalRemapExp; }
		}
		
		/// <summary>
		/// Same block-of-8 split as GetRemapName, so the name and the Pgm address always match.
		/// </summary>
		protected int GetRemapPin(int idx)
		{
			if (idx < TotalRemapDev) {
				return idx;
			}
			else {
				var exp = idx - TotalRemapDev;
				return exp % 8;
			}
		}
		
		protected int GetRemapExp(int idx)
		{
			if (idx < TotalRemapDev) {
				return 0;
			}
			else {
				var exp = idx - TotalRemapDev;
				return (exp / 8) + 1;
			}
		}
		
		protected void AddRemap()
		{
			for (int i = 0; i < TotalRemap; i++) {
				var c = CreateRemap(i);
				AddRemapCfg(c, i);
				SetRemapRW(c, i);
			}
			this._remap = new RemapList(this.Configs);
		}
		
		protected virtual RemapRingIoConfig CreateRemap(int idx)
		{
			return new RemapRingIoConfig();
		}
		
		protected virtual void SetRemapRW(RemapRingIoConfig c, int idx)
		{
			// Every field shares the entry's expansion and pin and differs only in the third
			// argument, 0–4.
			SetCfgRW(() => c.OutputDevices, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 0, 68));
			SetCfgRW(() => c.OutputPins, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 1, 68));
			SetCfgRW(() => c.Negation, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 2, 68));
			SetCfgRW(() => c.Mode, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 3, 68));
			SetCfgRW(() => c.InputSegments, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 4, 68));
		}
		
		public RemapList Remap {
			get { return this._remap; }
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
		
		protected virtual string GetSegmentName(int idx)
		{
			return "";
		}
		
		/// <summary>
		/// Segments get an empty PinName and are told apart only by PinDevice DEV0 to DEV7.
		/// </summary>
		protected virtual string GetSegmentDevice(int idx)
		{
			return string.Format("DEV{0}",idx);
		}
		
		public virtual int TotalSegments {
			get { return 8; }
		}
		
		protected void AddSegments()
		{
			for (int i = 0; i < TotalSegments; i++) {
				var c = CreateSegment(i);
				AddSegmentCfg(c, i);
				SetSegmentRW(c, i);
			}
			this._segments = new SegmentList(this.Configs);
		}
		
		protected virtual SegmentRingIoConfig CreateSegment(int idx)
		{
			return new SegmentRingIoConfig();
		}
		
		protected virtual void SetSegmentRW(SegmentRingIoConfig c, int idx)
		{
			// Unlike remap entries, a segment is addressed by its index alone.
			SetCfgRW(() => c.OutputDevices, new PgmSegment(idx, 0, 78));
			SetCfgRW(() => c.OutputPins, new PgmSegment(idx, 1, 78));
			SetCfgRW(() => c.Negation, new PgmSegment(idx, 2, 78));
			SetCfgRW(() => c.Mode, new PgmSegment(idx, 3, 78));
			SetCfgRW(() => c.Segment, new PgmSegment(idx, 4, 78));
		}
		
		public SegmentList Segments {
			get { return this._segments; }
		}
		
		#endregion
		
		
		#region Supply
		
		protected void AddSupply()
		{
			var c = CreateSupply();
			AddCfg(c);
			SetSupplyRW(c);
		}
		
		protected virtual SupplyPriSecStatus CreateSupply()
		{
			return new SupplyPriSecStatus();
		}
		
		protected virtual void SetSupplyRW(SupplyPriSecStatus c)
		{
			// Primary readings use PgmSupply indices 0–2 and secondary readings use 16–18.
			c.SetReadCache(false);
			SetCfgRW(() => c.PrimaryAvg, new PgmSupply(0));
			SetCfgRW(() => c.PrimaryMin, new PgmSupply(1));
			SetCfgRW(() => c.PrimaryMax, new PgmSupply(2));
			SetCfgRW(() => c.SecondaryAvg, new PgmSupply(16));
			SetCfgRW(() => c.SecondaryMin, new PgmSupply(17));
			SetCfgRW(() => c.SecondaryMax, new PgmSupply(18));
		}
		
		public SupplyPriSecStatus Supply {
			// Throws unless exactly one SupplyPriSecStatus is in Configs.
			get { return this.Configs.Where(c => c is SupplyPriSecStatus).Single() as SupplyPriSecStatus; }
		}
		
		#endregion
		
		#region Bus
		
		protected virtual void AddBus()
		{
			// Version 20 and above takes the V20 bus creator; older versions take V9.
			if (Version >= 20) {
				var cbus = new CfgCreatorBusLan485V20();
				AddFromCreator(cbus);
			}
			else {
				var cbus = new CfgCreatorBusLan485V9();
				AddFromCreator(cbus);
			}
		}
		
		#endregion
		
		/// <summary>
		/// Null for devices below version 20.
		/// </summary>
		public IpWatchList IpWatch {
			get { return this._ipWatch; }
		}
		
		public BusLan485V9Config Bus {
			// Throws unless exactly one BusLan485V9Config is in Configs.
			get { return this.Configs.Where(c => c is BusLan485V9Config).Single() as BusLan485V9Config; }
		}
	}
}
