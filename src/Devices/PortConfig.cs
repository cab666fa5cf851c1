/*
 * Assembles per-port configuration objects through virtual factories that return null by default,
 * so each subclass opts in by overriding only the factories its hardware supports. GetConfigs
 * drops the nulls and copies PortIndex and PortName onto each IPortConfig. The 6097 chain adds
 * ATU, VLAN and statistics objects. The 100Tx class adds PHY status, PHY control and rate objects,
 * and the PoE classes add power objects. Each SetConfigRW matches exact runtime types, binds their
 * properties to register accessors and passes anything it does not handle to its parent.
 */
namespace Rensatix.Devices {

	// Defines how to create configuration instances for PORT4 device version
	public class CfgCreatorPort : CfgCreator
	{
		int _portIdx; // port index (0..N)
		int[] _portRemap; // map of port indexes to specific definitions (how to convert _portIdx into number of port in device; port out of index)
				
		
		// Constructor
		public CfgCreatorPort(int idx, int[] remap)
		{
			// The array is stored by reference, so later changes by the caller change what
			// GetPortOffset returns.
			_portIdx = idx;
			_portRemap = remap;
		}
		
		public string PortName {
			set; get;
		}
				
		// Gets required port index
		protected int PortIndex {
			get {
				return _portIdx;
			}
		}
		
		// Gets port remap array, which corresponds to _portIdx
		protected int[] PortRemap {
			get {
				return _portRemap;
			}
		}
		
		// returns port offset (used in switch browser), which corresponds to idx
		protected int GetPortOffset(int idx)
		{
			// Example: with remap {3,4,5,6}, index 2 gives offset 5 and index 4 throws. A negative
			// index passes this test and fails at the array access with IndexOutOfRangeException
			// instead.
			if (idx< PortRemap.Length) {
				return PortRemap[idx];
			} else { // idx out of the range PortRemap
				throw new System.Exception("Wrong port index");
			}
		}

		public override System.Collections.Generic.List<BaseConfig> GetConfigs()
		{
			System.Collections.Generic.List<BaseConfig> res = base.GetConfigs();
			// The new objects are gathered separately first so that nulls from factories that were
			// not overridden can be skipped before anything is merged into the base list.
			System.Collections.Generic.List<BaseConfig> tmp_res = new System.Collections.Generic.List<BaseConfig>();

			tmp_res.Add(NewStatus());
			tmp_res.Add(NewControl());

			tmp_res.Add(NewVlan());
			tmp_res.Add(NewPriority());
			tmp_res.Add(NewAtu());
			tmp_res.Add(NewPoeControl());
			tmp_res.Add(NewPoeStatus());
			tmp_res.Add(NewStats());

			// HasRateLimit must be set to false before GetConfigs is called if the rate objects
			// are to be left out.
			if (HasRateLimit) {
				tmp_res.Add(NewRateIn());
				tmp_res.Add(NewRateOut());
			}
			
			for (int i = 0; i < tmp_res.Count; i++) {
				BaseConfig cfg = tmp_res[i];
				if (cfg == null) continue;

				// Configs that do not implement IPortConfig are still added, but they receive no
				// port index or name.
				if (cfg is IPortConfig) {
					(cfg as IPortConfig).PortIndex = PortIndex;
					(cfg as IPortConfig).PortName = PortName;
				}
								
				res.Add(cfg);
			}			
			
			return res;
		}
		

		protected virtual PortBaseStatus NewStatus() 
		{
			return null;
		}

		protected virtual PortControlBaseConfig NewControl()
		{
			return null;
		}
		
		protected virtual PortVlanBaseConfig NewVlan()
		{
			return null;
		}

		protected virtual PortPriorityBaseConfig NewPriority()
		{
			return null;

		}

		/// <summary>
		/// This field is read only by GetConfigs and defaults to true.
		/// </summary>
		public bool HasRateLimit = true;
		
		protected virtual PortAtuBaseConfig NewAtu()
		{
			return null;
		}

		protected virtual PortRateInBaseConfig NewRateIn()
		{
			return null;
		}
		
		protected virtual PortRateOutBaseConfig NewRateOut()
		{
			return null;
		}
		
		protected virtual PortPoeBaseStatus NewPoeStatus()
		{
			return null;
		}
		
		protected virtual PortPoeBaseConfig NewPoeControl()
		{
			return null;
		}
		
		protected virtual PortStatsBaseStatus NewStats()
		{
			return null;
		}
	}
	
	/// <summary>
	/// Supplies the ATU, VLAN and statistics objects. The rate branches in SetConfigRW take effect
	/// only when a subclass's factories return the 6097 rate types, as the 100Tx class does.
	/// </summary>
	public class CfgCreatorPort6097 : CfgCreatorPort
	{
		public CfgCreatorPort6097(int idx, int[] remap): base(idx, remap) 
		{
			
		}
		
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
			if (c.GetType().Equals(typeof(PortAtu6097Config))) {
				PortAtu6097Config cc = (PortAtu6097Config)c;
				// Address 16 plus the port offset selects the register block for the port. For
				// example, offset 2 gives address 18. The Bools accessor also receives the whole
				// remap array.
				SetCfgRW(() => cc.PortAssociation, new PgmRegSwitchBools(PortRemap, 16 + GetPortOffset(PortIndex), 11, 11, 0)); 
				SetCfgRW(() => cc.LearnDisable, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 6, 11)); 
				
				SetCfgRW(() => cc.MapUsingDa, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 8, 7)); 
				// The mode accessors take the bare offset without adding 16, unlike the
				// single-register accessors around them.
				SetCfgRW(() => cc.EgressMode, new PgmRegSwitchAtu6097Mode(GetPortOffset(PortIndex))); 
				return;

			} else if (c.GetType().Equals(typeof(PortVlan6097Config))) {
				PortVlan6097Config cc = (PortVlan6097Config)c;
				SetCfgRW(() => cc.Membership, new PgmRegSwitchBools(PortRemap, 16 + GetPortOffset(PortIndex), 6, 11, 0)); 
				// Priority, ForceVid and DefaultVid all read register 7 of the same port block,
				// split into bits 15 to 13, bit 12 and bits 11 to 0.
				SetCfgRW(() => cc.Priority, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 7, 15, 13)); 
				SetCfgRW(() => cc.ForceVid, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 7, 12)); 
				SetCfgRW(() => cc.DefaultVid, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 7, 11, 0)); 
				
				SetCfgRW(() => cc.Mode, new PgmRegSwitchVlan6097Mode(GetPortOffset(PortIndex)));
				SetCfgRW(() => cc.DiscardTag, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 8, 9)); 
				SetCfgRW(() => cc.DiscardUnTag, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 8, 8)); 
				return;

			} else if (c.GetType().Equals(typeof(PortStats6097Status))) {
				PortStats6097Status cc = (PortStats6097Status)c;
				// Only TotalIn ORs 0x80 into the offset; for example, offset 3 becomes 0x83. Every
				// other counter passes the plain offset together with its own counter number.
				SetCfgRW(() => cc.TotalIn, new PgmPortStats(GetPortOffset(PortIndex) | 0x80, 0));			
				SetCfgRW(() => cc.TotalOut, new PgmPortStats(GetPortOffset(PortIndex), 0xE));			

				SetCfgRW(() => cc.UnicastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x4));			
				SetCfgRW(() => cc.UnicastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x10));			
				SetCfgRW(() => cc.BroadcastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x6));			
				SetCfgRW(() => cc.BroadcastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x13));			
				SetCfgRW(() => cc.MulticastIn, new PgmPortStats(GetPortOffset(PortIndex), 0x7));			
				SetCfgRW(() => cc.MulticastOut, new PgmPortStats(GetPortOffset(PortIndex), 0x12));			
						
				return;

			} else if (c.GetType().Equals(typeof(PortRateIn6097Config))) {
				PortRateIn6097Config cc = (PortRateIn6097Config)c;
				// Both inbound settings use the same accessor type, told apart by selector 0 or 1,
				// while the outbound limit uses selector 1 of its own type.
				SetCfgRW(() => cc.Limit, new PgmRateIn6097(GetPortOffset(PortIndex), 0));
				SetCfgRW(() => cc.RateLimit, new PgmRateIn6097(GetPortOffset(PortIndex), 1));
				return;

			} else if (c.GetType().Equals(typeof(PortRateOut6097Config))) {
				PortRateOut6097Config cc = (PortRateOut6097Config)c;
				SetCfgRW(() => cc.Limit, new PgmRateOut6097(GetPortOffset(PortIndex), 1));
				return;

			} else {
				base.SetConfigRW(c);
			}
		}
	}
	
	
	/// <summary>
	/// Adds PHY status, PHY control and the 6097 rate objects to the ATU, VLAN and statistics
	/// objects it inherits.
	/// </summary>
	public class CfgCreatorPort100Tx6097 : CfgCreatorPort6097
	{
		public CfgCreatorPort100Tx6097(int idx, int[] remap): base(idx, remap) 
		{			
		}
				
		protected override PortBaseStatus NewStatus() 
		{
			return new PortStatus100Tx();
		}
		
		protected override PortControlBaseConfig NewControl()
		{
			return new PortControl100TxConfig();
		}

		protected override PortRateInBaseConfig NewRateIn()
		{
			return new PortRateIn6097Config();
		}
		
		protected override PortRateOutBaseConfig NewRateOut()
		{
			return new PortRateOut6097Config();
		}
		
		
		protected override void SetConfigRW(BaseConfig c) 
		{
			if (c.GetType().Equals(typeof(PortStatus100Tx))) {
				PortStatus100Tx cc = (PortStatus100Tx)c;
				// Of the two objects created by this class, only the status object turns its read
				// cache off. The control config keeps whatever default it has.
				cc.SetReadCache(false);
				
				// Registers 0 (control), 1 (status) and 4 (advertisement) at these bit positions
				// match the standard IEEE 802.3 PHY register layout. Registers 16 and 17 lie in
				// the vendor-specific range.
				SetCfgRW(() => cc.Link, new PgmRegPhy(GetPortOffset(PortIndex), 1, 2)); 
				SetCfgRW(() => cc.AnDone, new PgmRegPhy(GetPortOffset(PortIndex), 1, 5)); 
				SetCfgRW(() => cc.Mdi, new PgmRegPhy(GetPortOffset(PortIndex), 17, 6)); 
				// Speed and ForcedSpeed use dedicated accessor types that take only the port
				// offset, not a register and bit.
				SetCfgRW(() => cc.Speed, new PgmRegPhyStatus100TxSpeed(GetPortOffset(PortIndex))); 
			
			} else if (c.GetType().Equals(typeof(PortControl100TxConfig))) {
				PortControl100TxConfig cc = (PortControl100TxConfig)c;			
				SetCfgRW(() => cc.AutoMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 5)); 
				SetCfgRW(() => cc.ForcedMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 4)); 
				SetCfgRW(() => cc.PowerDown, new PgmRegPhy(GetPortOffset(PortIndex), 0, 11)); 
				SetCfgRW(() => cc.AutoNeg, new PgmRegPhy(GetPortOffset(PortIndex), 0, 12)); 
				SetCfgRW(() => cc.ForcedSpeed, new PgmRegPhyControl100TxSpeed(GetPortOffset(PortIndex))); 
				SetCfgRW(() => cc.Advertise100Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 8)); 
				SetCfgRW(() => cc.Advertise100Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 7)); 
				SetCfgRW(() => cc.Advertise10Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 6)); 
				SetCfgRW(() => cc.Advertise10Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 5)); 
				
			} else {			
				base.SetConfigRW(c);
			}
		}
	}

	/// <summary>
	/// Adds PoE status and control objects. Unlike the switch and PHY mappings, these address block
	/// 31 with the raw PortIndex rather than the remapped offset.
	/// </summary>
	public class CfgCreatorPort100TxPoe6097 : CfgCreatorPort100Tx6097
	{
		public CfgCreatorPort100TxPoe6097(int idx, int[] remap): base(idx, remap) 
		{			
		}

		protected override PortPoeBaseStatus NewPoeStatus()
		{
			return new PortPoe2384Status();
		}
		
		protected override PortPoeBaseConfig NewPoeControl()
		{
			return new PortPoe2384V14Config();
		}
		
		protected override void SetConfigRW(BaseConfig c) 
		{
			if (c.GetType().Equals(typeof(PortPoe2384Status))) {
				PortPoe2384Status cc = (PortPoe2384Status)c;
				cc.SetReadCache(false);

				// Active and DoRestart below are bound to the same location, 31 and PortIndex with
				// bit 0.
				SetCfgRW(() => cc.Active, new PgmRegSwitch(31, PortIndex, 0));
				SetCfgRW(() => cc.Voltage, new PgmPoeStatus(PortIndex, 0));
				SetCfgRW(() => cc.Current, new PgmPoeStatus(PortIndex, 1));
				SetCfgRW(() => cc.Temperature, new PgmPoeStatus(PortIndex, 2));

			} else if (c.GetType().Equals(typeof(PortPoe2384V14Config))) {
				PortPoe2384V14Config cc = (PortPoe2384V14Config)c;
				cc.SetReadCache(false);

				// For example, at PortIndex 2, Enabled uses register 18 while DoRestart uses
				// register 2.
				SetCfgRW(() => cc.Enabled, new PgmRegSwitch(31, 16 + PortIndex, 0));
				SetCfgRW(() => cc.DoRestart, new PgmRegSwitch(31, PortIndex, 0));

			} else {
				base.SetConfigRW(c);
			}

		}
	}
	
	/// <summary>
	/// Creates the same status type as its parent but a V24 control object. Its SetConfigRW handles
	/// only the V24 control, so the status object is bound by the parent's branch.
	/// </summary>
	class CfgCreatorPort100TxPoe6097v024 : CfgCreatorPort100TxPoe6097
	{
		public CfgCreatorPort100TxPoe6097v024(int idx, int[] remap): base(idx, remap) 
		{			
		}
		
		protected override PortPoeBaseStatus NewPoeStatus()
		{
			return new PortPoe2384Status();
		}
		
		protected override PortPoeBaseConfig NewPoeControl()
		{
			return new PortPoe2384V24Config();
		}
		
		protected override void SetConfigRW(BaseConfig c) 
		{
			if (c.GetType().Equals(typeof(PortPoe2384V24Config))) {
				PortPoe2384V24Config cc = (PortPoe2384V24Config)c;
				cc.SetReadCache(false);

				
				// The V24 layout places each setting in its own block of 16 registers. For
				// example, at PortIndex 3, DoRestart is at 3, Enabled at 19, IgnoreDiscovery at 35
				// and EnabledPoePlus at 51.
				SetCfgRW(() => cc.IgnoreDiscovery, new PgmRegSwitch(31, 32 + PortIndex, 0));
				SetCfgRW(() => cc.Enabled, new PgmRegSwitch(31, 16 + PortIndex, 0));
				SetCfgRW(() => cc.EnabledPoePlus, new PgmRegSwitch(31, 48 + PortIndex, 0));
				SetCfgRW(() => cc.DoRestart, new PgmRegSwitch(31, PortIndex, 0));

			} else {
				base.SetConfigRW(c);
			}

		}
	}

} // namespace Rensatix.Devices
