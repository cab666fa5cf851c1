/*
 * Read-only view over a shared config list that exposes only its BusBaseConfig entries, counted
 * and looked up by their Index value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Rensatix;

namespace Rensatix.Devices
{
	public class BusList
	{
		private List<BaseConfig> Configs;

		public BusList (List<BaseConfig> cfg)
		{
			this.Configs = cfg;
		}

		public BusBaseConfig this [int idx] {
			get {
                // idx is matched against each entry's Index, not its list position, and Single
                // throws if no bus config has that Index or if two share it.
                return Configs.Where(c => c is BusBaseConfig && (c as BusBaseConfig).Index == idx).Single() as BusBaseConfig;
			}
		}

		public int Count {
			get {
				return this.Configs.Where (c => c is BusBaseConfig).Count ();
			}
		}
	}
}
