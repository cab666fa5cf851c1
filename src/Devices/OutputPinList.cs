/*
 * Presents the output-pin entries of a shared config list as an indexed collection, filtering the
 * list on every access so that later changes to it show up.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Rensatix.Devices;

namespace Rensatix.Devices
{

	public class OutputPinList
	{
        List<BaseConfig> Configs = null;

        public OutputPinList(List<BaseConfig> cfg)
        {
            this.Configs= cfg;
        }

        public OutputPinBaseConfig this[int idx]
        {
            get {
                // Single throws unless exactly one output pin has this Index.
                return this.Configs.Where(c => c is OutputPinBaseConfig && (c as OutputPinBaseConfig).Index == idx).Single() as OutputPinBaseConfig;
            }
        }

        public int Count
        { 
            get {
                return this.Configs.Where(c => c is OutputPinBaseConfig).Count();
            }
        }
	}
}
