/*
 * Describes a device with two digital inputs, two digital outputs and two ports by building its
 * configuration list. InitConfig first lets the base class fill Configs and swaps out two of its
 * entries. It then adds Ethernet, ring, audio, bus and remap configs, then input and output pins
 * from version 23, and finally ports through AddPorts. The pin and port lists wrap the same
 * Configs collection, so they are built only after every matching config has been added. Port
 * creation goes through virtual members that subclasses override to change port count, names and
 * remap values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Rensatix.Devices
{
    public class Device200MAdam2 : DeviceIxnerenIp, IInputsList, IOutputsList, IPortsList
    {
        private InputPinList _inputs;
        private OutputPinList _outputs;
        private PortsList _ports;

        public Device200MAdam2() { }
        public Device200MAdam2(int v) : base(v) { }
        public Device200MAdam2(int v, string con) : base(v, con) { }
        public Device200MAdam2(int v, Connection con) : base(v, con) { }

        /// <summary>
        /// Pin count used by the InitConfig loop; 2 gives IN1, IN2, OUT1 and OUT2.
        /// </summary>
        protected virtual int TotalInOut
        {
            get { return 2; }
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Single throws unless exactly one entry of the type exists, so the base InitConfig
            // must have added exactly one of each.
            Configs.Remove(Configs.OfType<TemperatureBaseStatus>().Single());
            Configs.Remove(Configs.OfType<IpIxnerenConfig>().Single());

            #region Ethernet

            CfgCreatorIpIxnerenEva creatorIpIxneren = new CfgCreatorIpIxnerenEva();
            AddFromCreator(creatorIpIxneren);

            CfgCreatorRingEva creatorRing = new CfgCreatorRingEva();
            AddFromCreator(creatorRing);

            // Audio here, and output pins below, use a newer creator from version 37 upward.
            if (this.Version >= 37)
            {
            CfgCreatorAudioV38 ca38 = new CfgCreatorAudioV38();
            AddFromCreator(ca38);
            }
            else
            {
            CfgCreatorAudio creatorAudio = new CfgCreatorAudio();
            AddFromCreator(creatorAudio);
            }

            CfgCreatorBusEva creatorBus = new CfgCreatorBusEva();
            AddFromCreator(creatorBus);

            CfgCreatorOutputRemapEva comm = new CfgCreatorOutputRemapEva();
            AddFromCreator(comm);

            #endregion

            // Below version 23 no pins are created, so Inputs and Outputs stay null.
            if (Version >= 23)
            {
                for (int i = 0; i < TotalInOut; i++)
                {
                    CfgCreatorInputEva ci = new CfgCreatorInputEva(i, 0, 0);
                    ci.PinName = string.Format("IN{0}", i + 1);
                    ci.PinDevice = "DEV";
                    AddFromCreator(ci);

                    if (this.Version >= 37)
                    {
                    CfgCreatorOutputEva2 co38 = new CfgCreatorOutputEva2(i, 0, 0);
                    co38.PinName = string.Format("OUT{0}", i + 1);
                    co38.PinDevice = "DEV";
                    AddFromCreator(co38);
                    }
                    else
                    {
                    CfgCreatorOutputEva co = new CfgCreatorOutputEva(i, 0, 0);
                    co.PinName = string.Format("OUT{0}", i + 1);
                    co.PinDevice = "DEV";
                    AddFromCreator(co);
                    }
                }
                // Built after the loop so the lists pick up all the pins just added.
                _inputs = new InputPinList(Configs);
                _outputs = new OutputPinList(Configs);
            }

            // Runs last for every version, after the version-dependent configs.
            AddPorts();
        }

        public InputPinList Inputs
        {
            get { return _inputs; }
        }

        public OutputPinList Outputs
        {
            get { return _outputs; }
        }

        /// <summary>
        /// Returns null for any index other than 0 and 1, and AddPorts skips such ports.
        /// </summary>
        protected virtual CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort cr = null;
            switch (idx)
            {
                case 0:
                case 1:
                    cr = new CfgCreatorPort100Fx6165Eva(idx, PortRemap);
                    break;
            }

            return cr;
        }

        /// <summary>
        /// Builds one unset flag for each port whose remap value is not 99, named after that port;
        /// with the remap {4, 5} both P4 and P5 are kept, giving two entries.
        /// </summary>
        protected virtual MultiBools GetPortMultiBools()
        {
            List<int> rem = new List<int>();
            List<string> ltemp = new List<string>();
            for (int i = 0; i < PortRemap.Length; i++)
            {
                if (PortRemap[i] == 99)
                    continue;
                rem.Add(PortRemap[i]);
                ltemp.Add(PortNames[i]);
            }
            MultiBools mb = new MultiBools(new bool[ltemp.Count]);
            for (int i = 0; i < mb.Count; i++)
                mb[i].Name = string.Format("{0}", ltemp[i]);
            return mb;
        }

        protected void AddPorts()
        {
            // PortNames is indexed by i, so it needs at least TotalPorts entries.
            for (int i = 0; i < TotalPorts; i++)
            {
                CfgCreatorPort creator = NewPortCfgCreator(i);
                if (creator == null)
                    continue;

                creator.PortName = PortNames[i];
                AddFromCreator(creator);
            }

            // Built after all port creators have run, so the list covers every port config in
            // Configs.
            _ports = new PortsList(TotalPorts, Configs, PortNames);
        }

        public virtual int TotalPorts
        {
            get { return 2; }
        }

        protected virtual string[] PortNames
        {
            get
            {
                string[] names = new string[] { "P4", "P5" };
                return names;
            }
        }

        protected virtual int[] PortRemap
        {
            get
            {
                int[] remap = new int[] { 4, 5 };
                return remap;
            }
        }

        public PortsList Ports
        {
            get { return _ports; }
        }
    }
}
