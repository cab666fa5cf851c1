/*
 * Adapts an inherited switch device to a two-port board with ports P4 and P5, 1000X6165 port
 * creators and a single device output. InitConfig first runs the base setup, then swaps the supply
 * status and bus blocks for RSE-specific creators chosen by Version. From version 50 it also
 * replaces SNTP. Below version 50 the remap sources are fixed lists with 8 camera outputs; from
 * version 50 the base class supplies them.
 */
using Rensatix.RemapTest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    class Device2GRSE6 : Device2G230E
    {
        public Device2GRSE6()
        {

        }

        public Device2GRSE6(int v)
            : base(v)
        {

        }

        public Device2GRSE6(int v, string con)
            : base(v, con)
        {

        }

        public Device2GRSE6(int v, Connection con)
            : base(v, con)
        {

        }

        /// <summary>
        /// Always uses the newer remap scheme, whatever the Version.
        /// </summary>
        protected override bool NewRemap
        {
            get
            {
                return true;
            }
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Each of these swaps runs only when exactly one matching entry is present, so
            // Single() cannot throw here.
            if (Configs.OfType<SupplyPriSecStatus>().Count() == 1)
            {
                Configs.Remove(Configs.OfType<SupplyPriSecStatus>().Single());
                CfgCreatorSupplyPriSec creator = new CfgCreatorSupplyPriSec();
                AddFromCreator(creator);
            }

            if (Configs.OfType<BusBaseConfig>().Count() == 1)
            {
                Configs.Remove(Configs.OfType<BusBaseConfig>().Single());
            }

            // The bus creator is added whether or not a BusBaseConfig was removed. The ladder
            // takes the highest threshold met, and anything below 21 gets BusRseV20.
            if (Version >= 50)
            {
                var creator = new CfgCreatorBusRseV50();
                AddFromCreator(creator);
            }
            else if (Version >= 41)
            {
                var creator = new CfgCreatorBusRseV41();
                AddFromCreator(creator);
            }
            else if (Version >= 22)
            {
                var creator = new CfgCreatorBusRseV22();
                AddFromCreator(creator);
            }
            else if (Version >= 21)
            {
                var creator = new CfgCreatorBusRseV21();
                AddFromCreator(creator);
            }
            else
            {
                var creator = new CfgCreatorBusRseV20();
                AddFromCreator(creator);
            }

            if (Version >= 50)
            {
                // Unlike the guarded swaps above, Single() here throws unless base.InitConfig left
                // exactly one SntpBaseConfig.
                Configs.Remove(Configs.OfType<SntpBaseConfig>().Single());
                var creator = new CfgCreatorSntpV49();
                AddFromCreator(creator);
            }
        }

        protected override void AddExtension()
        {
            // The inherited extension entries are added first; the eight Global TCP event patterns
            // follow from version 50.
            base.AddExtension();
            
            if (Version >= 50)
            {
                for (int i = 0; i < 8; i++)
                {
                    CfgCreatorTcpConnEventsV01 creator = new CfgCreatorTcpConnEventsV01(i, "Global", string.Format("Pattern {0}", i + 1));
                    AddFromCreator(creator);
                }
            }
        }

        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            // From version 50 the base class builds the list; earlier versions use the fixed list
            // below, which includes a ring input.
            if (Version >= 50)
            {
                base.Rem_UpdateInput(ri);
                return;
            }

            ri.Add(new Rem_Input_Config(new Rem_InputNormal(), 2));
            ri.Add(new Rem_Input_Config(new Rem_InputEzs(), 2));
            ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputRing(), 1));
            ri.Add(new Rem_Input_Config(new Rem_InputWdg(), 8));
            ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
        }

        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            if (Version >= 50)
            {
                base.Rem_UpdateOutput(ro);
                return;
            }

            ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 1));
            // Fixed at 8 camera outputs rather than taken from any camera count field.
            ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), 8));
            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
        }


        protected override int TotalOutputsDev
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Two ports, matching the two entries in PortNames and PortRemap and the indexes 0 and 1
        /// handled by NewPortCfgCreator.
        /// </summary>
        public override int TotalPorts
        {
            get
            {
                return 2;
            }
        }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            // Both ports use the 1000X6165 creator; any other index returns null.
            switch (idx)
            {
                case 0:
                case 1:
                    ret = new CfgCreatorPort1000X6165(idx, PortRemap);
                    break;
            }

            return ret;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] tmp = new string[] { "P4", "P5" };
                return tmp;
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                int[] tmp = new int[]
                {
                    4,5
                };

                return tmp;
            }
        }
    }
}
