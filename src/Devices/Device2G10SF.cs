/*
 * Describes a ten-port device based on Device2G2710F. It names the ports G1 to G10, maps each one
 * to a device port number through PortRemap, and creates a plain CfgCreatorPort for each port.
 * GetRemapName turns a remap index into a signal name: a fixed table covers the first
 * TotalRemapDev indexes, and a pattern of eight repeats after that.
 */
namespace Rensatix.Devices
{
    public class Device2G10SF : Device2G2710F
    {

        public Device2G10SF()
            : base()
        {
        }

        public Device2G10SF(int v)
            : base(v)
        {
        }

        public Device2G10SF(int v, string con)
            : base(v, con)
        {
        }

        public Device2G10SF(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// Agrees with the ten entries of PortNames and PortRemap and the ten cases in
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
            base.AddExtension();
        }


        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort c = null;
            // Indexes 0 to 9 get a CfgCreatorPort. Any other index returns null, so callers must
            // stay below TotalPorts.
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    c = new CfgCreatorPort(idx, PortRemap);
                    break;
            }
            return c;
        }

        protected override string[] PortNames
        {
            get
            {
                // A new array is built on every call, so changing the returned array does not
                // affect later calls.
                string[] pname = { "G1", "G2", "G3", "G4", "G5", "G6", "G7", "G8", "G9", "G10" };
                return pname;
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                // Entry i is the device number for port i. Number 7 is skipped, so G8 to G10 map
                // to 8, 9 and 10.
                int[] rname = { 0, 1, 2, 3, 4, 5, 6, 8, 9, 10 };
                return rname;
            }
        }

        protected override string GetRemapName(int idx)
        {
            // The default case here is reached only when TotalRemapDev is above 8; for example,
            // idx 8 gives "IN9".
            if (idx < TotalRemapDev)
            {
                switch (idx)
                {
                    case 0:
                        return string.Format("IN1"); ;
                    case 1:
                        return string.Format("IN2"); ;
                    case 2:
                        return string.Format("PORT10"); ;
                    case 3:
                        return string.Format("PORT11"); ;
                    case 4:
                        return string.Format("RINGOK"); ;
                    case 5:
                        return string.Format("TAMPBACK"); ;
                    case 6:
                        return string.Format("TAMPER"); ;
                    case 7:
                        return string.Format("ACTIVE");
                    default:
                        return string.Format("IN{0}", idx + 1);
                }
            }
            else
            {
                // Names repeat every eight indexes past TotalRemapDev. With TotalRemapDev 8, idx
                // 14 gives j = 6 and "TAMPER", and idx 10 gives j = 2 and "IN3".
                var j = idx - TotalRemapDev;
                j %= 8;
                switch (j)
                {
                    case 6:
                        return string.Format("TAMPER"); ;
                    case 7:
                        return string.Format("ACTIVE");
                    default:
                        return string.Format("IN{0}", j + 1);
                }
            }
        }
    }
}
