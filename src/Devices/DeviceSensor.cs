/*
 * Models a sensor device that builds its config list from CfgCreator objects, plus a variant that
 * reuses it. Each constructor sets Version and, when given, the connection before calling
 * InitConfig and AfterConfig, so overrides of InitConfig in subclasses run inside the base
 * constructor with those values already set. SetSnmpV3 reconnects only when the SNMPv3 credentials
 * change.
 */
using System;

namespace Rensatix.Devices
{
    public class DeviceSensor : Device
    {
        private int _version = 0;
        private ProductSelrovo _product = ProductSelrovo.Unknown;

        public DeviceSensor()
            : base()
        {
            Version = 0;
            InitConfig();
            AfterConfig();
        }

        public DeviceSensor(int v)
            : base()
        {
            Version = v;
            InitConfig();
            AfterConfig();
        }

        public DeviceSensor(int v, string con)
            : base()
        {
            Version = v;
            // A string is wrapped in a new SnmpIxnerenConnection; the other constructor takes a
            // ready Connection.
            Con = new SnmpIxnerenConnection(con);
            InitConfig();
            AfterConfig();
        }

        public DeviceSensor(int v, Connection con)
            : base()
        {
            Version = v;
            Con = con;
            InitConfig();
            AfterConfig();
        }

        public ProductSelrovo Product { get => _product; protected set => _product = value; }

        public int Version { get => _version; set => _version = value; }

        /// <summary>
        /// Only a default case exists, so every Version returns base.GetDevice().
        /// </summary>
        public override Device GetDevice()
        {
            switch (Version)
            {
                default:
                    return base.GetDevice();
            }
        }

        /// <summary>
        /// Only Device200M204ECA is built; any other product returns null.
        /// </summary>
        public static DeviceIxneren GetVirtualDevice(ProductIxneren p, int ver)
        {
            switch (p)
            {
                case ProductIxneren.Device200M204ECA:
                    return new Device200M204ECA(ver);

                default:
                    break;
            }
            return null;
        }

        protected override void InitConfig()
        {
            base.InitConfig();
            CfgCreatorBasicIxneren cfg = new CfgCreatorBasicIxneren();
            AddFromCreator(cfg);
        }

        /// <summary>
        /// SetCfgRW is handed to the creator before AddToCfgs runs, so the configs it adds are
        /// bound to this device's read/write handler.
        /// </summary>
        protected void AddFromCreator(CfgCreator cc)
        {
            cc.SetCfgRW = SetCfgRW;
            cc.AddToCfgs(Configs);
        }

        /// <summary>
        /// Disconnects, stores the new values and reconnects only when one of them differs. An
        /// empty user becomes "?", and an auth or priv key shorter than 8 characters becomes
        /// "????????": for example, "abc123" is stored as "????????".
        /// </summary>
        public void SetSnmpV3(string usr, string auth, string priv)
        {
            if (Con.snmp3user != usr || Con.snmp3auth != auth || Con.snmp3priv != priv)
            {
                Con.Disconnect();

                Con.snmp3user = usr.Length > 0 ? usr : "?";
                Con.snmp3auth = auth.Length >= 8 ? auth : "????????";
                Con.snmp3priv = priv.Length >= 8 ? priv : "????????";

                Con.Connect();
            }
        }
    }

    /// <summary>
    /// Forwards each constructor to DeviceSensor, and its InitConfig only calls the base, so it
    /// gets the same configs as DeviceSensor.
    /// </summary>
    public class DeviceSens_T1 : DeviceSensor
    {
        public DeviceSens_T1()
            : base()
        { }
        public DeviceSens_T1(int v)
            : base(v)
        { }
        public DeviceSens_T1(int v, string con)
            : base(v, con)
        { }
        public DeviceSens_T1(int v, Connection con)
            : base(v, con)
        { }

        protected override void InitConfig()
        {
            base.InitConfig();
        }

    }
}
