/*
 * Builds an editable copy of a device's configuration objects and tracks edits to them in three
 * keyed caches. The constructor clones each non-status config, routes its property reads and
 * writes back to this class, drops USB-excluded configs when asked, records read-only properties
 * and builds the list views that match the device's interfaces. Every property write passes
 * through CfgPropWrite, which fills the write cache and keeps the update cache equal to the values
 * that differ from the default cache. Caches can be saved to or loaded from XML through SMLConfig,
 * and UpdateToDevice pushes the update cache onto a live device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.RemapTest;

namespace Rensatix.Devices {
	/// <summary>
	/// Raises PropertyChanged with an empty name after each write or reset, so bound views re-read
	/// every property.
	/// </summary>
	public class DeviceConfigurator : INotifyPropertyChanged {
		public List<BaseConfig> Configs;
		/// <summary>
		/// The list views below are built once in the constructor over the same Configs list; the
		/// interface-dependent ones stay null when the device lacks that interface.
		/// </summary>
		private PortsList _ports;
		private InputPinList _inputs;
		private OutputPinList _outputs;
		private SegmentList _segments;
		private SlotList _slots;
		private RingList _rings;
		private BusList _buses;
		private EthernetList _eths;
		private RemapList _remap;
		private VlanList _vlan;
		private StaticMacList _staticMac;
		private IpWatchList _ipWatch;
		private CmList _cm;


		/// <summary>
		/// Read-only entries are stored as "Key:Prop" strings; IsReadOnly builds the same string,
		/// so both must keep this format.
		/// </summary>
		private void AddReadOnly(BaseConfig c, string prop)  {
			ReadOnly.Add(string.Format("{0}:{1}",c.Key, prop));
		}
		private bool IsReadOnly(BaseConfig c, string prop) {
			string key = string.Format("{0}:{1}", c.Key, prop);
			return ReadOnly.Contains(key);
		}
		public DeviceConfigurator(Device d):this(d,false) {}

		/// <summary>
		/// Filled only in the constructor from properties marked ValueReadOnly.
		/// </summary>
		List<string> ReadOnly = new List<string>();
		public Rem_Device RemDev=null;
		bool IsUsbConfig = false;
		/// <summary>
		/// Configs removed for a USB configuration are kept here rather than discarded.
		/// </summary>
		public List<BaseConfig> usbExclusion = new List<BaseConfig>();
		public DeviceConfigurator(Device d , bool isUsbConf) {
			IsUsbConfig = isUsbConf;
			// If the device is not a DeviceIxneren the cast yields null and the call throws, so
			// RemDev ends up null instead of the constructor failing.
			try {
				RemDev = (d as DeviceIxneren).Rem_CreateDevice();
			} catch {
				RemDev = null;
			}
			var cfgs = d.GetConfigs();
			var cfgsNew = new List<BaseConfig>();
			foreach (var cfg in cfgs) {
				BaseConfig c = cfg;
				// Status objects are skipped; only config objects are cloned and made editable.
				if (c is BaseStatus) continue;
				var newC = c.CreateNew(true);
				// Hooking ReadFunc and WriteFunc makes every property access on the clone go
				// through CfgPropRead and CfgPropWrite.
				newC.ReadFunc = CfgPropRead;
				newC.WriteFunc = CfgPropWrite;
				cfgsNew.Add(newC);
			}
			this.Configs = cfgsNew;

			if (IsUsbConfig) {
				foreach (var cfg in Configs) {
					BaseConfig c = cfg;
					var attr = c.GetType().GetCustomAttributes(typeof(NoUsbConfigAttribute), true).FirstOrDefault() as NoUsbConfigAttribute;
					if (attr != null) {
						usbExclusion.Add(c);
					}
				}
				// Removal happens in a second loop because removing from Configs while enumerating
				// it would throw.
				foreach (var cfg in usbExclusion) {
					BaseConfig c = cfg;
					Configs.Remove(c);
				}
			}
			foreach (var cfg in Configs) {
				BaseConfig c = cfg;
				var props = c.GetType().GetProperties();
				foreach (var pc in props) {
					var attrs = pc.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true);
					if (attrs.Length>0) {
						AddReadOnly(c, pc.Name);
					}
				}
			}
			if (d is IPortsList) {
				IPortsList pd = (IPortsList)d;
				List<string> portNames = new List<string>();
				for (int i = 0; i < pd.Ports.Count; i++) {
					portNames.Add(pd.Ports[i].PortName);
				}
				// Port names are copied in port order, so index i of the names array matches
				// Ports[i].
				_ports = new PortsList(pd.Ports.Count, Configs, portNames.ToArray());
			}
			if (d is ISlotsList) {
				_slots = new SlotList(Configs);
			}
			if (d is IRingList) {
				_rings = new RingList(Configs);
			}
			if (d is IBusList) {
				_buses = new BusList(Configs);
			}
			if (d is IEthernetList) {
				_eths = new EthernetList(Configs);
			}
			if (d is ICmList) {
				_cm = new CmList(Configs);
			}
			_inputs = new InputPinList(Configs);
			_outputs = new OutputPinList(Configs);			
			_segments = new SegmentList(Configs);
			_remap = new RemapList(Configs);
			_vlan = new VlanList(Configs);
			_staticMac = new StaticMacList(Configs);
			_ipWatch = new IpWatchList(Configs);
		}
		/// <summary>
		/// Matches configs by Key; a key found zero times or more than once on the device is
		/// skipped, not copied.
		/// </summary>
		public void CopyFromDevice(Device dev) {
			var devCfgs = dev.GetConfigs();
			foreach (BaseConfig mc in Configs) {
				var devs = from dc in devCfgs where dc.Key.Equals(mc.Key) select dc;
				if( devs.Count() != 1) {
					continue;
				}
				var devC = devs.Single();
				mc.CopyFrom(devC);
			}
		}
		/// <summary>
		/// Values are written through each config's WriteProperty; cache entries whose key matches
		/// no config, or several, are ignored.
		/// </summary>
		public void CopyFromCache(ConfigCache cc) {
			foreach(var item in cc) {
				var dcs = from c in Configs where c.Key.Equals(item.Key) select c;
				if (dcs.Count() != 1) {
					continue;
				}
				var dc = dcs.Single();
				var obj = cc[item.Key];
				foreach (var x in obj) {
					dc.WriteProperty(x.Key, x.Value);
				}
			}
		}

		public void UpdateToDevice(Device dev) {
			CopyCacheToDevice(CacheUpdate, dev);
		}
		/// <summary>
		/// Each value is first recorded as the new default and then written to the matching device
		/// config, so after a push the default cache agrees with the device for those properties.
		/// </summary>
		private void CopyCacheToDevice(ConfigCache cc, Device dev) {
			var devCfgs = dev.GetConfigs();
			foreach (var item in cc) {
				var dcs = from c in devCfgs where c.Key.Equals(item.Key) select c;
				if (dcs.Count() != 1) {
					continue;
				}
				var dc = dcs.Single();
				foreach (var p in cc[item.Key]) {
					CacheDefault[item.Key][p.Key] = p.Value;
					dc.WriteProperty(p.Key, p.Value);
				}
			}
		}
		/// <summary>
		/// Each single-config accessor below returns null when there is no matching config or more
		/// than one.
		/// </summary>
		public BasicIxnerenConfig Basic {
			get {
				var basic = Configs.Where(c => c is BasicIxnerenConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (BasicIxnerenConfig) basic.Single();
			}
		}
		public OutputRemapBaseConfig OutputRemap {
			get {
				var basic = Configs.Where(c => c is OutputRemapBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (OutputRemapBaseConfig)basic.Single();
			}
		}
		public SecurityIxnerenConfig Security {
			get {
				var basic = Configs.Where(c => c is SecurityIxnerenConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (SecurityIxnerenConfig)basic.Single();
			}
		}
		public IpIxnerenConfig Ip {
			get {
				var basic = Configs.Where(c => c is IpIxnerenConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (IpIxnerenConfig)basic.Single();
			}
		}
		public DnsBaseConfig Dns {
			get {
				var basic = Configs.Where(c => c is DnsBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (DnsBaseConfig)basic.Single();
			}
		}
		public RingIxnerenConfig Ring {
			get {
				var basic = Configs.Where(c => c is RingIxnerenConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (RingIxnerenConfig)basic.Single();
			}
		}
		/// <summary>
		/// Returns null when none match, otherwise every matching config in list order.
		/// </summary>
		public AudioBaseConfig[] AudioBase {
			get {
				var basic = Configs.Where(c => c is AudioBaseConfig);
				if (basic.Count() == 0) {
					return null;
				} else return basic.Cast<AudioBaseConfig>().ToArray();
			}
		}

		public SntpConfig Sntp {
			get {
				var basic = Configs.Where(c => c is SntpConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (SntpConfig)basic.Single();
			}
		}
		public SmtpBaseConfig Smtp {
			get {
				var basic = Configs.Where(c => c is SmtpBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (SmtpBaseConfig)basic.Single();
			}
		}
		public EthernetBaseConfig Ethernet {
			get {
				var basic = Configs.Where(c => c is EthernetBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (EthernetBaseConfig)basic.Single();
			}
		}
		public BusBaseConfig Bus {
			get {
				var basic = Configs.Where(c => c is BusBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (BusBaseConfig)basic.Single();
			}
		}
		public RadiusBaseConfig Radius {
			get {
				var basic = Configs.Where(c => c is RadiusBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (RadiusBaseConfig)basic.Single();
			}
		}
		public SnmpBaseConfig Snmp {
			get {
				var basic = Configs.Where(c => c is SnmpBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (SnmpBaseConfig)basic.Single();
			}
		}
		public IgmpBaseConfig Igmp {
			get {
				var basic = Configs.Where(c => c is IgmpBaseConfig);
				if (basic.Count() != 1) {
					return null;
				} else return (IgmpBaseConfig)basic.Single();
			}
		}
		public PortsList Ports {
			get {
				return _ports;
			}
		}
		public InputPinList Inputs {
			get {
				return _inputs;
			}
		}
		public OutputPinList Outputs {
			get { return _outputs;}
		}
		public SegmentList Segments {
			get { return _segments; }
		}
		public SlotList Slots {
			get { return _slots; }
		}
		public RingList Rings {
			get { return _rings; }
		}
		public BusList Buses {
			get { return _buses; }
		}
		public EthernetList Eths {
			get { return _eths; }
		}
		public RemapList Remap {
			get { return _remap; }
		}

		public VlanList Vlan { get {
			return _vlan;
		} }

		public StaticMacList StaticMac {
			get { return _staticMac; }
		}

		public IpWatchList IpWatch {
			get { return _ipWatch; }
		}

		public CmList Cm {
			get { return _cm; }
		}

		public object CfgPropRead(BaseConfig c, PropDescriptor pd) {
			return pd.Value;
		}

		/// <summary>
		/// Promotes all written values to defaults, then empties the update cache, so IsChanged
		/// becomes false.
		/// </summary>
		public void ClearUpdate() {
			SaveAsDefault();
			CacheUpdate = new ConfigCache();
			OnProperyChanged("");
		}

		public void SaveAsDefault() {
			CacheDefault.CopyFrom(CacheWrite);
		}
		public void SaveFileDefault(string fname) {
			SaveToFile(fname, CacheDefault);
		}
		/// <summary>
		/// Starts from the defaults and overlays the pending updates, so the file holds the values
		/// the device would have after UpdateToDevice.
		/// </summary>
		public void SaveFileDefaultUpdate(string fname) {
			var cache = new ConfigCache();
			cache.CopyFrom(CacheDefault); 
			cache.CopyFromUpdate(CacheUpdate);
			SaveToFile2(fname, cache);
		}
		public SMLConfig CreateSmlDefault() {			
			return CreateSmlConfig(CacheDefault);
		}
		public SMLConfig CreateSmlUpdate() {
			return CreateSmlConfig(CacheUpdate);
		}
		/// <summary>
		/// Each value is stored as text with its type's full name so LoadCache can rebuild it;
		/// reference types other than string and the listed address, mask, multi-value and remap
		/// types are left out.
		/// </summary>
		private SMLConfig CreateSmlConfig(ConfigCache cc) {
			var cfg = new SMLConfig();
			foreach (var ccitem in cc) {
				var cache = new SMLCache();
				
				cache.Name = ccitem.Key;
				foreach (var item in cc[ccitem.Key]) {
					var smlitem = new SMLItem();
					smlitem.Name = item.Key;
					smlitem.Type = item.Value.GetType().FullName;
					if (item.Value is MacAddr) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is IpAddr) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is IpMask) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is MultiBools) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is MultiEnums) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is RemapRow) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value.GetType().IsEnum) {
						smlitem.Value = item.Value.ToString();
					} else  if (item.Value.GetType().IsValueType) {
						smlitem.Value = item.Value.ToString();
					} else if (item.Value is string) {
						smlitem.Value = item.Value.ToString();
					} else {
						continue;
					}
					cache.Items.Add(smlitem);
				}
				cfg.Caches.Add(cache);
			}
			return cfg;
		}

		public void SaveToFile(string fname, ConfigCache Cache) {
			var cfg = CreateSmlConfig(CacheDefault);
			var xs = new XmlSerializer(typeof(SMLConfig));
			using(var f = File.Create(fname)) {
				xs.Serialize(f, cfg);
			}
		}
		public void SaveToFile2(string fname, ConfigCache Cache) {
			var cfg = CreateSmlConfig(Cache);
			var xs = new XmlSerializer(typeof(SMLConfig));
			using(var f = File.Create(fname)) {
				xs.Serialize(f, cfg);
			}
		}


		/// <summary>
		/// Only the types tested here are rebuilt; a value type saved by CreateSmlConfig other than
		/// bool, decimal or int, or a type name that does not resolve, is dropped. Every cache name
		/// still gets a dictionary, even when all its items are dropped.
		/// </summary>
		public static ConfigCache LoadCache(SMLConfig sml) {
			var cc = new ConfigCache();
			foreach(var cache in sml.Caches) {
				cc[cache.Name] = new Dictionary<string, object>();
				foreach(var item in cache.Items) {
					object val = null;

					var t = Type.GetType(item.Type);
					if (t == null) {
						continue;
					}
					if (t.Equals(typeof(IpAddr))) {
						val = IpAddr.Parse(item.Value);
					} else if (t.Equals(typeof(IpMask))) {
						val = IpMask.Parse(item.Value);
					}  else if (t.Equals(typeof(MacAddr))) {
						val = MacAddr.Parse(item.Value);
					} else if (t.Equals(typeof(MultiBools))) {
						val = MultiBools.Parse(item.Value);
					} else if (t.Equals(typeof(MultiEnums))) {
						val = MultiEnums.Parse(item.Value);
					} else if (t.Equals(typeof(RemapRow))) {
						val = RemapRow.Parse(item.Value);
					} else if (t.IsEnum) {
						val = Enum.Parse(t, item.Value);
					} else if (t.Equals(typeof(string))) {
						val = item.Value;
					} else if (t.Equals(typeof(bool))) {
						val = bool.Parse(item.Value);
					} else if (t.Equals(typeof(decimal))) {
						val = decimal.Parse(item.Value);
					} else if (t.Equals(typeof(int))) {
						val = int.Parse(item.Value);
					} else
						continue;
					cc[cache.Name][item.Name] = val;
				}
			}
			return cc;
		}

		public ConfigCache LoadFromFile(string fname) {
			SMLConfig sml;
			var xs = new XmlSerializer(typeof(SMLConfig));
			using (var f = File.OpenRead(fname))
			using (var r = XmlReader.Create(f, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
				sml = (SMLConfig)xs.Deserialize(r);
			}
			return LoadCache(sml);
		}
		public static SMLConfig GetSmlFromRes(byte[] bb) {
			SMLConfig sml;
			var xs = new XmlSerializer(typeof(SMLConfig));
			using (var f = new MemoryStream(bb)) {
				sml = (SMLConfig)xs.Deserialize(f);
			}
			return sml;
		}
		/// <summary>
		/// Parses an in-memory XML resource into a cache, without the reader settings used by
		/// LoadFromFile.
		/// </summary>
		public static ConfigCache LoadFromRes(byte[] bb) {
			return LoadCache(GetSmlFromRes(bb));
		}

		/// <summary>
		/// CacheDefault holds the baseline values, CacheWrite the last value written for each
		/// property, and CacheUpdate only those written values that differ from the baseline.
		/// </summary>
		private ConfigCache CacheDefault = new ConfigCache();
		private ConfigCache CacheWrite = new ConfigCache();
		public ConfigCache CacheUpdate = new ConfigCache();
		/// <summary>
		/// A read-only property accepts its first write and ignores every later one. Example:
		/// default Speed is 100; writing 10 puts Speed=10 in CacheUpdate; writing 100 back removes
		/// it, and the config's entry is dropped once empty, so IsChanged reflects only real
		/// differences. A property with no default is stored in CacheWrite but never enters
		/// CacheUpdate.
		/// </summary>
		public void CfgPropWrite(BaseConfig c, PropDescriptor pd, object val) {
			var cfgname = c.Key;
			var propname = pd.Name;
			if (c is RemapRingIoConfig) {
				c.ToString();
			}
			if (!CacheWrite.ContainsKey(cfgname)) {
				CacheWrite[cfgname] = new Dictionary<string, object>();
			}
			if (CacheWrite[cfgname].ContainsKey(propname)) {
				if (IsReadOnly(c, propname))
					return;
			}
			CacheWrite[cfgname][propname] = val;

			if (CacheDefault.ContainsKey(cfgname)) {
				if (CacheDefault[cfgname].ContainsKey(propname)) {
					if (!CacheWrite[cfgname][propname].Equals(CacheDefault[cfgname][propname])) {
						if (!CacheUpdate.ContainsKey(cfgname)) {
							CacheUpdate[cfgname] = new Dictionary<string, object>();
						}
						CacheUpdate[cfgname][propname] = val;
					} else {
						if (CacheUpdate.ContainsKey(cfgname)) {
							if (CacheUpdate[cfgname].ContainsKey(propname)) {
								CacheUpdate[cfgname].Remove(propname);
							}
							if (CacheUpdate[cfgname].Count==0) {
								CacheUpdate.Remove(cfgname);
							}
						}
					}
				}	
			}
			OnConfigPropertyChanged(c, pd.Name, val);
			OnProperyChanged("");
		}
		/// <summary>
		/// True while at least one config has a pending difference from its default.
		/// </summary>
		public bool IsChanged {
			get {
				return (CacheUpdate.Count>0);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public void OnProperyChanged(string n) {
			var handler = this.PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(n));
			}
		}
		public event ConfigAccess ConfigPropertyChanged;
		public void OnConfigPropertyChanged(BaseConfig c, string pname, object val) {
			var handler = this.ConfigPropertyChanged;
			if (handler != null) {
				handler(this, c, pname, val);
			}
		}

		/// <summary>
		/// Converts the SML data with LoadCache and writes it through the configs, so the values
		/// pass through the normal property write path.
		/// </summary>
		public void CopyFromSml(SMLConfig sml) {
			CopyFromCache(DeviceConfigurator.LoadCache(sml));
		}
	}
}
