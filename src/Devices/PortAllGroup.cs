/*
 * Gives a view of one port over a shared list of configuration and status objects. Each property
 * filters the list by type and by the port index given at construction. It returns the match only
 * when there is exactly one; no match and several matches both give null. Nothing is cached, so
 * each read rescans the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rensatix.Tools;
using Rensatix.Interfaces;
using Rensatix.Devices;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortAllGroup : PortBaseGroup
    {
        /// <summary>
        /// The list is held by reference, so entries added to or removed from it later show up in
        /// every property.
        /// </summary>
        List<BaseConfig> Configs;
        /// <summary>
        /// Compared with each entry's PortIndex; two entries of one type with this index make that
        /// property return null.
        /// </summary>
        int PortIndex;
        public PortAllGroup(int idx, List<BaseConfig> cfg)
        {
            PortIndex = idx;
            Configs = cfg;
        }

        public PortBasicStatus Status
        {
            get
            {
                IEnumerable<PortBasicStatus> pbcs = Configs.OfType<PortBasicStatus>().Where(c => c.PortIndex == PortIndex);
                // Count enumerates the filter once and Single enumerates it again. The count check
                // keeps Single from throwing: two PortBasicStatus entries for port 3 give null
                // instead of an exception.
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<PortBasicStatus>();
            }
        }
        public PortStatsBaseStatus Stats
        {
            get
            {
                // The remaining properties filter with "is" and cast to IPortConfig to read the
                // index. Each matched type must therefore implement IPortConfig, or the cast
                // yields null and reading PortIndex throws.
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortStatsBaseStatus && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortStatsBaseStatus;
            }
        }
        public PortControlBaseConfig Control
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortControlBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortControlBaseConfig;
            }
        }
        public PortVlanBaseConfig Vlan
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortVlanBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortVlanBaseConfig;
            }
        }
        public PortPriorityBaseConfig Priority
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortPriorityBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortPriorityBaseConfig;
            }
        }
        public PortAtuBaseConfig Atu
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortAtuBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortAtuBaseConfig;
            }
        }
        /// <summary>
        /// PoeStatus and PoeControl are separate lookups, so a port can have one without the other.
        /// </summary>
        public PortPoeBaseStatus PoeStatus
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortPoeBaseStatus && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortPoeBaseStatus;
            }
        }

        /// <summary>
        /// Matches only PortPoe2384V14Config and types derived from it, not a more general PoE base
        /// type.
        /// </summary>
        public PortPoe2384V14Config PoeControl
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortPoe2384V14Config && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortPoe2384V14Config;
            }
        }
        public PortRateInBaseConfig RateIn
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortRateInBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortRateInBaseConfig;
            }
        }
        public PortRateOutBaseConfig RateOut
        {
            get
            {
                IEnumerable<BaseConfig> pbcs = Configs.Where(c => c is PortRateOutBaseConfig && (c as IPortConfig).PortIndex == PortIndex);
                if (pbcs.Count() != 1) return null;
                return pbcs.Single<BaseConfig>() as PortRateOutBaseConfig;
            }
        }
    }
}
