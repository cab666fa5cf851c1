/*
 * Views the input pin configs inside a shared list by their Index; each access rescans the list,
 * and the indexer throws unless exactly one config matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
	public class InputPinList
	{
		List<BaseConfig> Configs;
		
		public InputPinList(List<BaseConfig> cfg)
		{
			this.Configs = cfg;
		}
		
		public InputPinBaseConfig this[int idx] {
			get { return this.Configs.Where(c => c is InputPinBaseConfig && (c as InputPinBaseConfig).Index == idx).Single() as InputPinBaseConfig; }
		}
		
		public int Count {
			get { return (this.Configs.Where(c => c is InputPinBaseConfig)).Count(); }
		}
	}
}
