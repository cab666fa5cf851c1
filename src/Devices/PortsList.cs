using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PortsList
    {
        private List<PortAllGroup> Ports = new List<PortAllGroup>();

        public PortsList(int cnt, List<BaseConfig> cfg, string[] names)
        {
            // devices with slots (Backbone22, 2G6S116) number their port configs slot by slot (slot * 8 or 16 + port):
            // the i-th port is then the i-th port index in use
            List<int> used = cfg.OfType<IPortConfig>().Select(c => c.PortIndex).Distinct().OrderBy(x => x).ToList();
            for (int i = 0; i < cnt; i++)
            {
                PortAllGroup pg = new PortAllGroup(used.Count == cnt ? used[i] : i, cfg);
                (pg as IPortConfig).PortIndex = i;
                pg.PortName = names[i];
                Ports.Add(pg);
            }
        }

        public PortAllGroup this[int idx]
        {
            get
            {
                return Ports[idx];
            }
        }

        public int Count
        {
            get
            {
                return Ports.Count;
            }
        }
    }
}
