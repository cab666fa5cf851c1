/*
 * Three switch models that each fix their port count, the port-settings creator for each port
 * index, the port labels and the hardware port number behind each label. Device200M214 keeps the
 * labels and mapping of Device2G214 and changes only the creator for its last two ports.
 * Device2G210 keeps just the last three ports. Each creator receives the PortRemap array, and both
 * arrays are rebuilt on every read, so a caller that changes one cannot alter the model's mapping.
 */
namespace Rensatix.Devices {
    public class Device2G214 : DeviceIxnerenSwitchRing {
        public Device2G214() {
        }

        public Device2G214(int v) : base(v) {
        }

        public Device2G214(int v, string con) : base(v, con) {
        }

        public Device2G214(int v, Connection con) : base(v, con) {
        }

        public override int TotalPorts {
            get { return 7; }
        }

        /// <summary>
        /// Indices 0–3 get 100Tx creators and index 4 a 1000T creator, all with rate limiting
        /// turned off. Indices 5 and 6 get 1000X creators with their default rate-limit setting.
        /// Any other index returns null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx) {
            CfgCreatorPort config = null;
            switch (idx) {
                case 0:
                case 1:
                case 2:
                case 3:
                    config = new CfgCreatorPort100Tx6097(idx, PortRemap);
                    config.HasRateLimit = false;
                    break;
                case 4:
                    config = new CfgCreatorPort1000T6097(idx, PortRemap);
                    config.HasRateLimit = false;

                    break;
                case 5:
                case 6:
                    config = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }
            return config;
        }

        protected override string[] PortNames {
            get {
                string[] res = { "P1", "P2", "P3", "P4", "P5", "P6", "P7" };
                return res;
            }
        }

        /// <summary>
        /// Position i gives the hardware port for PortNames[i]: P1–P4 stay on 0–3, while P5, P6 and
        /// P7 map to 10, 9 and 8 in reverse order.
        /// </summary>
        protected override int[] PortRemap {
            get {
                int[] res = { 0, 1, 2, 3, 10, 9, 8 };
                return res;
            }
        }
    }

    public class Device200M214 : Device2G214 {
        public Device200M214() {
        }

        public Device200M214(int v) : base(v) {
        }

        public Device200M214(int v, string con) : base(v, con) {
        }

        public Device200M214(int v, Connection con) : base(v, con) {
        }

        public override int TotalPorts {
            get { return 7; }
        }

        /// <summary>
        /// Same as the parent except that indices 5 and 6 use 100Fx creators; labels and port
        /// mapping are inherited unchanged.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx) {
            CfgCreatorPort config = null;
            switch (idx) {
                case 0:
                case 1:
                case 2:
                case 3:
                    config = new CfgCreatorPort100Tx6097(idx, PortRemap);
                    config.HasRateLimit = false;
                    break;
                case 4:
                    config = new CfgCreatorPort1000T6097(idx, PortRemap);
                    config.HasRateLimit = false;
                    break;
                case 5:
                case 6:
                    config = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }
            return config;
        }
    }

    public class Device2G210 : Device200M214 {
        public Device2G210() {
        }

        public Device2G210(int v) : base(v) {
        }

        public Device2G210(int v, string con) : base(v, con) {
        }

        public Device2G210(int v, Connection con) : base(v, con) {
        }

        public override int TotalPorts {
            get { return 3; }
        }

        /// <summary>
        /// Index 0 is P5 on hardware port 10 with a 1000T creator, and indices 1 and 2 are P6 and
        /// P7 on ports 9 and 8 with 1000X creators. Port count, labels and mapping are all
        /// redefined here, so nothing of the parent's seven-port layout carries over.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx) {
            CfgCreatorPort config = null;
            switch (idx) {
                case 0:
                    config = new CfgCreatorPort1000T6097(idx, PortRemap);
                    config.HasRateLimit = false;
                    break;
                case 1:
                case 2:
                    config = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }
            return config;
        }


        protected override string[] PortNames {
            get {
                string[] res = { "P5", "P6", "P7" };
                return res;
            }
        }

        protected override int[] PortRemap {
            get {
                int[] res = { 10, 9, 8 };
                return res;
            }
        }


    }
}
