/*
 * Builds the device's full config list by running a series of creators through AddFromCreator.
 * Several versions choose between creators: Version 12 and up switches SMTP and adds TCP
 * connection events, and Version 13 and up switches the bus switch and Selrovo creators and adds
 * syslog and RAIp. The IP watch list must exist before AddExtension, which creates one trap per
 * entry. The remap overrides then describe the inputs and outputs, taking most counts from the
 * configs present. DeviceIplogDelta2 reuses all of this with four outputs and a different Selrovo
 * general config.
 */
using Rensatix.Details;
using Rensatix.Devices;
using Rensatix.RemapTest;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

namespace Rensatix.Devices
{
    public class DeviceIplogDelta1 : DeviceIxnerenIp, IIpWatchList
    {
        /// <summary>
        /// Assigned in InitConfig from Configs once the 32 IP watch configs are added; IpWatch
        /// returns it.
        /// </summary>
        private IpWatchList _ipWatch;
        /// <summary>
        /// Number of camera creators AddExtension adds, "Camera 1" to "Camera 8".
        /// </summary>
        private Byte camCount = 8;

        public DeviceIplogDelta1()
            : base()
        {
        }

        public DeviceIplogDelta1(int v)
            : base(v)
        {
        }

        public DeviceIplogDelta1(int v, string con)
            : base(v, con)
        {
        }

        public DeviceIplogDelta1(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// The order matters: _ipWatch is built before AddExtension runs, because AddExtension
        /// loops over IpWatch.Count.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();

            CfgCreatorSupplyPriSec priSec = new CfgCreatorSupplyPriSec();
            AddFromCreator(priSec);

            CfgCreatorDnsIxneren dnsIxneren = new CfgCreatorDnsIxneren();
            AddFromCreator(dnsIxneren);

            CfgCreatorSnmp snmp = new CfgCreatorSnmp();
            AddFromCreator(snmp);

            // Adds 32 IP watch switch creators for indexes 0 to 31, each with an empty name.
            for (int i = 0; i < 32; i++)            // IP Watch
            {
                string n = "";
                CfgCreatorIpWatchSwitch c = new CfgCreatorIpWatchSwitch(i, false, n);
                AddFromCreator(c);
            }
            // Built only after the loop, so the 32 IP watch configs are already in Configs.
            _ipWatch = new IpWatchList(Configs);

            for (int i = 0; i < _ipWatch.Count; i++)
            {
                IpWatchBaseConfig ipW = _ipWatch[i];
            }

            CfgCreatorSntpV49 sntp = new CfgCreatorSntpV49();
            AddFromCreator(sntp);

            // For example Version 12 gets CfgCreatorSmtpV12 with 5, while Version 11 gets
            // CfgCreatorSmtpV28.
            if (Version >= 12)
            {
                CfgCreatorSmtpV12 smtp = new CfgCreatorSmtpV12(5);
                AddFromCreator(smtp);
            }
            else
            {
                CfgCreatorSmtpV28 smtp = new CfgCreatorSmtpV28();
                AddFromCreator(smtp);
            }

            if (Version >= 13)
            {
                CfgCreatorBusSwitchEV50 busSwitch = new CfgCreatorBusSwitchEV50();
                AddFromCreator(busSwitch);
            }
            else
            {
                CfgCreatorBusSwitchEV41 busSwitch = new CfgCreatorBusSwitchEV41();
                AddFromCreator(busSwitch);
            }


            CfgCreatorEthernetSwitchBusIoV41 ethSwitch = new CfgCreatorEthernetSwitchBusIoV41();
            AddFromCreator(ethSwitch);

            // Runs last and is virtual, so a subclass can change the trailing creators without
            // touching the ones above.
            AddExtension();
        }

        /// <summary>
        /// Most counts come from the virtual TotalInputsDev and TotalOutputsDev. With 4 inputs and
        /// 2 outputs this adds four each of Digin, Ezs, TrapDigin and TrapEzsinAll creators and two
        /// Digout creators; DeviceIplogDelta2 gets four Digout creators.
        /// </summary>
        protected virtual void AddExtension()
        {
            for (int i = 0; i < 5; i++)
            {
                CfgCreatorTrapDst trap = new CfgCreatorTrapDst(i, string.Format("Line {0}", i + 1));
                AddFromCreator(trap);
            }

            for (int i = 0; i < TotalInputsDev; i++)
            {
                CfgCreatorDigin trapDig = new CfgCreatorDigin(i, GetInputName(i));
                AddFromCreator(trapDig);
            }

            for (int i = 0; i < TotalInputsDev; i++)
            {
                CfgCreatorEzs trapDig = new CfgCreatorEzs(i, string.Format("ALARM{0}", i + 1));
                AddFromCreator(trapDig);
            }

            for (int i = 0; i < TotalOutputsDev; i++)
            {
                CfgCreatorDigout trapDigOut = new CfgCreatorDigout(i, GetOutputName(i));
                AddFromCreator(trapDigOut);
            }

            for (int i = 0; i < TotalInputsDev; i++)
            {
                CfgCreatorTrapDigin trapDig = new CfgCreatorTrapDigin(i, GetInputName(i));
                AddFromCreator(trapDig);
            }

            for (int i = 0; i < TotalInputsDev; i++)
            {
                CfgCreatorTrapEzsinAll trapDig = new CfgCreatorTrapEzsinAll(i, string.Format("ALARM{0}", i + 1));
                AddFromCreator(trapDig);
            }

            // One trap per IP watch entry, which only works because InitConfig built _ipWatch
            // before calling this.
            for (int i = 0; i < IpWatch.Count; i++)
            {
                CfgCreatorTrapIpWatch trapIpW = new CfgCreatorTrapIpWatch(i, string.Format("IP Watchdog {0}", i + 1));
                AddFromCreator(trapIpW);
            }

            CfgCreatorTrapBoardV49 trapTrapBoard = new CfgCreatorTrapBoardV49();
            AddFromCreator(trapTrapBoard);

            // 64 remap rows, "Row 1" to "Row 64".
            for (int i = 0; i < 64; i++)
            {
                CfgCreatorRemap2 remap = new CfgCreatorRemap2(i, string.Format("Row {0}", i + 1));
                AddFromCreator(remap);
            }

            for (int i = 0; i < camCount; i++)
            {
                CfgCreatorCam cam = new CfgCreatorCam(i, string.Format("Camera {0}", i + 1));
                AddFromCreator(cam);
            }

            for (int i = 0; i < 16; i++)
            {
                CfgCreatorCamText text = new CfgCreatorCamText(i, string.Format("Text {0}", i + 1));
                AddFromCreator(text);
            }

            for (int i = 0; i < 8; i++)
            {
                CfgCreatorCamUrl url = new CfgCreatorCamUrl(i, string.Format("Command {0}", i + 1));
                AddFromCreator(url);
            }

            if (Version >= 13)
            {
                CfgCreatorSyslogV01 syslog = new CfgCreatorSyslogV01();
                AddFromCreator(syslog);
            }

            // CfgCreatorSelrovoV50(true, false) is the config that DeviceIplogDelta2 later swaps
            // for the (false, true) one.
            if (Version >= 13)
            {
                CfgCreatorSelrovoV50 cfg = new CfgCreatorSelrovoV50(true, false);
                AddFromCreator(cfg);
            }
            else
            {
                CfgCreatorSelrovoV04 cfg = new CfgCreatorSelrovoV04();
                AddFromCreator(cfg);
            }

            CfgCreatorSelrovoDevices cfgSelrovo = new CfgCreatorSelrovoDevices();
            AddFromCreator(cfgSelrovo);

            // 32 event slots and 32 action slots, the same 32 given to the Selrovo entries in the
            // remap lists.
            for (int i = 0; i < 32; i++)
            {
                CfgCreatorSelrovoEvent evt = new CfgCreatorSelrovoEvent(i, string.Format("Slot {0}", i + 1));
                AddFromCreator(evt);
            }

            for (int i = 0; i < 32; i++)
            {
                CfgCreatorSelrovoAction act = new CfgCreatorSelrovoAction(i, string.Format("Slot {0}", i + 1));
                AddFromCreator(act);
            }

            if (Version >= 12)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Index 0 also adds the "Global" config, so this loop yields one global and
                    // eight pattern configs.
                    CfgCreatorTcpConnEventsV01 tcpConnEvt = new CfgCreatorTcpConnEventsV01(i, "Global", string.Format("Pattern {0}", i + 1));
                    AddFromCreator(tcpConnEvt);
                }
            }

            if (Version >= 13)
            {
                for (int i = 0; i < 5; i++)
                {
                    CfgCreatorRAIpV01 tcpConnEvt = new CfgCreatorRAIpV01(i, string.Format("Slot {0}", i + 1));
                    AddFromCreator(tcpConnEvt);
                }
            }
        }

        /// <summary>
        /// Input count used by the loops in AddExtension; subclasses may override it.
        /// </summary>
        protected virtual int TotalInputsDev
        {
            get { return 4; }
        }

        protected virtual int TotalOutputsDev
        {
            get { return 2; }
        }

        protected virtual string GetInputName(int idx)
        {
            // Names are one-based, so index 0 gives "IN1"; GetOutputName(1) gives "OUT2".
            return string.Format("IN{0}", idx + 1);
        }

        protected virtual string GetOutputName(int idx)
        {
            return string.Format("OUT{0}", idx + 1);
        }


        public IpWatchList IpWatch
        {
            get
            {
                return _ipWatch;
            }
        }

        #region Remap
        /// <summary>
        /// Appends input sources in a fixed order. Kinds tied to configs are added only when at
        /// least one such config exists, with the count of those configs; the rest get a fixed
        /// count of 0 or 32.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            if (Configs.OfType<InputDigConfig>().Count() > 0)
                ri.Add(new Rem_Input_Config(new Rem_InputNormal(), Configs.OfType<InputDigConfig>().Count()));

            if (Configs.OfType<InputEzsConfig>().Count() > 0)
                ri.Add(new Rem_Input_Config(new Rem_InputEzs(), Configs.OfType<InputEzsConfig>().Count()));

            ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));

            if (Configs.OfType<RingBaseConfig>().Count() > 0)
                ri.Add(new Rem_Input_Config(new Rem_InputRing(), Configs.OfType<RingBaseConfig>().Count()));

            if (Configs.OfType<IpWatchSwitchConfig>().Count() > 0)
                ri.Add(new Rem_Input_Config(new Rem_InputWdg(), Configs.OfType<IpWatchSwitchConfig>().Count()));

            ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputSelrovo(), 32));


            // Added when any TCP connection event config exists, but the count is only the pattern
            // configs, so with Version 12 and up it is 8.
            if (Configs.OfType<TcpConnEventBaseConfig>().Count() > 0)
                ri.Add(new Rem_Input_Config(new Rem_InputTCP(), Configs.OfType<TcpConnEventPatternBaseConfig>().Count()));


            // Exactly Version 115, not 115 and up.
            if (Version == 115)
                ri.Add(new Rem_Input_Config(new Rem_InputPeridect(), 0));
        }

        /// <summary>
        /// Appends output targets in a fixed order, again counting configs where a kind depends on
        /// them.
        /// </summary>
        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            if (Configs.OfType<OutputDigConfig>().Count() > 0)
                ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), Configs.OfType<OutputDigConfig>().Count()));

            if (Configs.OfType<CameraBasicTableConfig>().Count() > 0)
                ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), Configs.OfType<CameraBasicTableConfig>().Count()));

            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));

            // Exactly one email entry is added: per-address with the address count when address
            // configs exist, else a plain entry with count 0.
            if (Configs.OfType<SmtpAddressesBaseConfig>().Count() > 0)
                ro.Add(new Rem_Output_Config(new Rem_OutputEmailAddr(), Configs.OfType<SmtpAddressesBaseConfig>().Count()));
            else
                ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));

            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputSelrovo(), 32));
        }
        #endregion
    }

    /// <summary>
    /// Same device as DeviceIplogDelta1 with four outputs and, from Version 13, the Selrovo general
    /// config built with (false, true).
    /// </summary>
    public class DeviceIplogDelta2 : DeviceIplogDelta1
    {
        public DeviceIplogDelta2()
            : base()
        {
        }

        public DeviceIplogDelta2(int v)
            : base(v)
        {
        }

        public DeviceIplogDelta2(int v, string con)
            : base(v, con)
        {
        }

        public DeviceIplogDelta2(int v, Connection con)
            : base(v, con)
        {
        }

        /// <summary>
        /// base.InitConfig has already run AddExtension with this class's TotalOutputsDev, so four
        /// output creators are in place before the swap.
        /// </summary>
        protected override void InitConfig()
        {
            base.InitConfig();

            if (Version >= 13)
            {
                // The swap happens only when exactly one general config exists, so the Single call
                // cannot throw; with none or several, Configs is left as it is.
                if (Configs.OfType<SelrovoGeneralBaseConfig>().Count() == 1)
                {
                    Configs.Remove(Configs.OfType<SelrovoGeneralBaseConfig>().Single());

                    CfgCreatorSelrovoV50 cfg = new CfgCreatorSelrovoV50(false, true);
                    AddFromCreator(cfg);
                }
            }
        }

        /// <summary>
        /// Raises the outputs to OUT1 to OUT4, which also raises the Rem_OutputNormal count to 4.
        /// </summary>
        protected override int TotalOutputsDev
        {
            get { return 4; }
        }
    }
}
