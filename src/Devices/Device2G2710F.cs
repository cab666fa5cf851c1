/*
 * Describes a ten-port device model built on Device2G214E. It fixes the port count at 10 and picks
 * a port configuration creator type by port index. It supplies the labels P1 to P10 and a
 * ten-entry port remap table. Remap entries are named from a fixed table for indexes below
 * TotalRemapDev and by a repeating pattern of eight for the rest.
 */
using System;
using Rensatix;

namespace Rensatix.Devices
{
    public class Device2G2710F : Device2G214E
    {
        public Device2G2710F()
            : base()
        {
        }

        public Device2G2710F(int v)
            : base(v)
        {
        }

        public Device2G2710F(int v, string con)
            : base(v, con)
        {
        }

        public Device2G2710F(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// Matches the ten entries of PortNames and PortRemap and the ten cases 0 to 9 handled in
        /// NewPortCfgCreator.
        /// </summary>
        public override int TotalPorts
        {
            get
            {
                return 10;
            }
        }

        protected override void InitConfig()
        {
            base.InitConfig();
        }

        protected override void AddExtension()
        {
            // Mn_TrapsDest
            base.AddExtension();

            for (int i = 0; i < 16; i++)
            {
                SmtpLineConfig line = new SmtpLineConfig();
                line.Index = i;
                line.LineName = string.Format("Line {0}", i + 1);
                line.Header = "";
            }
        }


        /// <summary>
        /// Ports 0 to 6 get the 100Fx creator, 7 and 8 the 1000X creator and 9 the 1000T creator;
        /// any other index falls through the switch and returns null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort f = null;

            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    f = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;

                case 7:
                case 8:
                    f = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;

                case 9:
                    f = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
            }

            return f;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] l = new string[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10" };
                return l;
            }
        }

        /// <summary>
        /// The value 7 does not appear, so entries from index 7 on are shifted by one: P8 maps to 8
        /// and P10 maps to 10.
        /// </summary>
        protected override int[] PortRemap
        {
            get
            {
                int[] l = new int[] { 0, 1, 2, 3, 4, 5, 6, 8, 9, 10 };
                return l;
            }
        }

        /// <summary>
        /// Below TotalRemapDev, indexes 0 to 7 get the fixed names in the switch and any higher one
        /// gets IN plus idx + 1.
        /// </summary>
        protected override string GetRemapName(int idx)
        {
            if (idx < TotalRemapDev)
            {
                switch (idx)
                {
                    case 0:
                        return string.Format("IN1");
                    case 1:
                        return string.Format("IN2");
                    case 2:
                        return string.Format("PORT10");
                    case 3:
                        return string.Format("PORT11");
                    case 4:
                        return string.Format("RINGOK");
                    case 5:
                        return string.Format("TAMPBACK");
                    case 6:
                        return string.Format("TAMPER");
                    case 7:
                        return string.Format("ACTIVE");
                }

                return string.Format("IN{0}", idx + 1);
            }
            // Past the device rows the offset repeats in blocks of 8: offset 14 gives 14 % 8 = 6
            // and TAMPER, offset 15 gives ACTIVE, offset 16 gives 0 and IN1.
            int _idx = idx - TotalRemapDev;
            _idx %= 8;

            switch (_idx)
            {
                case 6:
                    return string.Format("TAMPER");
                case 7:
                    return string.Format("ACTIVE");
                default:
                    return string.Format("IN{0}", _idx + 1);
            }
        }
    }
}
