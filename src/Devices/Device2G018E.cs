/*
 * Builds the config set of a nine-port switch and its C variant. InitConfig adds the base configs,
 * then supply monitoring and dynamic MAC creators. For Version 20 or higher on the non-C type, it
 * also adds eight IP watch creators and the static MAC entries, wrapping the shared Configs list
 * in IpWatchList and StaticMacList. Port creators are chosen by index and version. PortNames and
 * PortRemap supply the names and hardware indices those creators use.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class Device2G018E : DeviceIxnerenSwitch,IIpWatchList,ISupplyConfig
    {
        protected override void InitConfig()
        {
            base.InitConfig();

            // 電源監視機能
            CfgCreatorSupplyPriSec cr = new CfgCreatorSupplyPriSec();
            AddFromCreator(cr);

            // ダイナミックMACアドレス
            CfgCreatorDynamicMac cm = new CfgCreatorDynamicMac(PortRemap,PortNames);
            AddFromCreator(cm);

            // Device2G018EC reaches this code through base.InitConfig and is excluded by the type
            // test. For it, and for versions below 20, IpWatch and StaticMac stay null.
            if(Version>=20 && !(this is Device2G018EC))
            {
                // IPアドレス監視機能
                for (int i=0; i<8; i++)
                {
                    var cw = new CfgCreatorIpWatchSwitch(i, true);
                    AddFromCreator(cw);
                }
                // Created after the eight IP watch creators have added their configs to Configs.
                _ipWatch = new IpWatchList(Configs);

                AddStaticMac();
            }
        }

        /// <summary>
        /// Number of static MAC entries: 8 from Version 20, otherwise 0, so AddStaticMac then adds
        /// no entries.
        /// </summary>
        virtual protected int TotalStaticMac
        {
            get
            {
                if (Version >= 20)
                {
                    return 8;
                }
                return 0;
            }
        }

        /// <summary>
        /// The entries must be added to Configs before the loop below, because that loop finds them
        /// by type in the same list.
        /// </summary>
        protected void AddStaticMac()
        {
            for (int i = 0; i < TotalStaticMac; i++)
            {
                var cs = new CfgCreatorStaticMac6097(i, PortRemap);
                AddFromCreator(cs);
            }

            // Gives each StaticMac6097Config a Memberships template with one named flag per port.
            foreach (var c in Configs.OfType<StaticMac6097Config>())
            {
                c.SetTemplate(() => c.Memberships, GetStaticMacMultiBools());
            }
            _staticMac = new StaticMacList(Configs);
        }

        /// <summary>
        /// Makes TotalPorts flags named from PortNames. PortNames needs at least TotalPorts items,
        /// or the array index goes out of range.
        /// </summary>
        virtual protected MultiBools GetStaticMacMultiBools()
        {
            var ary = new MultiBools(new bool[TotalPorts]);
            for (int i = 0; i < ary.Count; i++)
            {
                ary[i].Name = string.Format("{0}", PortNames[i]);
            }
            return ary;
        }

        public Device2G018E() : base() { }
        public Device2G018E(int v) : base(v) { }
        public Device2G018E(int v, string con) : base(v, con) { }
        public Device2G018E(int v, Connection con) : base(v, con) { }

        /// <summary>
        /// Indices 0 to 7 get PoE 100Tx creators, using the v020 type from Version 20. Index 8 gets
        /// a 1000T creator. Any other index returns null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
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
                    //ポートコンフィグ生成
                    if(Version>=20)
                    {
                        creator = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        creator = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 8:
                    //ポートコンフィグ生成
                    creator = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
            }
            return creator;
        }

        //ポート数
        public override int TotalPorts { get { return 9; } }

        protected override string[] PortNames { get { return new[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9" }; } }

        /// <summary>
        /// The ninth port maps to hardware index 9, so hardware index 8 is skipped.
        /// </summary>
        protected override int[] PortRemap { get { return new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 9 }; } }

        /// <summary>
        /// IPアドレス監視
        /// </summary>
        private IpWatchList _ipWatch;

        /// <summary>
        /// IPアドレス監視/List
        /// </summary>
        public IpWatchList IpWatch { get { return _ipWatch; } }

        /// <summary>
        /// スタティックMACアドレス
        /// </summary>
        private StaticMacList _staticMac;

        /// <summary>
        /// スタティックMACアドレス
        /// </summary>
        public StaticMacList StaticMac { get { return _staticMac; } }

        /// <summary>
        /// 電源監視
        /// </summary>
        public SupplyPriSecStatus Supply { get { return Configs.Where(c => (c is SupplyPriSecStatus)).Single() as SupplyPriSecStatus; } }
    }

    /// <summary>
    /// Variant whose ports 0 to 7 use plain 100Tx creators. Its InitConfig only calls the base,
    /// which skips IP watch and static MAC for this type.
    /// </summary>
    public class Device2G018EC:Device2G018E
	{
		protected override void InitConfig()
		{
			//基底クラスの生成呼び出し
			base.InitConfig();
        }

		public Device2G018EC() : base() { }
        public Device2G018EC(int v) : base(v) { }
        public Device2G018EC(int v, string con) : base(v, con) { }
        public Device2G018EC(int v, Connection con) : base(v, con) { }

        /// <summary>
        /// Same index split as the base class, but ports 0 to 7 use CfgCreatorPort100Tx6097
        /// whatever the Version.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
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
                    //ポートコンフィグ生成
                    creator = new CfgCreatorPort100Tx6097(idx, PortRemap);
                    break;

                case 8:
                    //ポートコンフィグ生成
                    creator = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
            }
            return creator;
        }
    }
}
