/*
 * Builds this device's configuration by adding entries to the inherited Configs collection through
 * creator objects, choosing entries by firmware Version. From version 32 on, it builds supply,
 * DNS, SNMP, IP watch, SNTP, SMTP, bus and Ethernet entries, then traps and remap rows. Below 32,
 * it builds ring I/O inputs, outputs, remap and segment entries, then swaps in version-specific
 * bus, Ethernet and temperature entries. Flat indices map to an expander number and pin through
 * fixed group sizes: 7 inputs, 6 outputs and 8 remap entries. Typed list wrappers and properties
 * expose the added entries after InitConfig has run.
 */
using Rensatix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
	public class DeviceLan485Mini : DeviceIxnerenIp, IEthernetConfig, IInputsList, IOutputsList, IRemapList, ISegmentsList, ISupplyConfig, IBusConfig
	{
		/// <summary>
		/// AddInputs, AddOutputs, AddRemap and AddSegments assign these wrappers. InitConfig does
		/// not call those methods on its version 32+ path, so there these four fields stay null and
		/// the matching properties return null.
		/// </summary>
		InputPinList _inputs;
		OutputPinList _outputs;
		RemapList _remap;
		SegmentList _segments;
		/// <summary>
		/// Set on both InitConfig paths right after the eight IP watch switch entries are added;
		/// AddExtension reads its Count.
		/// </summary>
		IpWatchList _ipWatch;

		public DeviceLan485Mini() { }

		public DeviceLan485Mini(int v) : base(v) { }

		public DeviceLan485Mini(int v, string con) : base(v, con) { }

		public DeviceLan485Mini(int v, Connection con) : base(v, con) { }

		/// <summary>
		/// 105 expansion inputs in groups of 7, 90 outputs in groups of 6 and 120 remap entries in
		/// groups of 8 each give 15 expanders. TotalRemapDev puts 2 on-board remap entries ahead of
		/// them.
		/// </summary>
		protected int TotalInputsExp = 105;
		int TotalOutputsExp = 90;
		int TotalRemapDev = 2;
		int TotalRemapExp = 120;

		protected override void InitConfig()
		{
			base.InitConfig();

			// Version 32 and above take this branch and return early, skipping the pin, remap and
			// segment lists of the older layout.
			if (Version >= 32)
			{
				CfgCreatorSupplyPriSec cfgCSup_1 = new CfgCreatorSupplyPriSec();
				AddFromCreator(cfgCSup_1);


				CfgCreatorDnsIxneren cfgCDnsIxneren_1 = new CfgCreatorDnsIxneren();
				AddFromCreator(cfgCDnsIxneren_1);


				CfgCreatorSnmp cfgCSnmp_1 = new CfgCreatorSnmp();
				AddFromCreator(cfgCSnmp_1);

				// Adds eight IP watch switches, indices 0-7, each with an empty name. The watch
				// list must be built after them and before AddExtension, which sizes its IP watch
				// traps from IpWatch.Count.
				for (int i = 0; i < 8; ++i)
				{
					string name = "";
					CfgCreatorIpWatchSwitch cfgCIpWatch_1 = new CfgCreatorIpWatchSwitch(i, false, name);
					AddFromCreator(cfgCIpWatch_1);
				}

				_ipWatch = new IpWatchList(Configs);

				CfgCreatorSntpV49 cfgCSntp_1 = new CfgCreatorSntpV49();
				AddFromCreator(cfgCSntp_1);


				CfgCreatorSmtpV28 cfgCSmtp_1 = new CfgCreatorSmtpV28();
				AddFromCreator(cfgCSmtp_1);


				// Version 99 gets its own bus layout; every other version from 32 up uses the V32
				// bus.
				if (Version == 99)
				{
					CfgCreatorBusMiniLan485V99 cfgCBus2_1 = new CfgCreatorBusMiniLan485V99(0);
					AddFromCreator(cfgCBus2_1);
				}
				else
				{
					CfgCreatorBusMiniLan485V32 cfgCBus2_2 = new CfgCreatorBusMiniLan485V32(0);
					AddFromCreator(cfgCBus2_2);
				}

				CfgCreatorEthernetMiniLan485V31 cfgCEthernet2_1 = new CfgCreatorEthernetMiniLan485V31(0);
				AddFromCreator(cfgCEthernet2_1);


				CfgCreatorEthernetSwitchIoV41 cfgCEthernetSw_1 = new CfgCreatorEthernetSwitchIoV41();
				AddFromCreator(cfgCEthernetSw_1);


				// Adds traps and remap rows, and depends on _ipWatch having been set above.
				AddExtension();

				return;
			}

			// Older layout: each pin method builds its list wrapper from Configs right after
			// adding its own entries.
			AddInputs();
			AddOutputs();
			AddRemap();
			AddSegments();

			CfgCreatorBusSwitchEV22 cfgCBusEv_1 = new CfgCreatorBusSwitchEV22();
			AddFromCreator(cfgCBusEv_1);

			if (Version >= 29)
			{
				// Replaces the bus entry; Single throws unless exactly one BusBaseConfig is in
				// Configs at this point. For example, version 30 ends with the V29 bus and version
				// 25 keeps EV22.
				Configs.Remove(Configs.OfType<BusBaseConfig>().Single());

				CfgCreatorBusMiniLan485V29 cfgCBusLan485_1 = new CfgCreatorBusMiniLan485V29();
				AddFromCreator(cfgCBusLan485_1);
			}

			// Versions 26-31 get the V26 Ethernet entry, earlier ones the V22 switch entry.
			if (Version >= 26)
			{
				CfgCreatorEthernetLanMiniV26 cfgCEtherLan_1 = new CfgCreatorEthernetLanMiniV26();
				AddFromCreator(cfgCEtherLan_1);
			}
			else
			{
				CfgCreatorEthernetSwitchV22 cfgCEthernetSw_1 = new CfgCreatorEthernetSwitchV22();
				AddFromCreator(cfgCEthernetSw_1);
			}

			CfgCreatorSupplyPriSec cfgCSupply_1 = new CfgCreatorSupplyPriSec();
			AddFromCreator(cfgCSupply_1);

			for (int i = 0; i < 8; ++i)
			{
				CfgCreatorIpWatchSwitch cfgCIpWatch_2 = new CfgCreatorIpWatchSwitch(i, false);
				AddFromCreator(cfgCIpWatch_2);
			}

			_ipWatch = new IpWatchList(Configs);

			// Swaps the temperature board entry for this device's variant; Single throws unless
			// exactly one TemperatureBoardStatus exists.
			Configs.Remove(Configs.OfType<TemperatureBoardStatus>().Single());

			CfgCreatorTemperatureBoardLan485 cfgCTempBoard_1 = new CfgCreatorTemperatureBoardLan485();
			AddFromCreator(cfgCTempBoard_1);
		}


		/// <summary>
		/// Single throws if Configs holds no EthernetLan485V9Config or more than one; the as-cast
		/// then returns it typed.
		/// </summary>
		public EthernetLan485V9Config Ethernet
		{
			get { return Configs.Where(c => c is EthernetLan485V9Config).Single() as EthernetLan485V9Config; }
		}

		/// <summary>
		/// Template of 8 input-segment flags labelled 1..8, attached to remap entries.
		/// </summary>
		protected virtual MultiBools GetInputSegmentsMultiBools()
		{
			MultiBools templ = new MultiBools(new bool[8]);
			for (int i = 0; i < templ.Count; ++i)
			{
				templ[i].Name = string.Format("{0}", i + 1);
			}
			return templ;
		}
		/// <summary>
		/// Template of 16 output-device flags labelled D, 1, 2 ... 15; the loop first names slot 0
		/// "0", then it is renamed to D.
		/// </summary>
		protected virtual MultiBools GetOutputDevicesMultiBools()
		{
			MultiBools templ = new MultiBools(new bool[16]);
			for (int i = 0; i < templ.Count; ++i)
			{
				templ[i].Name = string.Format("{0}", i);
			}
			templ[0].Name = "D";
			return templ;
		}
		/// <summary>
		/// Template of 6 output-pin flags labelled 1..6, matching the 6 outputs per expander.
		/// </summary>
		protected virtual MultiBools GetOutputPinsMultiBools()
		{
			MultiBools templ = new MultiBools(new bool[6]);
			for (int i = 0; i < templ.Count; ++i)
			{
				templ[i].Name = string.Format("{0}", i + 1);
			}
			return templ;
		}


		/// <summary>
		/// Sets the index and the derived labels on a config from CreateInput before adding it; the
		/// output, remap and segment counterparts below follow the same pattern.
		/// </summary>
		protected void AddInputCfg(InputPinBaseConfig c, int idx)
		{
			c.Index = idx;
			c.PinName = GetInputName(idx);
			c.PinDevice = GetInputDevice(idx);
			AddCfg(c);
		}
		/// <summary>
		/// Indices below TotalInputsDev are on-board inputs; the rest split into groups of 7 per
		/// expander, whose seventh slot is TAMPER. With TotalInputsDev 0, idx 13 gives 13 % 7 = 6,
		/// so TAMPER, and idx 8 gives IN2.
		/// </summary>
		protected virtual string GetInputName(int idx)
		{
			if (idx < TotalInputsDev)
			{
				return string.Format("IN{0}", idx + 1);
			}
			int x_idx = idx - TotalInputsDev;
			x_idx = x_idx % 7;
			if (x_idx == 6) { return string.Format("TAMPER"); }
			return string.Format("IN{0}", x_idx + 1);
		}
		/// <summary>
		/// The expander label is 1-based: idx 13 gives 13 / 7 + 1, so EXP2.
		/// </summary>
		protected virtual string GetInputDevice(int idx)
		{
			if (idx < TotalInputsDev) { return "DEV"; }
			int x_idx = idx - TotalInputsDev;
			return string.Format("EXP{0}", x_idx / 7 + 1);
		}

		/// <summary>
		/// Gives 105 with the defaults, since TotalInputsDev is 0. Overriding TotalInputsDev adds
		/// on-board inputs and shifts every expansion index.
		/// </summary>
		public virtual int TotalInputs
		{
			get { return TotalInputsDev + TotalInputsExp; }
		}
		protected virtual int TotalInputsDev
		{
			get { return 0; }
		}
		/// <summary>
		/// GetInputPin gives the pin within its group (0-6 for expansion inputs), and GetInputExp
		/// gives the 1-based expander, with 0 meaning on-board. Both must stay in step with
		/// GetInputName and GetInputDevice.
		/// </summary>
		protected int GetInputPin(int idx)
		{
			if (idx < TotalInputsDev)
				return idx;

			return (idx - TotalInputsDev) % 7;
		}
		protected int GetInputExp(int idx)
		{
			if (idx < TotalInputsDev)
				return 0;

			return (idx - TotalInputsDev) / 7 + 1;
		}
		/// <summary>
		/// Adds one ring I/O input entry per index, with expander, pin and labels derived from that
		/// index. The wrapper is built after the loop so it sees every entry.
		/// </summary>
		protected void AddInputs()
		{
			for (int i = 0; i < TotalInputs; ++i)
			{
				CfgCreatorInputRingIo cfgC = new CfgCreatorInputRingIo(i, GetInputExp(i), GetInputPin(i));
				cfgC.PinName = GetInputName(i);
				cfgC.PinDevice = GetInputDevice(i);
				AddFromCreator(cfgC);
			}

			_inputs = new InputPinList(Configs);
		}

		protected virtual InputPinBaseConfig CreateInput(int idx) { return new InputPinRingIoConfig(); }
		/// <summary>
		/// Casts to InputPinRingIoConfig, so it needs an input of that type such as CreateInput
		/// returns. Each property is bound to a program accessor addressed by expander and pin; the
		/// description accessor takes first argument 0 for inputs, while outputs use 1.
		/// </summary>
		protected virtual void SetInputRW(InputPinBaseConfig c, int idx)
		{
			InputPinRingIoConfig cc = (InputPinRingIoConfig)c;
			SetCfgRW(() => cc.Description, new PgmPinDescription(0, GetInputExp(idx), GetInputPin(idx), 76));
			SetCfgRW(() => cc.Negation, new PgmInputConfig(0, GetInputExp(idx), GetInputPin(idx), 64));
			SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, GetInputExp(idx), GetInputPin(idx), 64));
		}
		public InputPinList Inputs
		{
			get { return _inputs; }
		}


		protected void AddOutputCfg(OutputPinBaseConfig c, int idx)
		{
			c.Index = idx;
			c.PinName = GetOutputName(idx);
			c.PinDevice = GetOutputDevice(idx);
			AddCfg(c);
		}
		/// <summary>
		/// On-board outputs count up from OUT1; expansion outputs repeat OUT1..OUT6 per expander.
		/// With TotalOutputsDev 0, idx 7 gives 7 % 6 + 1, so OUT2 on EXP2.
		/// </summary>
		protected virtual string GetOutputName(int idx)
		{
			if (idx < TotalOutputsDev)
				return string.Format("OUT{0}", idx + 1);

			int x_idx = idx - TotalOutputsDev;
			return string.Format("OUT{0}", x_idx % 6 + 1);
		}
		protected virtual string GetOutputDevice(int idx)
		{
			if (idx < TotalOutputsDev) { return "DEV"; }
			int x_idx = idx - TotalOutputsDev;
			return string.Format("EXP{0}", x_idx / 6 + 1);
		}
		/// <summary>
		/// Gives 90 with the defaults; on-board outputs come first when TotalOutputsDev is
		/// overridden.
		/// </summary>
		public virtual int TotalOutputs
		{
			get { return TotalOutputsDev + TotalOutputsExp; }
		}
		protected virtual int TotalOutputsDev
		{
			get { return 0; }
		}
		protected int GetOutputPin(int idx)
		{
			if (idx < TotalOutputsDev)
				return idx;

			return (idx - TotalOutputsDev) % 6;
		}
		protected int GetOutputExp(int idx)
		{
			if (idx < TotalOutputsDev)
				return 0;

			return (idx - TotalOutputsDev) / 6 + 1;
		}
		/// <summary>
		/// Same scheme as AddInputs, with groups of 6 and the output wrapper built after the loop.
		/// </summary>
		protected void AddOutputs()
		{
			for (int i = 0; i < TotalOutputs; ++i)
			{
				CfgCreatorOutputRingIo cfgC = new CfgCreatorOutputRingIo(i, GetOutputExp(i), GetOutputPin(i));
				cfgC.PinName = GetOutputName(i);
				cfgC.PinDevice = GetOutputDevice(i);
				AddFromCreator(cfgC);
			}

			_outputs = new OutputPinList(Configs);
		}

		protected virtual OutputPinBaseConfig CreateOutput(int idx) { return new OutputPinRingIoConfig(); }
		protected virtual void SetOutputRW(OutputPinBaseConfig c, int idx)
		{
			OutputPinRingIoConfig cc = (OutputPinRingIoConfig)c;
			SetCfgRW(() => cc.Description, new PgmPinDescription(1, GetOutputExp(idx), GetOutputPin(idx), 76));

			// Negation, ValueOverride and Override share one output accessor with sub-indices 0, 1
			// and 2; PulseDuration uses the accessor with first argument 1.
			SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
			SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 1, 66));
			SetCfgRW(() => cc.Override, new PgmOutputConfig(0, GetOutputExp(idx), GetOutputPin(idx), 2, 66));

			SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, GetOutputExp(idx), GetOutputPin(idx), 0, 66));
		}
		public OutputPinList Outputs
		{
			get { return _outputs; }
		}


		/// <summary>
		/// Attaches the three flag templates so the entry's bit sets carry named slots before
		/// AddCfg.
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
		/// The first TotalRemapDev indices (2) are on-board IN1 and IN2. After that, each expander
		/// has 8 entries: IN1..IN6, TAMPER, ACTIVE. For example, idx 9 gives 9 - 2 = 7, so ACTIVE
		/// on EXP1, and idx 10 gives 8, so IN1 on EXP2.
		/// </summary>
		protected virtual string GetRemapName(int idx)
		{
			if (idx < TotalRemapDev)
			{
				switch (idx)
				{
					case 0: return string.Format("IN1");
					case 1: return string.Format("IN2");
					default: return string.Format("IN{0}", idx + 1);
				}
			}

			int x_idx = idx - TotalRemapDev;
			x_idx = x_idx % 8;
			switch (x_idx)
			{
				case 6: return string.Format("TAMPER");
				case 7: return string.Format("ACTIVE");
				default: return string.Format("IN{0}", x_idx + 1);
			}
		}
		protected virtual string GetRemapDevice(int idx)
		{
			if (idx < TotalRemapDev) { return "DEV"; }
			int x_idx = idx - TotalRemapDev;
			return string.Format("EXP{0}", x_idx / 8 + 1);
		}
		/// <summary>
		/// Gives 122 from these fields: 2 on-board plus 120 expansion.
		/// </summary>
		public virtual int TotalRemap
		{
			get { return TotalRemapDev + TotalRemapExp; }
		}
		/// <summary>
		/// Gives the pin 0-7 within its expander group; GetRemapExp gives the 1-based expander,
		/// with 0 for on-board. For example, idx 10 gives pin 0 on expander 2.
		/// </summary>
		protected int GetRemapPin(int idx)
		{
			if (idx < TotalRemapDev)
				return idx;

			return (idx - TotalRemapDev) % 8;
		}
		protected int GetRemapExp(int idx)
		{
			if (idx < TotalRemapDev)
				return 0;

			return (idx - TotalRemapDev) / 8 + 1;
		}
		/// <summary>
		/// Adds 122 remap entries, then sets templates on every RemapRingIo2Config now in Configs,
		/// including any present before this call.
		/// </summary>
		protected void AddRemap()
		{
			for (int i = 0; i < TotalRemap; ++i)
			{
				CfgCreatorRemapRinIo2 cfgC = new CfgCreatorRemapRinIo2(i, GetRemapExp(i), GetRemapPin(i));
				cfgC.PinName = GetRemapName(i);
				cfgC.PinDevice = GetRemapDevice(i);

				AddFromCreator(cfgC);
			}

			foreach (var c in Configs)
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

		protected virtual RemapRingIoConfig CreateRemap(int idx) { return new RemapRingIoConfig(); }
		/// <summary>
		/// Binds the five remap properties to one accessor per entry, with sub-indices 0-4.
		/// </summary>
		protected virtual void SetRemapRW(RemapRingIoConfig c, int idx)
		{
			SetCfgRW(() => c.OutputDevices, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 0, 68));
			SetCfgRW(() => c.OutputPins, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 1, 68));
			SetCfgRW(() => c.Negation, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 2, 68));
			SetCfgRW(() => c.Mode, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 3, 68));
			SetCfgRW(() => c.InputSegments, new PgmRemap(GetRemapExp(idx), GetRemapPin(idx), 4, 68));
		}
		public RemapList Remap
		{
			get { return _remap; }
		}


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
		/// Segments get an empty label and a device label DEV0..DEV7 taken from their own Index.
		/// </summary>
		protected virtual string GetSegmentName(int idx) { return ""; }
		protected virtual string GetSegmentDevice(int idx) { return string.Format("DEV{0}", idx); }
		public virtual int TotalSegments
		{
			get { return 8; }
		}
		/// <summary>
		/// Creates 8 segment entries, then labels every SegmentRingIoConfig in Configs by its
		/// Index, not by the loop counter, and attaches the output templates.
		/// </summary>
		protected void AddSegments()
		{
			for (int i = 0; i < TotalSegments; ++i)
			{
				CfgCreatorSegment cfgC = new CfgCreatorSegment(i);
				AddFromCreator(cfgC);
			}

			foreach (var c in Configs)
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


		/// <summary>
		/// Single throws unless Configs holds exactly one SupplyPriSecStatus.
		/// </summary>
		public SupplyPriSecStatus Supply
		{
			get { return Configs.Where(c => c is SupplyPriSecStatus).Single() as SupplyPriSecStatus; }
		}

		/// <summary>
		/// Version 20 and above get the V20 bus entry, older versions V9.
		/// </summary>
		protected virtual void AddBus()
		{
			if (Version >= 20)
			{
				CfgCreatorBusLan485V20 cfgCBus_1 = new CfgCreatorBusLan485V20();
				AddFromCreator(cfgCBus_1);
			}
			else
			{
				CfgCreatorBusLan485V9 cfgCBus_1 = new CfgCreatorBusLan485V9();
				AddFromCreator(cfgCBus_1);
			}
		}


		public IpWatchList IpWatch { get { return _ipWatch; } }

		protected virtual void AddExtension()
		{
			for (int i = 0; i < 5; ++i)
			{
				CfgCreatorTrapDst cfgCTrap = new CfgCreatorTrapDst(i, string.Format("Line {0}", i + 1));
				AddFromCreator(cfgCTrap);
			}

			for (int i = 0; i < TotalInputsDev; ++i)
			{
				CfgCreatorDigin cfgC = new CfgCreatorDigin(i, GetInputName(i));
				AddFromCreator(cfgC);
			}

			for (int i = 0; i < TotalInputsDev; ++i)
			{
				CfgCreatorEzs cfgC = new CfgCreatorEzs(i, string.Format("ALARM{0}", i + 1));
				AddFromCreator(cfgC);
			}

			for (int i = 0; i < TotalOutputsDev; ++i)
			{
				CfgCreatorDigout cfgC = new CfgCreatorDigout(i, GetOutputName(i));
				AddFromCreator(cfgC);
			}

			for (int i = 0; i < TotalInputsDev; ++i)
			{
				CfgCreatorTrapDigin cfgCTrap = new CfgCreatorTrapDigin(i, GetInputName(i));
				AddFromCreator(cfgCTrap);
			}
			for (int i = 0; i < TotalInputsDev; ++i)
			{
				CfgCreatorTrapEzsinAll cfgCTrap = new CfgCreatorTrapEzsinAll(i, string.Format("ALARM{0}", i + 1));
				AddFromCreator(cfgCTrap);
			}

			// Adds one trap per IP watch entry; IpWatch is null unless InitConfig set _ipWatch
			// before this call.
			for (int i = 0; i < IpWatch.Count; ++i)
			{
				CfgCreatorTrapIpWatch cfgCTrap = new CfgCreatorTrapIpWatch(i, string.Format("IP Watchdog {0}", i + 1));
				AddFromCreator(cfgCTrap);
			}

			CfgCreatorTrapBoardV49 cfgCTrapBrd_1 = new CfgCreatorTrapBoardV49();
			AddFromCreator(cfgCTrapBrd_1);

			// Adds 64 remap rows, Row 1..Row 64.
			for (int i = 0; i < 64; ++i)
			{
				CfgCreatorRemap2 cfgRemap = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
				AddFromCreator(cfgRemap);
			}
		}

		/// <summary>
		/// Appends input kinds for the remap test in a fixed order. Kinds backed by configs are
		/// added only when at least one such config exists, carrying that count; EthBin, ExpcBin
		/// and Expc are always added with count 0.
		/// </summary>
		protected override void Rem_UpdateInput(List<Rensatix.RemapTest.Rem_Input_Config> ri)
		{
			if (Configs.OfType<InputDigConfig>().Count() > 0)
				ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputNormal(), Configs.OfType<InputDigConfig>().Count()));
			if (Configs.OfType<InputEzsConfig>().Count() > 0)
				ri.Add(new Rensatix.RemapTest.Rem_Input_Config(new Rensatix.RemapTest.Rem_InputEzs(), Configs.OfType<InputEzsConfig>().Count()));
			ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputEthBin(), 0));
			ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpcBin(), 0));
			if (Configs.OfType<RingBaseConfig>().Count() > 0)
				ri.Add(new Rensatix.RemapTest.Rem_Input_Config(new Rensatix.RemapTest.Rem_InputRing(), Configs.OfType<RingBaseConfig>().Count()));
			if (Configs.OfType<IpWatchSwitchConfig>().Count() > 0)
				ri.Add(new Rensatix.RemapTest.Rem_Input_Config(new Rensatix.RemapTest.Rem_InputWdg(), Configs.OfType<IpWatchSwitchConfig>().Count()));
			ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpc(), 0));
		}
		/// <summary>
		/// Same scheme for outputs: digital outputs and camera tables are added only when present,
		/// with their count, while EthBin, ExpcBin, Email and Expc are always added with count 0.
		/// </summary>
		protected override void Rem_UpdateOutput(List<Rensatix.RemapTest.Rem_Output_Config> ro)
		{
			if (Configs.OfType<OutputDigConfig>().Count() > 0)
				ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputNormal(), Configs.OfType<OutputDigConfig>().Count()));
			if (Configs.OfType<CameraBasicTableConfig>().Count() > 0)
				ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputCamera(), Configs.OfType<CameraBasicTableConfig>().Count()));
			ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEthBin(), 0));
			ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpcBin(), 0));
			ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEmail(), 0));
			ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpc(), 0));
		}

		/// <summary>
		/// Single throws unless Configs holds exactly one BusLan485V9Config.
		/// </summary>
		public BusLan485V9Config Bus { get { return Configs.Where(c => c is BusLan485V9Config).Single() as BusLan485V9Config; } }

	}
}
