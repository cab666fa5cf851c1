using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PortsList
    {
        private List<PortAllGroup> Ports = new List<PortAllGroup>();

        public PortsList(int cnt, List<BaseConfig> cfg, string[] names)
        {
            for (int i = 0; i < cnt; i++)
            {
                PortAllGroup pg = new PortAllGroup(i, cfg);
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
