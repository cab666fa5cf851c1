/*
 * Builds the configuration list of a seven-port switch device, picking config creators by firmware
 * Version so that later firmware gains or replaces blocks such as SNTP, SMTP, bus, IP watchdog and
 * trap settings. InitConfig runs after base.InitConfig, removes base entries it supersedes and,
 * once Version reaches 40, calls AddExtension. It also serves derived device types, which it tells
 * apart by exact runtime type. The IP watchdog list is built from Configs during InitConfig and
 * read back through IpWatch. Rem_UpdateInput and Rem_UpdateOutput then describe remap sources,
 * sized from the finished Configs from version 50 and from fixed counts before that.
 */
using Rensatix.RemapTest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class Device2G214E : DeviceIxnerenSwitchERing, IIpWatchList
    {
        /// <summary>
        /// Set in InitConfig only when Version &gt;= 20; below that it stays null and IpWatch
        /// returns null.
        /// </summary>
        private IpWatchList _ipWatch;
        /// <summary>
        /// Number of camera entries AddExtension creates, and the camera output count before
        /// version 50. It is 16 by default and lowered to 8 by AddExtension from version 48.
        /// </summary>
        private byte camCount = 16;

        public Device2G214E()
        {
        }

        public Device2G214E(int v)
            : base(v)
        {
        }

        public Device2G214E(int v, string con)
            : base(v, con)
        {
        }

        public Device2G214E(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// From version 40 the newer remap scheme applies, and InitConfig then skips the separate
        /// output remap switch block.
        /// </summary>
        protected override bool NewRemap
        {
            get
            {
                if (Version >= 40)
                {
                    return true;
                }

                return false;
            }
        }

        protected override void InitConfig()
        {
            // Base entries must exist first, because several steps below remove them with
            // Single(), which throws unless exactly one is present.
            base.InitConfig();
            if (Version == 99)
            {
            }

            if (Version >= 50)
            {
                // Version 50 adds the Selrovo block: general and device settings, then 32 event
                // slots and 32 action slots named Slot 1 to Slot 32. The 32 matches the Selrovo
                // remap count used at version 50.
                var creatorSelrovo = new CfgCreatorSelrovoV50(true, false);
                AddFromCreator(creatorSelrovo);

                var creatorSelrovoD = new CfgCreatorSelrovoDevices();
                AddFromCreator(creatorSelrovoD);

                for (int i = 0; i < 32; i++)
                {
                    CfgCreatorSelrovoEvent creatorEvent = new CfgCreatorSelrovoEvent(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(creatorEvent);
                }

                for (int i = 0; i < 32; i++)
                {
                    CfgCreatorSelrovoAction creatorAction = new CfgCreatorSelrovoAction(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(creatorAction);
                }

            }

            if (Version >= 50)
            {
                // Each of the five passes adds a CfgCreatorRAIpV01 slot. The older IpIxnerenConfig
                // is swapped for the V50 creator only while one is still present, and
                // SingleOrDefault throws if more than one is.
                for (int i = 0; i < 5; i++)
                {
                    if (Configs.OfType<IpIxnerenConfig>().Count() > 0)
                    {
                        Configs.Remove(Configs.OfType<IpIxnerenConfig>().SingleOrDefault());

                        CfgCreatorIpIxnerenV50 creatorIpV50 = new CfgCreatorIpIxnerenV50();
                        AddFromCreator(creatorIpV50);
                    }

                    CfgCreatorRAIpV01 creatorIp = new CfgCreatorRAIpV01(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(creatorIp);
                }
            }

            if (Version >= 44)
            {
                var creator = new CfgCreatorIgmp();
                AddFromCreator(creator);
            }

            if (Version >= 44)
            {
                var creator = new CfgCreatorDnsIxneren();
                AddFromCreator(creator);
            }

            if (Version >= 40)
            {
                var creator = new CfgCreatorSnmp();
                AddFromCreator(creator);
            }

            // Each ladder picks a single creator. Version 50 and up gets SntpV49, 28 to 49 gets
            // SntpV28, and below 28 no SNTP block is added. The SMTP ladder below works the same
            // way, with 5 passed to SmtpV12.
            if (Version >= 50)
            {
                var creator = new CfgCreatorSntpV49();
                AddFromCreator(creator);
            }
            else if (Version >= 28)
            {
                var creator = new CfgCreatorSntpV28();
                AddFromCreator(creator);
            }

            if (Version >= 50)
            {
                var creator = new CfgCreatorSmtpV12(5);
                AddFromCreator(creator);
            }
            else if (Version >= 28)
            {
                var creator = new CfgCreatorSmtpV28();
                AddFromCreator(creator);
            }


            // Device2G217E keeps its EthernetLan485V21Config. For every other type, Single()
            // requires exactly one to replace with the V25 switch creator.
            if (Version >= 25 && !GetType().Equals(typeof(Device2G217E)))
            {
                Configs.Remove(Configs.OfType<EthernetLan485V21Config>().Single());
                CfgCreatorEthernetSwitchV25 creator = new CfgCreatorEthernetSwitchV25();
                AddFromCreator(creator);
            }

            // Only the highest matching threshold applies; for example, version 45 gets
            // BusSwitchEV41. Below 12 no bus switch block is added.
            if (Version >= 50)
            {
                var creator = new CfgCreatorBusSwitchEV50();
                AddFromCreator(creator);
            }
            else if (Version >= 41)
            {
                var creator = new CfgCreatorBusSwitchEV41();
                AddFromCreator(creator);
            }
            else if (Version >= 22)
            {
                var creator = new CfgCreatorBusSwitchEV22();
                AddFromCreator(creator);
            }
            else if (Version >= 20)
            {
                var creator = new CfgCreatorBusSwitchEV20();
                AddFromCreator(creator);
            }
            else if (Version >= 14)
            {
                var creator = new CfgCreatorBusSwitchEV14();
                AddFromCreator(creator);
            }
            else if (Version >= 12)
            {
                var creator = new CfgCreatorBusSwitchEV12();
                AddFromCreator(creator);
            }

            if (Version >= 20)
            {
                // Skipped once NewRemap is true, which in this class means from version 40, or
                // whenever a derived NewRemap returns true.
                if (!NewRemap)
                {
                    var creator = new CfgCreatorOutputRemapSwitch();
                    AddFromCreator(creator);
                }

                // def is how many of the eight IP watchdog slots start enabled and named after a
                // port: 4 here, 7 for Device2G217E, 0 for the 210E types and 1 for the 201E types.
                // Because the type match is exact, a further subclass of those types falls back to
                // 4.
                int def = 4;
                if (GetType().Equals(typeof(Device2G217E)))
                {
                    def = 7;
                }

                if (GetType().Equals(typeof(Device2G210E)))
                {
                    def = 0;
                }

                if(GetType().Equals(typeof(Device200M210E)))
                {
                    def = 0;
                }

                if (GetType().Equals(typeof(Device2G201E)))
                {
                    def = 1;
                }

                if (GetType().Equals(typeof(Device200M201E)))
                {
                    def = 1;
                }

                // With def 4, slots 0 to 3 are enabled and named P1 to P4, while slots 4 to 7 are
                // disabled with empty names. PortNames must have at least def entries or the index
                // throws.
                for (int i = 0; i < 8; i++)
                {
                    string name = "";

                    if (i < def)
                    {
                        name = PortNames[i];
                    }
                    var creator = new CfgCreatorIpWatchSwitch(i, i < def, name);
                    AddFromCreator(creator);
                }

                // Built after all eight watchdog creators are added, so the list sees their
                // entries. AddExtension later sizes its watchdog traps from its Count.
                _ipWatch = new IpWatchList(Configs);

                for(int i=0;i<IpWatch.Count; i++)
                {
                    IpWatchBaseConfig cfg = IpWatch[i];
                }
            }

            if (Version >= 40)
            {
                // ToArray snapshots the matches so that removing from Configs does not disturb the
                // enumeration. Every EthernetBaseConfig is then replaced by the single BusIoV41
                // creator.
                foreach (var cfg in Configs.OfType<EthernetBaseConfig>().ToArray())
                {
                    Configs.Remove(cfg);
                }

                var creator = new CfgCreatorEthernetSwitchBusIoV41();
                AddFromCreator(creator);

                // Runs last, after _ipWatch has been built, which the version 48 watchdog trap
                // loop in AddExtension depends on.
                AddExtension();
            }
        }

        /// <summary>
        /// Adds trap, I/O, remap and camera entries. InitConfig calls it only when Version &gt;=
        /// 40.
        /// </summary>
        protected virtual void AddExtension()
        {
            // The pre-50 Rem_UpdateOutput also reads camCount, so the camera output count reflects
            // this change only once AddExtension has run.
            if (Version >= 48)
            {
                camCount = 8;
            }

            for (int i = 0; i < 5; i++)
            {
                CfgCreatorTrapDst creator = new CfgCreatorTrapDst(i, string.Format("Line {0}", i + 1));
                AddFromCreator(creator);
            }

            // These input loops stop at TotalInputsDev - 1, leaving out the last device input. For
            // example, a TotalInputsDev of 3 gives indexes 0 and 1, named ALARM1 and ALARM2 in the
            // EZS loop.
            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorDigin creator = new CfgCreatorDigin(i, GetInputName(i));
                AddFromCreator(creator);
            }

            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorEzs creator = new CfgCreatorEzs(i, string.Format("ALARM{0}", i + 1));
                AddFromCreator(creator);
            }

            // Outputs use the full TotalOutputsDev count, without the minus one used for inputs.
            for (int i = 0; i < TotalOutputsDev; i++)
            {
                CfgCreatorDigout creator = new CfgCreatorDigout(i, GetOutputName(i));
                AddFromCreator(creator);
            }

            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                CfgCreatorTrapDigin creator = new CfgCreatorTrapDigin(i, GetInputName(i));
                AddFromCreator(creator);
            }

            for (int i = 0; i < TotalInputsDev - 1; i++)
            {
                if (Version >= 48)
                {
                    CfgCreatorTrapEzsinAll creator = new CfgCreatorTrapEzsinAll(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(creator);
                }
                else
                {
                    CfgCreatorTrapEzsin creator = new CfgCreatorTrapEzsin(i, string.Format("ALARM{0}", i + 1));
                    AddFromCreator(creator);
                }
            }

            // c counts only ports whose PortRemap entry is not 99, so port traps are numbered
            // without gaps. In this class no entry is 99, so c follows i from 0 to 6. PortNames
            // and PortRemap must be at least TotalPorts long.
            int c = 0;
            for (int i = 0; i < TotalPorts; i++)
            {
                if (PortRemap[i] == 99)
                {
                    continue;
                }

                if (Version >= 50)
                {
                    CfgCreatorTrapPortV50 creator = new CfgCreatorTrapPortV50(c, string.Format("{0}", PortNames[i]));
                    AddFromCreator(creator);
                }
                else
                {
                    CfgCreatorTrapPort creator = new CfgCreatorTrapPort(c, string.Format("{0}", PortNames[i]));
                    AddFromCreator(creator);
                }

                c++;
            }

            for (int i = 0; i < 1; i++)
            {
                CfgCreatorTrapRing creator = new CfgCreatorTrapRing(i, string.Format("RING", i + 1));
                AddFromCreator(creator);
            }

            // One trap per entry in IpWatch, named IP Watchdog 1 upward. This point is reached
            // only when Version >= 48, which also means _ipWatch was created.
            if (Version >= 48)
            {
                for (int i = 0; i < IpWatch.Count; i++)
                {
                    CfgCreatorTrapIpWatch creator = new CfgCreatorTrapIpWatch(i, string.Format("IP Watchdog {0}", i + 1));
                    AddFromCreator(creator);
                }
            }


            if (Version >= 50)
            {
                CfgCreatorTrapBoardV50 creator = new CfgCreatorTrapBoardV50();
                AddFromCreator(creator);
            }
            else
            {
                CfgCreatorTrapBoard creator = new CfgCreatorTrapBoard();
                AddFromCreator(creator);
            }

            // 64 remap rows, named Row 1 to Row 64.
            for (int i = 0; i < 64; i++)
            {
                CfgCreatorRemap2 creator = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
                AddFromCreator(creator);
            }


            // 16 cameras below version 48 and 8 from version 48. The 16 text entries and 8 URL
            // commands below are added for every version.
            for (int i = 0; i < camCount; i++)
            {
                CfgCreatorCam creator = new CfgCreatorCam(i, string.Format("Camera {0}", i + 1));
                AddFromCreator(creator);
            }

            for (int i = 0; i < 16; i++)
            {
                CfgCreatorCamText creator = new CfgCreatorCamText(i, string.Format("Text {0}", i + 1));
                AddFromCreator(creator);
            }

            for (int i = 0; i < 8; i++)
            {
                CfgCreatorCamUrl creator = new CfgCreatorCamUrl(i, string.Format("Command {0}", i + 1));
                AddFromCreator(creator);
            }

            // Eight TCP connection event patterns, all in the Global group, added only from
            // version 50.
            if (Version >= 50)
            {
                for (int i = 0; i < 8; i++)
                {
                    CfgCreatorTcpConnEventsV01 creator = new CfgCreatorTcpConnEventsV01(i, "Global", string.Format("Pattern {0}", i+1));
                    AddFromCreator(creator);
                }
            }
        }

        /// <summary>
        /// From version 50, each source's count is the number of matching configs InitConfig
        /// produced, and a source with none is left out. EthBin and ExpcBin are added with count 0
        /// and Selrovo with 32. The early return keeps the fixed pre-50 list from being appended as
        /// well.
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
                ri.Add(new Rem_Input_Config(new Rem_InputSelrovo(), 32));

                if (Configs.OfType<TcpConnEventBaseConfig>().Count() > 0)
                {
                    // Added when any TcpConnEventBaseConfig exists, but sized by the
                    // TcpConnEventPatternBaseConfig count.
                    ri.Add(new Rem_Input_Config(new Rem_InputTCP(), Configs.OfType<TcpConnEventPatternBaseConfig>().Count()));
                }

                return;
            }

            // Before version 50 the counts are fixed: 2 normal and 2 EZS inputs, 1 ring input and
            // 8 watchdog inputs.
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
            // Mirrors Rem_UpdateInput: counts come from Configs from version 50 and from fixed
            // values below that.
            if (Version >= 50)
            {
                if(Configs.OfType<OutputDigConfig>().Count() > 0)
                {
                    ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), Configs.OfType<OutputDigConfig>().Count()));
                }
                if (Configs.OfType<CameraBasicTableConfig>().Count() > 0)
                {
                    ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), Configs.OfType<CameraBasicTableConfig>().Count()));
                }

                ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
                ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));

                // When SMTP address configs exist, there is one email output per address.
                // Otherwise a single plain email source is added with count 0.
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
                return;
            }

            ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 1));
            // Uses camCount, so the count is 16 or 8 depending on whether AddExtension lowered it
            // before this call.
            ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), camCount));
            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
        }


        public override int TotalPorts
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Eight static MAC entries from version 20, none before.
        /// </summary>
        protected override int TotalStaticMac
        {
            get
            {
                if (Version >= 20)
                {
                    return 8;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Maps a port index to its hardware creator: 0 to 3 are 100Tx PoE ports (the v020 creator
        /// from version 20), 4 is 1000T, and 5 and 6 are 1000X. Any other index returns null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    if (Version >= 20)
                    {
                        ret = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        ret = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 4:
                    ret = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 5:
                case 6:
                    ret = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }

            return ret;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] tmp = new string[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7" };
                return tmp;
            }
        }

        /// <summary>
        /// Parallel to PortNames and passed to each port creator; for example, index 4 is P5 with
        /// 10. A value of 99 would make AddExtension skip that port's trap.
        /// </summary>
        protected override int[] PortRemap
        {
            get
            {
                int[] tmp = new int[]
                {
                  0,1,2,3,10,9,8
                };

                return tmp;
            }
        }

        /// <summary>
        /// Null when Version &lt; 20, because InitConfig only creates the list from version 20.
        /// </summary>
        public IpWatchList IpWatch
        {
            get
            {
                return _ipWatch;
            }
        }
    }
}
