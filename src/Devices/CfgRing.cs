/*
 * Gives indexed access to the ring configs inside a shared config list, and defines a minimal port
 * group holding a port index and a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class RingList
    {
        List<BaseConfig> Configs;
        public RingList(List<BaseConfig> cfg)
        {
            Configs = cfg;
        }

        public RingBaseConfig this[int idx]
        {
            get
            {
                // Single throws InvalidOperationException if no ring config, or more than one, has
                // that Index.
                return Configs.Where(c => c is RingBaseConfig).Where(c => (c as RingBaseConfig).Index == idx).Single() as RingBaseConfig;
            }
        }

        public int Count
        {
            get
            {
                // The list is held by reference and counted on each call, so the count follows
                // later changes to it.
                return Configs.Where(c => c is RingBaseConfig).Count();
            }
        }
    }

    public class PortBaseGroup : IPortConfig
    {
        int _portidx;
        /// <summary>
        /// Implemented explicitly, so PortIndex is reachable only through an IPortConfig reference.
        /// </summary>
        int IPortConfig.PortIndex { get { return _portidx; } set { _portidx = value; } }

        string _pname;
        public string PortName { get { return _pname; } set { _pname = value; } }
    }
}
