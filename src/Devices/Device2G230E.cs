/*
 * Builds the configuration set of a five-port switch device whose contents depend on the Version
 * number. InitConfig starts from the base class configs, then adds or replaces entries in version
 * bands, and from version 40 calls AddExtension. AddExtension appends traps, digital I/O, a 64-row
 * remap matrix and camera entries. The IP watch list and camCount are shared state: InitConfig
 * fills the watch list before AddExtension reads its count, and AddExtension sets camCount before
 * its own camera loop and Rem_UpdateOutput use it. Rem_UpdateInput and Rem_UpdateOutput list remap
 * sources and targets, counted from Configs from version 50 and fixed before that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rensatix.RemapTest;

namespace Rensatix.Devices
{
    internal class Device2G230E : DeviceIxnerenSwitchERing, IIpWatchList
    {
        private IpWatchList _ipWatch;
        /// <summary>
        /// Number of camera entries; 16 by default, lowered to 8 by AddExtension from version 48,
        /// and also used as the camera output count before version 50.
        /// </summary>
        protected byte camCount = 16;

        public Device2G230E() { }
        public Device2G230E(int v) : base(v) { }
        public Device2G230E(int v, string con) : base(v, con) { }
        public Device2G230E(int v, Connection con) : base(v, con) { }

        /// <summary>
        /// True from version 40, the same threshold at which InitConfig stops adding the old output
        /// remap config.
        /// </summary>
        protected override bool NewRemap
        {
            get
            {
                if (Version >= 40)
                    return true;

                return false;
            }
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Single throws unless the base added exactly one supply status; it is replaced by the
            // secondary/primary supply config.
            Configs.Remove(Configs.OfType<SupplyPriSecStatus>().Single());
            CfgCreatorSupplySecPri csecpri = new CfgCreatorSupplySecPri();
            AddFromCreator(csecpri);

            // Exactly one bus creator is added: one for version 41 and up, one for 22 to 40, one
            // below 22.
            if (Version >= 41)
            {
                CfgCreatorBusSwitchEV41 creatorBus41 = new CfgCreatorBusSwitchEV41();
                AddFromCreator(creatorBus41);
            }
            else if (Version >= 22)
            {
                CfgCreatorBusSwitchEV22 creatorBus22 = new CfgCreatorBusSwitchEV22();
                AddFromCreator(creatorBus22);
            }
            else
            {
                CfgCreatorBusSwitchEV20 creatorBus20 = new CfgCreatorBusSwitchEV20();
                AddFromCreator(creatorBus20);
            }

            if (Version < 40)
            {
                CfgCreatorOutputRemapSwitch creatorRemap = new CfgCreatorOutputRemapSwitch();
                AddFromCreator(creatorRemap);
            }

            #region 48
            if (Version >= 48)
            {
                // Eight IP watch entries; the list must exist before AddExtension runs, because
                // from version 48 it reads IpWatch.Count.
                for (int i = 0; i < 8; i++)
                {
                    CfgCreatorIpWatchSwitch ciws = new CfgCreatorIpWatchSwitch(i, false);
                    AddFromCreator(ciws);
                }
                _ipWatch = new IpWatchList(Configs);

                for (int i = 0; i < IpWatch.Count; i++)
                {
                    IpWatchBaseConfig TestIpWatch = IpWatch[i];
                }
            }
            #endregion

            #region 44
            if (Version >= 44)
            {
                // Exact type check, so subclasses get no IGMP config even at version 44 or above.
                if (GetType().Equals(typeof(Device2G230E)))
                {
                    CfgCreatorIgmp cb44 = new CfgCreatorIgmp();
                    AddFromCreator(cb44);
                }
            }
            #endregion

            #region 40
            if (Version >= 40)
            {
                CfgCreatorSnmp creatorSnmp = new CfgCreatorSnmp();
                AddFromCreator(creatorSnmp);
            }
            #endregion

            #region 28
            if (Version >= 28)
            {
                CfgCreatorSntpV28 Sntp28 = new CfgCreatorSntpV28();
                AddFromCreator(Sntp28);
            }
            #endregion

            #region 28/50
            // From version 50 the newer SMTP creator is used instead of the version 28 one, so a
            // device gets at most one of the two.
            if (Version >= 50)
            {
                CfgCreatorSmtpV12 Smtp50 = new CfgCreatorSmtpV12(5);
                AddFromCreator(Smtp50);
            }
            else if (Version >= 28)
            {
                CfgCreatorSmtpV28 Smtp28 = new CfgCreatorSmtpV28();
                AddFromCreator(Smtp28);
            }
            #endregion

            // Single throws unless exactly one Ethernet and one bus config exist at this point.
            if (Version > 90)
            {
                Configs.Remove(Configs.OfType<EthernetBaseConfig>().Single());
                Configs.Remove(Configs.OfType<BusBaseConfig>().Single());
            }

            #region 44
            if (Version >= 44)
            {
                CfgCreatorDnsIxneren Dns44 = new CfgCreatorDnsIxneren();
                AddFromCreator(Dns44);
            }
            #endregion

            #region 41
            if (Version >= 40)
            {
                EthernetBaseConfig[] eths;
                // Copied to an array first so that removing entries does not change the collection
                // being enumerated; every Ethernet config is dropped before the V41 one is added.
                eths = Configs.OfType<EthernetBaseConfig>().ToArray();
                foreach (EthernetBaseConfig ethernetBaseConfig in eths)
                {
                    Configs.Remove(ethernetBaseConfig);
                }
                CfgCreatorEthernetSwitchBusIoV41 creatorEth41 = new CfgCreatorEthernetSwitchBusIoV41();
                AddFromCreator(creatorEth41);

                // Called after the version 40 Ethernet config is in place and after the IP watch
                // list has been built.
                AddExtension();

            }

            #region Selrovo
            // Adds 32 event and 32 action slots, matching the count of 32 that Rem_UpdateInput and
            // Rem_UpdateOutput give Selrovo from version 50.
            if (Version >= 50)
            {
                CfgCreatorSelrovoV50 cmios = new CfgCreatorSelrovoV50(true, false);
                AddFromCreator(cmios);

                CfgCreatorSelrovoDevices cmiosd = new CfgCreatorSelrovoDevices();
                AddFromCreator(cmiosd);

                for (int i = 0; i < 32; i++)
                {
                    CfgCreatorSelrovoEvent cev = new CfgCreatorSelrovoEvent(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(cev);
                }

                for (int i = 0; i < 32; i++)
                {
                    CfgCreatorSelrovoAction cac = new CfgCreatorSelrovoAction(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(cac);
                }
            }

            #endregion

            #region Ipscan
            if (Version >= 50)
            {
                // On the first pass any IpIxnerenConfig is replaced by the version 50 one. Each of
                // the five passes adds one IP scan slot, Slot 1 to Slot 5.
                for (int i = 0; i < 5; i++)
                {
                    if (Configs.OfType<IpIxnerenConfig>().Count() > 0)
                    {
                        Configs.Remove(Configs.OfType<IpIxnerenConfig>().SingleOrDefault());
					
                        CfgCreatorIpIxnerenV50 mi50 = new CfgCreatorIpIxnerenV50();
                        AddFromCreator(mi50);
                    }

                    CfgCreatorRAIpV01 cipscan = new CfgCreatorRAIpV01(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(cipscan);
                }
            }
            #endregion

            #endregion

        }

        /// <summary>
        /// Appends the extension configs in a fixed order; from version 48 it also adds one trap
        /// per IP watch entry and limits cameras to 8.
        /// </summary>
        protected virtual void AddExtension()
        {
            if (Version >= 48)
            {
                camCount = 8;
            }

            for (int i = 0; i < 5; i++)
            {
                CfgCreatorTrapDst ctd = new CfgCreatorTrapDst(i, string.Format("Line {0}", i + 1));
                AddFromCreator(ctd);
            }

            // The input-based loops stop one short of TotalInputsDev, while the output loop uses
            // the full TotalOutputsDev of 2.
            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorDigin cd = new CfgCreatorDigin(i, GetInputName(i));
                AddFromCreator(cd);
            }
            // ezsiny
            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorEzs cd = new CfgCreatorEzs(i, string.Format("ALARM{0}", i + 1));
                AddFromCreator(cd);
            }

            for (int i = 0; i < TotalOutputsDev; i++)
            {
                CfgCreatorDigout cdo = new CfgCreatorDigout(i, GetOutputName(i));
                AddFromCreator(cdo);
            }

            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorTrapDigin ctd = new CfgCreatorTrapDigin(i, GetInputName(i));
                AddFromCreator(ctd);
            }

            // From version 48 the all-variant alarm trap creator is used instead of the older one.
            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                if (Version >= 48)
                {
                    CfgCreatorTrapEzsinAll ctd48 = new CfgCreatorTrapEzsinAll(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(ctd48);
                }
                else
                {
                    CfgCreatorTrapEzsin ctd = new CfgCreatorTrapEzsin(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(ctd);
                }
            }


            // One port trap per port, named P1 to P5.
            for (int i = 0; i < TotalPorts; i++)
            {
                CfgCreatorTrapPort ctp = new CfgCreatorTrapPort(i, string.Format("{0}", PortNames[i]));
                AddFromCreator(ctp);
            }

            for (int i = 0; i < 1; i++)
            {
                CfgCreatorTrapRing cip = new CfgCreatorTrapRing(i, string.Format("RING", i + 1));
                AddFromCreator(cip);
            }

            #region v48
            // IpWatch is non-null only from version 48, the same condition that guards this loop.
            if (Version >= 48)
            {
            for (int i = 0; i < IpWatch.Count; i++)
            {
                CfgCreatorTrapIpWatch cdi = new CfgCreatorTrapIpWatch( i, string.Format("IP Watchdog {0}", i + 1));
                AddFromCreator(cdi);
            }
            }
            #endregion

            CfgCreatorTrapBoard ctb = new CfgCreatorTrapBoard();
            AddFromCreator(ctb);

            // Remapowalna macierz
            for (int i = 0; i < 64; i++)
            {
                CfgCreatorRemap2 cre = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
                AddFromCreator(cre);
            }

            // Creates 8 or 16 cameras, depending on the camCount set above.
            for (int i = 0; i < camCount; i++)
            {
                CfgCreatorCam cre = new CfgCreatorCam(i, string.Format("Camera {0}", i + 1));
                AddFromCreator(cre);
            }

            for (int i = 0; i < 16; i++)
            {
                CfgCreatorCamText cre = new CfgCreatorCamText(i, string.Format("Text {0}", i + 1));
                AddFromCreator(cre);
            }

            for (int i = 0; i < 8; i++)
            {
                CfgCreatorCamUrl cre = new CfgCreatorCamUrl(i, string.Format("Command {0}", i + 1));
                AddFromCreator(cre);
            }

        }

        /// <summary>
        /// From version 50 each counted input source is listed only when its configs exist, with a
        /// count equal to how many there are, while sources with count 0 are always listed. Before
        /// version 50 fixed counts are used: 2 normal, 2 alarm, 1 ring and 8 watchdog inputs.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            if (Version >= 50)
            {
                if (Configs.OfType<InputDigConfig>().Count() > 0)
                {
				    ri.Add(new Rem_Input_Config(new Rem_InputNormal(), Configs.OfType<InputDigConfig>().Count()));
                }
				if (Configs.OfType<InputEzsConfig>().Count() > 0)
				{
				    ri.Add(new Rem_Input_Config(new Rem_InputEzs(), Configs.OfType<InputEzsConfig>().Count()));
				}
				ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
				ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));
				if (Configs.OfType<RingBaseConfig>().Count() > 0)
				{
				    ri.Add(new Rem_Input_Config(new Rem_InputRing(), Configs.OfType<RingBaseConfig>().Count()));
				}
				if (Configs.OfType<IpWatchSwitchConfig>().Count() > 0)
				{
				    ri.Add(new Rem_Input_Config(new Rem_InputWdg(), Configs.OfType<IpWatchSwitchConfig>().Count()));
				}
				ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
				// 32 matches the Selrovo event slots that InitConfig adds from version 50.
				ri.Add(new Rem_Input_Config(new Rem_InputSelrovo(), 32));
				if (Configs.OfType<TcpConnEventBaseConfig>().Count() > 0)
				{
				    ri.Add(new Rem_Input_Config(new Rem_InputTCP(), Configs.OfType<TcpConnEventPatternBaseConfig>().Count()));
				}
			}
			else
			{
				ri.Add(new Rem_Input_Config(new Rem_InputNormal(), 2));
				ri.Add(new Rem_Input_Config(new Rem_InputEzs(), 2));
				ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
				ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));
				ri.Add(new Rem_Input_Config(new Rem_InputRing(), 1));
				ri.Add(new Rem_Input_Config(new Rem_InputWdg(), 8));
				ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
			}
        }

        /// <summary>
        /// From version 50 counts come from Configs, and e-mail is listed per address when SMTP
        /// address configs exist; otherwise a single e-mail entry with count 0 is listed.
        /// </summary>
        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            if (Version >= 50)
			{
			    if (Configs.OfType<OutputDigConfig>().Count() > 0)
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), Configs.OfType<OutputDigConfig>().Count()));
			    }
			    if (Configs.OfType<CameraBasicTableConfig>().Count() > 0)
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), Configs.OfType<CameraBasicTableConfig>().Count()));
			    }
			    ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
			    ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
			    if (Configs.OfType<SmtpAddressesBaseConfig>().Count() > 0)
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputEmailAddr(), Configs.OfType<SmtpAddressesBaseConfig>().Count()));
			    }
			    else
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
			    }
			    ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
			    ro.Add(new Rem_Output_Config(new Rem_OutputSelrovo(), 32));
			}
			else
			{
			    // Before version 50, only this exact type reports 2 normal outputs; subclasses
			    // report 1.
			    if (GetType().Equals(typeof(Device2G230E)))
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 2));
			    }
			    else
			    {
			        ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 1));
			    }
			    // camCount is 8 at versions 48 and 49 once AddExtension has run, and 16 otherwise.
			    ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), camCount));
			    ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
			    ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
			    ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
			    ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
            }
        }

        protected override int TotalOutputsDev
        {
            get { return 2; }
        }

        public override int TotalPorts
        {
            get { return 5; }
        }

        /// <summary>
        /// Ports 0 to 2 use the T creator, with its flag set from version 45; ports 3 and 4 use the
        /// X creator; any other index returns null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort cr = null;
            switch(idx)
            {
                case 0:
                case 1:
                case 2:
                    cr = new CfgCreatorPort1000T6165(idx, PortRemap, Version >= 45);
                    break;
                case 3:
                case 4:
                    cr = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }

            return cr;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] names = new string[] { "P1", "P2", "P3", "P4", "P5" };
                return names;
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                // No entry is 99, so GetPortMultiBools keeps all five ports.
                int[] remap = new int[] { 1, 2, 3, 4, 5 };
                return remap;
            }
        }

        public IpWatchList IpWatch
        {
            get { return _ipWatch; }
        }
    }
}
