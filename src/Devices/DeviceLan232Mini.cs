/*
 * Builds the configuration set of a device with two buses and two Ethernet configs, using one of
 * two layouts depending on whether Version is at least 32. The newer layout adds supply, DNS,
 * SNMP, eight IP watch entries, SNTP, SMTP, buses, Ethernet and an I/O Ethernet config, and then
 * AddExtension appends trap and remap rows. The older layout uses V26 creators and replaces the
 * board temperature status. The typed lists IpWatch, Buses and Eths are built from Configs right
 * after their configs are added. Rem_UpdateInput and Rem_UpdateOutput describe remap sources by
 * counting the config types present.
 */
namespace Rensatix.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Rensatix;
    using Rensatix.RemapTest;

    public class DeviceLan232Mini : DeviceIxnerenIp, IBusList, ISupplyConfig, IEthernetList
    {
        /// <summary>
        /// Set only in the version 32 and later branch, and stays null on older devices.
        /// </summary>
        IpWatchList _ipWatch = null;

        public DeviceLan232Mini()
        {
        }

        public DeviceLan232Mini(int v)
            : base(v)
        {
        }

        public DeviceLan232Mini(int v, string con)
            : base(v, con)
        {
        }

        public DeviceLan232Mini(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            if (Version >= 32)
            {
                {
                    CfgCreatorSupplyPriSec cfg = new CfgCreatorSupplyPriSec();
                    AddFromCreator(cfg);
                }

                {
                    CfgCreatorDnsIxneren cfg = new CfgCreatorDnsIxneren();
                    AddFromCreator(cfg);
                }

                {
                    CfgCreatorSnmp cfg = new CfgCreatorSnmp();
                    AddFromCreator(cfg);
                }

                // Adds eight IP watch switch entries, with indexes 0 to 7.
                for (int i = 0; i < 8; i++)
                {
                    string name = "";

                    CfgCreatorIpWatchSwitch cfg = new CfgCreatorIpWatchSwitch(i, false, name);
                    AddFromCreator(cfg);
                }

                // Must be built before AddExtension runs, because AddExtension sizes its IP watch
                // traps from IpWatch.Count.
                _ipWatch = new IpWatchList(Configs);

                for (int i = 0; i < IpWatch.Count; i++)
                {
                    IpWatchBaseConfig ipWatch = IpWatch[i];
                }

                CfgCreatorSntpV49 cfgSntp = new CfgCreatorSntpV49();
                AddFromCreator(cfgSntp);

                CfgCreatorSmtpV28 cfgSmtp = new CfgCreatorSmtpV28();
                AddFromCreator(cfgSmtp);

                // Version 33 and later uses the V33 bus creators, and version 32 uses the V32
                // ones. Indexes 0 and 1 give the two buses.
                if (Version >= 33)
                {
                    CfgCreatorBusMiniLan232V33 cfgBus1 = new CfgCreatorBusMiniLan232V33(0);
                    AddFromCreator(cfgBus1);

                    CfgCreatorBusMiniLan232V33 cfgBus2 = new CfgCreatorBusMiniLan232V33(1);
                    AddFromCreator(cfgBus2);

                }
                else
                {
                    CfgCreatorBusMiniLan232V32 cfgBus1 = new CfgCreatorBusMiniLan232V32(0);
                    AddFromCreator(cfgBus1);

                    CfgCreatorBusMiniLan232V32 cfgBus2 = new CfgCreatorBusMiniLan232V32(1);
                    AddFromCreator(cfgBus2);
                }

                // Built after both bus creators, so it is constructed from a Configs that already
                // holds them.
                _buses = new BusList(Configs);

                CfgCreatorEthernetMiniLan232V31 cfgEth1 = new CfgCreatorEthernetMiniLan232V31(0);
                AddFromCreator(cfgEth1);

                var cfgEth2 = new CfgCreatorEthernetMiniLan232V31(1);
                AddFromCreator(cfgEth2);

                _eths = new EthernetList(Configs);

                CfgCreatorEthernetSwitchIoV41 cfgEthIo = new CfgCreatorEthernetSwitchIoV41();
                AddFromCreator(cfgEthIo);

                AddExtension();
            }
            else
            {
                // Older devices get two V26 bus creators with indexes 0 and 1, and then two V26
                // Ethernet creators indexed the same way.
                for (int i = 0; i < 2; i++)
                {
                    CfgCreatorBusMiniLan232V26 cfgBus = new CfgCreatorBusMiniLan232V26(i);
                    AddFromCreator(cfgBus);
                }

                _buses = new BusList(Configs);

                for (int i = 0; i < 2; i++)
                {
                    CfgCreatorEthernetMiniLan232V26 cfgEth = new CfgCreatorEthernetMiniLan232V26(i);
                    AddFromCreator(cfgEth);
                }

                _eths = new EthernetList(Configs);

                {
                    CfgCreatorSupplyPriSec cfg = new CfgCreatorSupplyPriSec();
                    AddFromCreator(cfg);
                }

                // Single throws unless exactly one TemperatureBoardStatus is present. It is
                // replaced by the creator below.
                Configs.Remove(Configs.OfType<TemperatureBoardStatus>().Single());

                {
                    CfgCreatorTemperatureBoardLan485 cfg = new CfgCreatorTemperatureBoardLan485();
                    AddFromCreator(cfg);
                }
            }
        }

        public IpWatchList IpWatch { get { return _ipWatch; } }

        /// <summary>
        /// In this class it is called only from the version 32 branch of InitConfig. Any other
        /// caller needs IpWatch set first, or the second loop fails on a null list.
        /// </summary>
        protected virtual void AddExtension()
        {
            for (int i = 0; i < 5; i++)
            {
                CfgCreatorTrapDst cfg = new CfgCreatorTrapDst(i, string.Format("Line {0}", i + 1));
                AddFromCreator(cfg);
            }

            // 46.6.1 13 Input Event & Trap - IP Watchdog Event

            for (int i = 0; i < this.IpWatch.Count; i++)
            {
                // Adds one trap per IP watch entry, numbered from 1. With eight entries this gives
                // IP Watchdog 1 to 8.
                CfgCreatorTrapIpWatch cfg = new CfgCreatorTrapIpWatch(i, string.Format("IP Watchdog {0}", i + 1));
                AddFromCreator(cfg);
            }

            // 46.8.4 11 Input Event & Trap - Board Event

            {
                CfgCreatorTrapBoardV49 cfg = new CfgCreatorTrapBoardV49();
                AddFromCreator(cfg);
            }

            // 46.10.1 1 Input Remap

            for (int i = 0; i < 64; i++)
            {
                // Adds 64 remap rows, named Row 1 to Row 64 for indexes 0 to 63.
                CfgCreatorRemap2 cfg = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
                AddFromCreator(cfg);
            }
        }

        /// <summary>
        /// Appends one entry per input source kind, in a fixed order. A counted kind is added only
        /// when at least one matching config exists, and it carries that count. The Ethernet
        /// binary, expansion binary and expansion kinds are always added, with count 0. For
        /// example, if eight IpWatchSwitchConfig objects are present, the watchdog entry carries 8.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            if (Configs.OfType<InputDigConfig>().Count() > 0)
            {
                ri.Add(new Rem_Input_Config(new Rem_InputNormal(),
                                            Configs.OfType<InputDigConfig>().Count()));
            }

            if (Configs.OfType<InputEzsConfig>().Count() > 0)
            {
                ri.Add(new Rem_Input_Config(new Rem_InputEzs(),
                                            Configs.OfType<InputEzsConfig>().Count()));
            }

            ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));

            ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));

            if (Configs.OfType<RingBaseConfig>().Count() > 0)
            {
                ri.Add(new Rem_Input_Config(new Rem_InputRing(),
                                            Configs.OfType<RingBaseConfig>().Count()));
            }

            if (Configs.OfType<IpWatchSwitchConfig>().Count() > 0)
            {
                ri.Add(new Rem_Input_Config(new Rem_InputWdg(),
                                            Configs.OfType<IpWatchSwitchConfig>().Count()));
            }

            ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
        }

        /// <summary>
        /// Follows the same pattern for outputs. Digital outputs and camera tables are added only
        /// when present, with their counts. Ethernet binary, expansion binary, e-mail and expansion
        /// are always added, with count 0.
        /// </summary>
        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            if (Configs.OfType<OutputDigConfig>().Count() > 0)
            {
                ro.Add(new Rem_Output_Config(new Rem_OutputNormal(),
                                             Configs.OfType<OutputDigConfig>().Count()));
            }

            if (Configs.OfType<CameraBasicTableConfig>().Count() > 0)
            {
                ro.Add(new Rem_Output_Config(new Rem_OutputCamera(),
                                             Configs.OfType<CameraBasicTableConfig>().Count()));
            }

            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));

            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));

            ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));

            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
        }

        /// <summary>
        /// Single throws if Configs holds no EthernetLan485V9Config or more than one. Supply below
        /// throws the same way.
        /// </summary>
        public EthernetLan485V9Config Ethernet { get { return Configs.Where(c => c is EthernetLan485V9Config).Single() as EthernetLan485V9Config; } }

        public SupplyPriSecStatus Supply { get { return Configs.Where(c => c is SupplyPriSecStatus).Single() as SupplyPriSecStatus; } }

        /// <summary>
        /// Both this field and _eths are set in either branch of InitConfig, and they stay null
        /// until it runs.
        /// </summary>
        BusList _buses = null;

        public BusList Buses { get { return _buses; } }

        EthernetList _eths = null;

        public EthernetList Eths { get { return _eths; } }
    }
}
