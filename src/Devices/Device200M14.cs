/*
 * Models a switch with five ports by default. InitConfig builds the base configs, then adds
 * configs from one creator per port and from sixteen VLAN creators, and wraps the results in
 * PortsList and VlanList. Port count, names, remap table and the per-port creator are virtual, so
 * device subclasses replace them, and the same values shape the membership templates. PortNames
 * must supply at least TotalPorts names, since AddPorts and both template builders index it by
 * port number.
 */
using System.Linq;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// Коммутатор 200M-14
    /// </summary>
    public class Device200M14 : DeviceIxneren, IPortsList
    {
        // container with data
        private PortsList _ports;
        // container with data
        private VlanList _vlan;

        /// <summary>
        /// This constructor will be used by TypeCreator
        /// </summary>
        public Device200M14() { }
        public Device200M14(int v, string con) : base(v, con) { }
        public Device200M14(int v, Connection con) : base(v, con) { }

        protected override void InitConfig()
        {
            base.InitConfig();
            // AddPorts runs before AddVlan, so the PortsList is built while Configs holds none of
            // the configs that AddVlan adds.
            AddPorts();
            AddVlan();
        }

        /// <summary>
        /// Порты
        /// </summary>

        // default
        public virtual int TotalPorts { get { return 5; } }

        /// <summary>
        /// Indexes 0 to 3 get the 100Tx creator and index 4 the 100Fx creator; any other index
        /// returns null, and AddPorts skips it.
        /// </summary>
        protected virtual CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    creator = new CfgCreatorPort100Tx8995(idx, PortRemap);
                    break;
                case 4:
                    creator = new CfgCreatorPort100Fx8995(idx, PortRemap);
                    break;
            }
            return creator;
        }

        // default
        protected virtual string[] PortNames
        {
            get { return new[] {"P1", "P2", "P3", "P4", "P5"}; }
        }

        // default
        protected virtual int[] PortRemap
        {
            get
            {
                // Identity mapping: port index i goes to remap value i.
                return new[] { 0, 1, 2, 3, 4 };
            }
        }

        // заполняет порты
        // default
        protected virtual MultiBools GetPortMultiBools()
        {
            // создали
            MultiBools portsList = new MultiBools(new bool[TotalPorts]);
            // назвали
            for (int i = 0; i < portsList.Count; i++)
                portsList[i].Name = string.Format("{0}", PortNames[i]);
            return portsList;
        }

        // добавление портов
        protected void AddPorts()
        {
            for(int idx=0; idx < TotalPorts; idx++)
            {
                // idx runs from 0 to TotalPorts-1; a subclass that raises TotalPorts without
                // handling the new indexes simply gets no port there.
                var creator = NewPortCfgCreator(idx);
                // no port with given idx
                if (creator == null)
                    continue;
                creator.PortName = PortNames[idx];
                AddFromCreator(creator);
            }
            // заполняем порты
            foreach (var c in Configs)
            {
                // Only 8995 VLAN port configs get the Membership template: one bool per port,
                // named from PortNames, which gives P1 to P5 here.
                if (!(c is PortVlan8995Config))
                    continue;
                var p = (c as PortVlan8995Config);
                p.SetTemplate(() => p.Membership, GetPortMultiBools());
            }
            // PortsList receives the whole Configs collection together with the port count and
            // names.
            _ports = new PortsList(TotalPorts, Configs, PortNames);
        }
     
        /// <summary>
        /// vlan
        /// </summary>
       
        protected int TotalVlan { get { return 16; } }

        protected virtual MultiEnums GetVlanMultiEnums()
        {
            // One empty enum slot per port, each named after its port; every call builds a new
            // object, so each Vlan8995Config gets its own copy.
            var values = new MultiEnums(new System.Enum[TotalPorts]);
            for (int i = 0; i < values.Count; i++)
                values[i].Name = string.Format("{0}", PortNames[i]);
            return values;
        }

        // добавление(обновление) vlan
        protected void AddVlan()
        {
            // добавили виланы в Configs
            for (int i = 0; i < TotalVlan; i++)
            {
                // The VLAN creators take indexes 0 to 15 and the same remap table as the ports.
                var creator = new CfgCreatorVlan8995(i, PortRemap);
                AddFromCreator(creator);
            }
            // инициализировали их settings
            foreach (Vlan8995Config cc in Configs.OfType<Vlan8995Config>())
                cc.SetTemplate(() => cc.Memberships, GetVlanMultiEnums());
            _vlan = new VlanList(Configs);
        }

        // отображает взаимодействие портов и встроенных vlan одновременно
        public PortBaseStatus GetPortStatus(int idx)
        {
            // Single throws InvalidOperationException unless exactly one PortBaseStatus has the
            // given PortIndex.
            return Configs.Where(c => (c is PortBaseStatus) && ((c as IPortConfig).PortIndex == idx)).Single() as PortBaseStatus;
        }

        // access to groups
        public PortsList Ports { get { return _ports; } }
        public VlanList Vlan { get { return _vlan; } }
    }
}
