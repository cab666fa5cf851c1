/*
 * Defines a family of five-port switch devices derived from Device2G214E. Device2G104E4 names the
 * ports P1 to P5, remaps them to indexes 0 to 3 and 8, picks a config creator per port (100Tx for
 * 0 to 3, 1000X for 4), and drops the ring and ring-trap configs its base adds. Device200M104E4
 * remaps the fifth port to 4 and uses a 100Fx creator for it, the Plus variant swaps the first
 * four for PoE creators, and Device200M104E5Plus inherits all of it unchanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows.Forms;

using Rensatix.Settings;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    //
    // 2G104E4ES1 DEVICE (6097)
    //
    public class Device2G104E4 : Device2G214E, IIpWatchList
    {
        public Device2G104E4() { }
        public Device2G104E4(int v) : base(v) { }
        public Device2G104E4(int v, string con) : base(v, con) { }
        public Device2G104E4(int v, Connection con) : base(v,con) { }

        protected override string[] PortNames
        {
            get
            {
                return new string[]{"P1", "P2", "P3", "P4", "P5"};
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                // Position i gives the remapped index for PortNames[i], so P5 becomes 8 here; each
                // creator receives the whole array along with its idx.
                return new int[]{0,1,2,3,8};
            }
        }


        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch(idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    ret = new CfgCreatorPort100Tx6097(idx, PortRemap);
                    break;
                case 4:
                    ret = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }

            // Any idx outside 0 to 4 returns null.
            return ret;
        }


        protected override void InitConfig()
        {
            // The base call must come first, because the removals below look for configs it adds;
            // Single() throws unless exactly one of each type is present.
            base.InitConfig();

            // REMOVE HERE RING CONFIG LOAD
            this.Configs.Remove(this.Configs.OfType<RingIxnerenConfig>().Single());
            // REMOVE HERE TRAP RING CONFIG LOAD
            this.Configs.Remove(this.Configs.OfType<RingTrapTableConfig>().Single());
        }

        public override int TotalPorts
        {
            // Matches the five entries in PortNames and PortRemap.
            get { return 5; }
        }
    }


    //
    // 200M104E4ES1 DEVICE (6097)
    //
    public class Device200M104E4 : Device2G104E4
    {
        public Device200M104E4() { }
        public Device200M104E4(int v) : base(v) { }
        public Device200M104E4(int v, string con) : base(v, con) { }
        public Device200M104E4(int v, Connection con) : base(v, con) { }

        protected override int[] PortRemap
        {
            get
            {
                // The fifth port is remapped to 4 instead of 8.
                return new int[]{0,1,2,3,4};
            }
        }


        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch(idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    ret = new CfgCreatorPort100Tx6097(idx, PortRemap);
                    break;
                case 4:
                    // Only port 4 differs from the parent: 100Fx instead of 1000X.
                    ret = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }

            return ret;
        }
    }



    //
    // 200M104E4PESES1
    //
    public class Device200M104E4Plus : Device200M104E4
    {
        public Device200M104E4Plus() { }
        public Device200M104E4Plus(int v) : base(v) { }
        public Device200M104E4Plus(int v, string con) : base(v, con) { }
        public Device200M104E4Plus(int v, Connection con) : base(v, con) { }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch(idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // Ports 0 to 3 get PoE creators, while port 4 keeps the 100Fx creator of
                    // Device200M104E4.
                    ret = new CfgCreatorPort100TxPoe6097v024(idx, PortRemap);
                    break;
                case 4:
                    ret = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }

            return ret;
        }
    }



    //
    // 200M104E4PES2
    //
    public class Device200M104E5Plus : Device200M104E4Plus
    {
        /// <summary>
        /// Adds nothing; it behaves exactly like Device200M104E4Plus as a distinct type.
        /// </summary>
        public Device200M104E5Plus() { }
        public Device200M104E5Plus(int v) : base(v) { }
        public Device200M104E5Plus(int v, string con) : base(v, con) { }
        public Device200M104E5Plus(int v, Connection con) : base(v, con) { }
    }


}
