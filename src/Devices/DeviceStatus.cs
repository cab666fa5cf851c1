/*
 * Keeps a device's status sections and tracks how their values differ from a saved baseline. The
 * constructor takes a copy of every BaseStatus config of the device and attaches this object's
 * read and write handlers to each copy. Each write goes through CfgPropWrite, which keeps three
 * caches keyed by section key and property name. CacheWrite holds every value written.
 * CacheDefault is the baseline, filled only by SaveAsDefault. CacheUpdate holds only the values
 * that differ from that baseline. Caches are turned into SMLConfig objects for XML files or byte
 * arrays, and loaded back, and every write raises ConfigPropertyChanged and then PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.Management;
using Rensatix.Devices;
using Rensatix.Attributes;





namespace Rensatix.Devices
	{
	public class DeviceStatus : INotifyPropertyChanged
		{
		/// <summary>
		/// Holds only the copies made in the constructor, and each copy is wired to CfgPropRead and
		/// CfgPropWrite.
		/// </summary>
		public List<BaseConfig> Configs;
		
		PortsList _ports;
		
		/// <summary>
		/// CfgPropWrite compares against this baseline, and only SaveAsDefault changes it, by
		/// copying CacheWrite.
		/// </summary>
		ConfigCache CacheDefault = new ConfigCache();
		/// <summary>
		/// Gets every value passed to CfgPropWrite, whether or not it differs from the baseline.
		/// </summary>
		ConfigCache CacheWrite = new ConfigCache();
		/// <summary>
		/// Holds only the values that differ from CacheDefault; IsChanged reads it and ClearUpdate
		/// replaces it.
		/// </summary>
		public ConfigCache CacheUpdate = new ConfigCache();
			
		public DeviceStatus(Device d)
			{
			BaseConfig [] cfgs = d.GetConfigs();
			List<BaseConfig> cfg_list = new List<BaseConfig>();

				foreach(BaseConfig c in cfgs)
					{
					// Sections that are not BaseStatus are skipped, so Configs and the Ports list
					// see status sections only.
					if(!(c is BaseStatus))continue;

					// The copy, not the device's own config, gets the handlers, so writes here are
					// recorded in this object's caches.
					BaseConfig c_new = c.CreateNew(true);
					c_new.ReadFunc = this.CfgPropRead;
					c_new.WriteFunc = this.CfgPropWrite;
					
					
					cfg_list.Add(c_new);
					}
								
			Configs = cfg_list;

			// Ports stays null for devices that do not implement IPortsList.
			if(d is IPortsList)
				{
				IPortsList ipl = (IPortsList)d;
				List<string> pnames = new List<string>();
				
				for(int u = 0; u < ipl.Ports.Count; u++)
					{
					pnames.Add(ipl.Ports[u].PortName);
					}
				
				// Receives the port count, the already filtered Configs and the port names in the
				// device's port order.
				_ports = new PortsList(ipl.Ports.Count, this.Configs, pnames.ToArray());
				}
			}

		
		/// <summary>
		/// Matches each section to the device's configs by Key, and a section with zero or several
		/// matches is left as it was.
		/// </summary>
		public void CopyFromDevice(Device dev)
			{
			BaseConfig [] cfgs = dev.GetConfigs();
				foreach(BaseConfig c in Configs)
					{
					IEnumerable<BaseConfig> e1= cfgs.Where(
													mc => mc.Key.Equals(
														c.Key
														)
													);
					
					if(e1.Count() != 1) continue;
					
					// Port traffic counters and PoE readings are reset to zero or false instead of
					// copied, and only when a match was found.
					if(c is PortStats6097Status)
						{
						PortStats6097Status ps = c as PortStats6097Status;
						ps.BroadcastIn=0;
						ps.BroadcastOut=0;
						ps.MulticastIn=0;
						ps.MulticastOut=0;
						ps.TotalIn=0;
						ps.TotalOut=0;
						ps.UnicastIn=0;
						ps.UnicastOut=0;
						}
					else if(c is PortPoe2384Status)
						{
						PortPoe2384Status ps = c as PortPoe2384Status;
						ps.Active=false;
						ps.Current=0;
						ps.Temperature=0;
						ps.Voltage=0;
						}
					else
						{
						c.CopyFrom(e1.Single()); 
						}
					}
			}
		
		/// <summary>
		/// Writes each cached property into the section whose Key equals the cache name, skipping
		/// names that match no section or several sections.
		/// </summary>
		public void CopyFromCache(ConfigCache cc)
			{
			foreach(KeyValuePair<string, Dictionary<string, object>> kvp in cc)
				{
				IEnumerable<BaseConfig> e1= Configs.Where(mc => mc.Key.Equals(kvp.Key) );
				
				if(e1.Count()!=1) continue;
				
				BaseConfig c = e1.Single();
				foreach(KeyValuePair<string, object> pkvp in cc[kvp.Key])
					{
					c.WriteProperty(pkvp.Key, pkvp.Value);
					}
				}
			}
		
		/// <summary>
		/// Returns the one section of this type, or null when there is none or more than one;
		/// DynamicMacList, Ring, Temperature and SfpStatus follow the same rule.
		/// </summary>
		public SupplyPriSecStatus Supply
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is SupplyPriSecStatus);
				if(ien.Count() != 1) 
					return null;
				return ien.Single() as SupplyPriSecStatus;
				}
			}
			
		public DynamicMacListStatus DynamicMacList 
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is DynamicMacListStatus);
				if(ien.Count() != 1) 
					return null;
				return ien.Single() as DynamicMacListStatus;
				}
			}
			
		public RingIxnerenStatus Ring
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is RingIxnerenStatus);
				if(ien.Count() != 1) 
					return null;
				return ien.Single() as RingIxnerenStatus;
				}
			}
		
		/// <summary>
		/// Unlike the single-section properties, returns every matching section, and an empty array
		/// when there are none.
		/// </summary>
		public RingBaseIdxStatus[] Rings
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is RingBaseIdxStatus);
				
				List<RingBaseIdxStatus> rbis = new List<RingBaseIdxStatus>();

					foreach(BaseConfig p in ien)
						{
						rbis.Add((RingBaseIdxStatus)p);
						}
					
				RingBaseIdxStatus [] ret = rbis.ToArray();
				return ret;
				}
			}
		
		public TemperatureBoardStatus Temperature
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is TemperatureBoardStatus);
				if(ien.Count() != 1) 
					return null;
				return ien.Single() as TemperatureBoardStatus;
				}
			}
			
		public SfpBaseStatus SfpStatus
			{
			get
				{
				IEnumerable<BaseConfig> ien = Configs.Where( c => c is SfpBaseStatus);
				if(ien.Count() != 1) 
					return null;
				return ien.Single() as SfpBaseStatus;
				}
			}
			
		public PortsList Ports{get{return _ports;}}
			
		/// <summary>
		/// The section argument is not used; the value comes straight from the property descriptor.
		/// </summary>
		public object CfgPropRead(BaseConfig c, PropDescriptor pd)
			{
			return pd.Value;
			}
			
		/// <summary>
		/// The baseline is taken from the values written so far before the update set is cleared,
		/// so later writes are compared against them; the empty name raises PropertyChanged for all
		/// properties.
		/// </summary>
		public void ClearUpdate()
			{
			SaveAsDefault();
			CacheUpdate = new ConfigCache();
			OnProperyChanged("");
			}

		public void SaveAsDefault()
			{
			CacheDefault.CopyFrom(CacheWrite);
			}
		
		public void SaveFileDefault(String fname)
			{
			SaveToFile(fname, CacheDefault);
			}

		public SMLConfig CreateSmlDefault()
			{
			return CreateSmlConfig(CacheDefault);
			}
		
		public SMLConfig CreateSmlUpdate()
			{
			return CreateSmlConfig(CacheUpdate);
			}
		

		
		/// <summary>
		/// Each section becomes an SMLCache and each property an SMLItem holding the runtime type's
		/// full name and its ToString text; for example an int 5 gives Type "System.Int32" and
		/// Value "5".
		/// </summary>
		private SMLConfig CreateSmlConfig(ConfigCache cc)
			{
			SMLConfig res = new SMLConfig();

				foreach( KeyValuePair<string, Dictionary<string, object>> kvp in cc)
					{
					SMLCache smc = new SMLCache();
					
					
					smc.Name = kvp.Key;
					foreach( KeyValuePair<string, object> i in cc[kvp.Key])
						{
						SMLItem si = new SMLItem();
						si.Name = i.Key;
						// The full type name is what LoadCache hands to Type.GetType to choose a
						// parser.
						si.Type = i.Value.GetType().FullName;

						
						if(i.Value is MacAddr)
							{
							si.Value = i.Value.ToString();
							}
						else if(i.Value is IpAddr)
							{
							si.Value = i.Value.ToString();
							}
						else if(i.Value is IpMask)
							{
							si.Value = i.Value.ToString();
							}
						else if(i.Value is MultiBools)
							{
							si.Value = i.Value.ToString();
							}
						else if(i.Value is System.Enum)
							{
							si.Value = i.Value.ToString();
							}
						else if(i.Value.GetType().IsValueType)
							{
							si.Value = i.Value.ToString();
							}
						else if(  i.Value is string)
							{
							si.Value = i.Value.ToString();
							}
						else continue;
						
						smc.Items.Add(si);
						}
					res.Caches.Add(smc);
					}

			return res;
			}
			
		// и сохранить в xml-файл
		public void SaveToFile( string fname,  ConfigCache Cache)
			{
			// File.Create makes the file or overwrites an existing one.
			SMLConfig smlc = CreateSmlConfig(Cache);
			XmlSerializer ser = new XmlSerializer(typeof(SMLConfig));
			
			using(FileStream fs = File.Create(fname))
				{
				ser.Serialize(fs, smlc);
				}
			}
			

			
		/// <summary>
		/// Reverses CreateSmlConfig: "System.Int32" with "5" becomes the int 5, and items whose
		/// type name does not resolve or has no parser here are skipped. A Parse call on malformed
		/// text throws.
		/// </summary>
		public static ConfigCache LoadCache(SMLConfig sml)
			{
			ConfigCache ret = new ConfigCache();
			
				foreach(SMLCache c in sml.Caches)
					{
					// A repeated cache name replaces the earlier dictionary, and a cache whose
					// items are all skipped still appears with an empty dictionary.
					ret[c.Name] = new Dictionary<string, object>();
						foreach(SMLItem w in c.Items)
							{
							object val= null;
							
							Type t  = Type.GetType(w.Type);
							if(t==null) continue;
							if(t.Equals(typeof(IpAddr)))
								{
								val = IpAddr.Parse(w.Value);
								}
							else if(t.Equals(typeof(IpMask)))
								{
								val = IpMask.Parse(w.Value);
								}
							else if(t.Equals(typeof(MacAddr)))
								{
								val = MacAddr.Parse(w.Value);
								}
							else if(t.Equals(typeof(MultiBools)))
								{
								val = MultiBools.Parse(w.Value);
								}
							else if(t.IsEnum)
								{
								val = Enum.Parse(t, w.Value);
								}
							else if(t.Equals(typeof(string)))
								{
								val = w.Value;
								}
							else if(t.Equals(typeof(bool)))
								{
								val = bool.Parse(w.Value);
								}
							else if(t.Equals(typeof(decimal)))
								{
								val = decimal.Parse(w.Value);
								}
							else if(t.Equals(typeof(int)))
								{
								val = int.Parse(w.Value);
								}
							else
								{
								continue;
								}
							
							ret[c.Name][w.Name] = val;
							}
					}
				
			return ret;
			}
			
		/// <summary>
		/// Only returns the loaded cache; applying it to the sections is left to CopyFromCache.
		/// </summary>
		public ConfigCache LoadFromFile(string fname)
			{
			XmlSerializer ser = new XmlSerializer(typeof(SMLConfig));
			SMLConfig smlc;
			
			using(FileStream fs = File.OpenRead(fname))
				{
				object a =  ser.Deserialize(fs);
				smlc = (SMLConfig)a;
				}
				
			ConfigCache Cache = DeviceConfigurator.LoadCache(smlc);
			
			return Cache;
			}
			
		/// <summary>
		/// Turns XML bytes into an SMLConfig, the same way LoadFromFile reads a file.
		/// </summary>
		public static SMLConfig GetSmlFromRes(byte [] bb)
			{
			XmlSerializer ser = new XmlSerializer(typeof(SMLConfig));
			SMLConfig smlc;
			
			using (MemoryStream ms = new MemoryStream(bb))
				{
				object a = ser.Deserialize(ms);
				smlc = (SMLConfig)a;
				}
				
			return smlc;
			}
			
		public static ConfigCache LoadFromRes(byte [] bb)
			{
			return DeviceConfigurator.LoadCache(DeviceConfigurator.GetSmlFromRes(bb));
			}
		
		// это запись из любой секции в устройство
		// в зависимости от состояния кеша флаг обновления ставим или нет
		public void CfgPropWrite(BaseConfig c, PropDescriptor pd, object val)
			{

			// Example: if the baseline holds "A" and "B" is written, "B" goes into CacheUpdate;
			// writing "A" back removes that entry. A property missing from the baseline never
			// reaches CacheUpdate.
			string cls_name = c.Key;
			string pnm = pd.Name;
			
				if(!CacheWrite.ContainsKey(cls_name))
					{
					CacheWrite[cls_name] = new Dictionary<string, object>();
					}
				CacheWrite[cls_name][pnm] = val;
			
				if(CacheDefault.ContainsKey(cls_name))
					{
						if(CacheDefault[cls_name].ContainsKey(pnm))
							{
							if(!CacheWrite[cls_name][pnm].Equals( CacheDefault[cls_name][pnm]))
								{
								if(!CacheUpdate.ContainsKey(cls_name))
									{
									CacheUpdate[cls_name] = new Dictionary<string, object>();
									}
								 CacheUpdate[cls_name][pnm] = val;
								}
							else 
								{
								if(CacheUpdate.ContainsKey(cls_name))
									{
									if(CacheUpdate[cls_name].ContainsKey(pnm))
										{
										CacheUpdate[cls_name].Remove(pnm);
										}
									// An emptied section is removed so that IsChanged, which
									// counts sections, turns false once nothing differs.
									if(CacheUpdate[cls_name].Count == 0)
										{
										CacheUpdate.Remove(cls_name);
										}
									}
								}
							}
					}
				
			// Listeners get the specific property change first and the general notification after
			// it.
			OnConfigPropertyChanged( c, pd.Name, val);
			OnProperyChanged("");
			}

		/// <summary>
		/// True while at least one section in CacheUpdate still differs from the baseline.
		/// </summary>
		public bool IsChanged
			{
			get{return CacheUpdate.Count > 0;}
			}
			
		#region INotifyPropertyChanged


		PropertyChangedEventHandler PropertyChanged_;

		/// <summary>
		/// Add and remove retry with CompareExchange until no other thread has replaced the
		/// delegate between the read and the swap, so concurrent subscriptions are not lost.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
			{
			add
				{
				PropertyChangedEventHandler handler = PropertyChanged_;
				PropertyChangedEventHandler newHandler;
				do
					{
					handler = PropertyChanged_;
					newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(handler, value);
					} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref PropertyChanged_, newHandler, handler));
				}
				remove
				{
				PropertyChangedEventHandler handler = PropertyChanged_;
				PropertyChangedEventHandler newHandler;
				
				do
					{
					handler = PropertyChanged_;
					newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(handler, value);
					} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref PropertyChanged_, newHandler, handler));
				}
			}
			
			public void OnProperyChanged(string n)
				{
				
				// Reading into a local first means an unsubscribe on another thread cannot null
				// the delegate between the check and the call.
				PropertyChangedEventHandler local_changed = PropertyChanged_;
				if (local_changed != null)
					{
					local_changed(this, new PropertyChangedEventArgs(n));
					}	
				}

		#endregion
			
		#region Полное изменение конфигурации
		

		/// <summary>
		/// Backing delegate for ConfigPropertyChanged, updated with the same CompareExchange loop
		/// as PropertyChanged.
		/// </summary>
		ConfigAccess ConfigPropertyChanged_;

		/// <summary>
		/// Occurs when a configuration property value changes.
		/// </summary>
		public event ConfigAccess ConfigPropertyChanged
			{
			add
				{
				ConfigAccess handler = ConfigPropertyChanged_;
				ConfigAccess newHandler;
				do
					{
					handler = ConfigPropertyChanged_;
					newHandler = (ConfigAccess)System.Delegate.Combine(handler, value);
					} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<ConfigAccess>(ref ConfigPropertyChanged_, newHandler, handler));
				}
				remove
				{
				ConfigAccess handler = ConfigPropertyChanged_;
				ConfigAccess newHandler;
				do
					{
					handler = ConfigPropertyChanged_;
					newHandler = (ConfigAccess)System.Delegate.Remove(handler, value);
					} while ((object)handler != (object)System.Threading.Interlocked.CompareExchange<ConfigAccess>(ref ConfigPropertyChanged_, newHandler, handler));
				}
			}
		/// <summary>
		/// Raises the change event for the property.
		/// </summary>
		/// <param name="pname">Name of the property.</param>
		public  void OnConfigPropertyChanged( BaseConfig c, string pname, object val)
			{
			ConfigAccess local_changed = ConfigPropertyChanged_;
			if (local_changed != null)
				local_changed(this, c, pname, val);
			}

		#endregion
		
		
		public void CopyFromSml( SMLConfig sml)
			{
			// Parses the SML through LoadCache and writes the result into matching sections with
			// CopyFromCache.
			CopyFromCache( DeviceConfigurator.LoadCache(sml));
			}
		}



	}
