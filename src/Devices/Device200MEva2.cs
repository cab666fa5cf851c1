/*
 * Builds the configuration set of a device with two inputs, two outputs and two ports. InitConfig
 * runs the base setup, removes two inherited configs, adds creators whose variant depends on
 * Version, and ends with AddPorts. Port creation is driven by the overridable members TotalPorts,
 * PortNames, PortRemap and NewPortCfgCreator. Subclasses replace these together, so the name and
 * remap arrays must stay index-aligned with the port count.
 */
namespace Rensatix.Devices
{
    using System.Collections.Generic;
    using System.Linq;
    using Rensatix;

    public class Device200MEva2 : DeviceIxnerenIp, IInputsList, IOutputsList, IPortsList
    {
        InputPinList _inputs = null;
        OutputPinList _outputs = null;
        PortsList _ports = null;

        public Device200MEva2()
        {
        }

        public Device200MEva2(int v)
            : base(v)
        {
        }

        public Device200MEva2(int v, string con)
            : base(v, con)
        {
        }

        public Device200MEva2(int v, Connection con)
            : base(v, con)
        {
        }

        protected virtual int TotalInOut { get { return 2; } }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Single throws unless the base set holds exactly one TemperatureBaseStatus, and the
            // next removal throws the same way for IpIxnerenConfig.
            Configs.Remove(Configs.OfType<TemperatureBaseStatus>().Single());

            Configs.Remove(Configs.OfType<IpIxnerenConfig>().Single());

            {
                CfgCreatorIpIxnerenEva cfg = new CfgCreatorIpIxnerenEva();
                AddFromCreator(cfg);
            }

            {
                CfgCreatorRingEva cfg = new CfgCreatorRingEva();
                AddFromCreator(cfg);
            }

            // Version 37 and above gets CfgCreatorAudioV37, and anything lower gets the older
            // CfgCreatorAudio.
            if (Version >= 37)
            {
                CfgCreatorAudioV37 cfg = new CfgCreatorAudioV37();
                AddFromCreator(cfg);
            }
            else
            {
                CfgCreatorAudio cfg = new CfgCreatorAudio();
                AddFromCreator(cfg);
            }

            {
                CfgCreatorBusEva cfg = new CfgCreatorBusEva();
                AddFromCreator(cfg);
            }

            {
                CfgCreatorOutputRemapEva cfg = new CfgCreatorOutputRemapEva();
                AddFromCreator(cfg);
            }

            // Below version 23 no pin creators are added, and Inputs and Outputs stay null.
            if (Version >= 23)
            {
                // With TotalInOut at 2 this adds IN1, OUT1, IN2 and OUT2 in that order. The index
                // i is zero-based, while the names are one-based.
                for (int i = 0; i < this.TotalInOut; i++)
                {
                    CfgCreatorInputEva cfgPin = new CfgCreatorInputEva(i, 0, 0);
                    cfgPin.PinName = string.Format("IN{0}", i + 1);
                    cfgPin.PinDevice = "DEV";
                    AddFromCreator(cfgPin);

                    if (Version >= 37)
                    {
                        CfgCreatorOutputEva2 cfgRelay = new CfgCreatorOutputEva2(i, 0, 0);
                        cfgRelay.PinName = string.Format("OUT{0}", i + 1);
                        cfgRelay.PinDevice = "DEV";
                        AddFromCreator(cfgRelay);
                    }
                    else
                    {
                        CfgCreatorOutputEva cfgRelay = new CfgCreatorOutputEva(i, 0, 0);
                        cfgRelay.PinName = string.Format("OUT{0}", i + 1);
                        cfgRelay.PinDevice = "DEV";
                        AddFromCreator(cfgRelay);
                    }
                }

                // Both lists are built after the loop, so they are constructed from a Configs that
                // already holds every pin.
                _inputs = new InputPinList(Configs);
                _outputs = new OutputPinList(Configs);
            }

            AddPorts();
        }

        public InputPinList Inputs { get { return _inputs; } }

        public OutputPinList Outputs { get { return _outputs; } }


        /// <summary>
        /// Only indexes 0 and 1 get a creator. Any other index returns null, which AddPorts skips.
        /// </summary>
        protected virtual CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort cfg = null;

            switch (idx)
            {
                case 0:
                case 1: cfg = new CfgCreatorPort100Fx6165Eva(idx, PortRemap); break;
            }

            return cfg;
        }

        /// <summary>
        /// Walks PortRemap and PortNames in parallel and drops any entry whose remap value is 99.
        /// It returns one false-initialised flag per kept port, named after that port. With the
        /// defaults {4, 5} and {"P4", "P5"} nothing is dropped, and the result has two entries, P4
        /// and P5.
        /// </summary>
        protected virtual MultiBools GetPortMultiBools()
        {
            List<int> pr = new List<int>();

            List<string> pn = new List<string>();

            for (int i = 0; i < PortRemap.Length; i++)
            {
                if (PortRemap[i] == 99)
                {
                    continue;
                }

                pr.Add(PortRemap[i]);
                pn.Add(PortNames[i]);
            }

            MultiBools mbs = new MultiBools(new bool[pn.Count]);

            for (int i = 0; i < mbs.Count; i++)
            {
                mbs[i].Name = string.Format("{0}", pn[i]);
            }

            return mbs;
        }

        protected void AddPorts()
        {
            // PortNames[idx] is read for every index below TotalPorts, so an override must return
            // at least TotalPorts names.
            for (int idx = 0; idx < this.TotalPorts; idx++)
            {
                CfgCreatorPort cfg = NewPortCfgCreator(idx);

                if (cfg == null)
                {
                    continue;
                }

                cfg.PortName = PortNames[idx];

                AddFromCreator(cfg);
            }

            // Built last, after every port creator has added its configs.
            _ports = new PortsList(TotalPorts, Configs, PortNames);
        }

        public virtual int TotalPorts { get { return 2; } }

        /// <summary>
        /// Each get returns a new array, so a caller that changes it does not affect later calls.
        /// </summary>
        protected virtual string[] PortNames
        {
            get
            {
                string[] pn = new string[]
                {
                    "P4", "P5"
                };

                return pn;
            }
        }

        protected virtual int[] PortRemap
        {
            get
            {
                int[] pr = new int[]
                {
                    4, 5
                };

                return pr;
            }
        }

        public PortsList Ports { get { return _ports; } }
    }
}
