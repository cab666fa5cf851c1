/*
 * Builds this device's configuration by adding creators in a fixed sequence, and reports which
 * remap inputs and outputs it offers. InitConfig calls the base, then adds DNS, SNMP, audio,
 * Selrovo, 32 Selrovo events, 32 Selrovo actions and eight IP watch switches. It then builds the
 * IpWatch list from Configs, adds the SNTP, bus-switch and Ethernet bus I/O creators, and calls
 * AddExtension. AddExtension adds traps, inputs, outputs, remap rows, camera and TCP event
 * creators, sized by the virtual TotalInputsDev and TotalOutputsDev counts. Rem_UpdateInput and
 * Rem_UpdateOutput derive most entry counts from how many configs of each type Configs holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rensatix.RemapTest;

namespace Rensatix.Devices
{
    public class DeviceVoIPA : DeviceIxnerenIp, IIpWatchList
    {
        protected override void InitConfig()
        {
            base.InitConfig();

            CfgCreatorDnsIxneren dnsm = new CfgCreatorDnsIxneren();
            AddFromCreator(dnsm);

            CfgCreatorSnmp snmp = new CfgCreatorSnmp();
            AddFromCreator(snmp);

            CfgCreatorAudioV04 audio = new CfgCreatorAudioV04();
            AddFromCreator(audio);

            CfgCreatorSelrovoV04 selrovo = new CfgCreatorSelrovoV04();
            AddFromCreator(selrovo);

            CfgCreatorSelrovoDevices selrovoDevices = new CfgCreatorSelrovoDevices();
            AddFromCreator(selrovoDevices);

            // Events and actions each get 32 slots named from 1, so n = 0 gives "Slot 1". The 32
            // matches the fixed Selrovo count passed in Rem_UpdateInput and Rem_UpdateOutput.
            for (Int32 n = 0; n < 32; n++)
            {
                CfgCreatorSelrovoEvent mie = new CfgCreatorSelrovoEvent(n, String.Format("Slot {0}", n + 1));
                AddFromCreator(mie);
            }

            for (Int32 n = 0; n < 32; n++)
            {
                CfgCreatorSelrovoAction mia = new CfgCreatorSelrovoAction(n, String.Format("Slot {0}", n + 1));
                AddFromCreator(mia);
            }

            for (Int32 n = 0; n < 8; n++)
            {
                String name = "";

                CfgCreatorIpWatchSwitch iw = new CfgCreatorIpWatchSwitch(n, false, name);
                AddFromCreator(iw);
            }

            // _ipWatch must be built here, after the eight IP watch creators and before
            // AddExtension. AddExtension reads IpWatch.Count for its trap loop, so an override of
            // it also runs with the list already in place.
            _ipWatch = new IpWatchList(Configs);

            for (Int32 n = 0; n < IpWatch.Count; n++)
            {
                IpWatchBaseConfig iw = IpWatch[n];
            }

            CfgCreatorSntpV49 sntpV49 = new CfgCreatorSntpV49();
            AddFromCreator(sntpV49);

            CfgCreatorBusSwitchEV41 busSwitchCreatorV41 = new CfgCreatorBusSwitchEV41();
            AddFromCreator(busSwitchCreatorV41);

            CfgCreatorEthernetSwitchBusIoV41 ethernetSwitchBusIoCreatorV41 = new CfgCreatorEthernetSwitchBusIoV41();
            AddFromCreator(ethernetSwitchBusIoCreatorV41);

            AddExtension();
        }

        /// <summary>
        /// Virtual so a subclass can replace the extension set. Loop bounds come from
        /// TotalInputsDev, TotalOutputsDev, IpWatch.Count and camCount; with the defaults, each
        /// input-based loop runs three times.
        /// </summary>
        protected virtual void AddExtension()
        {
            for (Int32 n = 0; n < 5; n++)
            {
                CfgCreatorTrapDst trap = new CfgCreatorTrapDst(n, String.Format("Line {0}", n + 1));
                AddFromCreator(trap);
            }

            for (Int32 n = 0; n < TotalInputsDev; n++)
            {
                CfgCreatorDigin di = new CfgCreatorDigin(n, GetInputName(n));
                AddFromCreator(di);
            }

            for (Int32 n = 0; n < TotalInputsDev; n++)
            {
                CfgCreatorEzs ez = new CfgCreatorEzs(n, String.Format("ALARM{0}", n + 1));
                AddFromCreator(ez);
            }

            for (Int32 n = 0; n < TotalOutputsDev; n++)
            {
                CfgCreatorDigout dio = new CfgCreatorDigout(n, GetOutputName(n));
                AddFromCreator(dio);
            }

            for (Int32 n = 0; n < TotalInputsDev; n++)
            {
                CfgCreatorTrapDigin trap = new CfgCreatorTrapDigin(n, GetInputName(n));
                AddFromCreator(trap);
            }

            for (Int32 n = 0; n < TotalInputsDev; n++)
            {
                CfgCreatorTrapEzsinAll trap = new CfgCreatorTrapEzsinAll(n, String.Format("ALARM{0}", n + 1));
                AddFromCreator(trap);
            }

            for (Int32 n = 0; n < IpWatch.Count; n++)
            {
                CfgCreatorTrapIpWatch iw = new CfgCreatorTrapIpWatch(n, String.Format("IP Watchdog {0}", n + 1));
                AddFromCreator(iw);
            }

            CfgCreatorTrapBoardV49 boardV49 = new CfgCreatorTrapBoardV49();

            AddFromCreator(boardV49);

            // Single throws unless Configs holds exactly one VoltageTrapConfigV49 at this point.
            // That one instance is then removed, so it is absent from the final set.
            VoltageTrapConfigV49 v12 = Configs.OfType<VoltageTrapConfigV49>().Single();
            Configs.Remove(v12);

            // Adds 64 remap rows, named Row 1 to Row 64.
            for (Int32 n = 0; n < 64; n++)
            {
                CfgCreatorRemap2 rm2 = new CfgCreatorRemap2(n, String.Format("Row {0}", n + 1));
                AddFromCreator(rm2);
            }

            for (Int32 n = 0; n < camCount; n++)
            {
                CfgCreatorCam cam = new CfgCreatorCam(n, String.Format("Camera {0}", n + 1));
                AddFromCreator(cam);
            }

            for (Int32 n = 0; n < 16; n++)
            {
                CfgCreatorCamText txt = new CfgCreatorCamText(n, String.Format("Text {0}", n + 1));
                AddFromCreator(txt);
            }

            for (Int32 n = 0; n < 8; n++)
            {
                CfgCreatorCamUrl url = new CfgCreatorCamUrl(n, String.Format("Command {0}", n + 1));
                AddFromCreator(url);
            }

            for (Int32 n = 0; n < 8; n++)
            {
                // Every TCP pattern creator gets the same "Global" argument; only the index and
                // the pattern name vary.
                CfgCreatorTcpConnEventsV01 tce = new CfgCreatorTcpConnEventsV01(n, "Global", String.Format("Pattern {0}", n + 1));
                AddFromCreator(tce);
            }

        }

        private IpWatchList _ipWatch;

        public IpWatchList IpWatch
        {
            get { return _ipWatch; }
        }

        /// <summary>
        /// The camera count is a private field rather than a virtual property, so subclasses cannot
        /// change the eight camera creators.
        /// </summary>
        private Byte camCount = 8;

        /// <summary>
        /// Defaults to three inputs. Overriding this changes the Digin, EZS and both input trap
        /// loops together.
        /// </summary>
        protected virtual Int32 TotalInputsDev
        {
            get { return 3; }
        }

        protected virtual Int32 TotalOutputsDev
        {
            get { return 3; }
        }

        protected virtual String GetInputName(Int32 idx)
        {
            return String.Format("IN{0}", idx + 1);
        }

        protected virtual String GetOutputName(Int32 idx)
        {
            return String.Format("OUT{0}", idx + 1);
        }

        public DeviceVoIPA() : base() { }

        public DeviceVoIPA(Int32 v) : base(v) { }

        public DeviceVoIPA(Int32 v, String con) : base(v, con) { }

        public DeviceVoIPA(Int32 v, Connection con) : base(v, con) { }

        /// <summary>
        /// A conditional entry is added only when at least one config of that type exists, and it
        /// carries that count. A device with no InputDigConfig therefore omits the normal entry
        /// rather than adding a zero. EthBin, ExpcBin and Expc are always added with 0, and Selrovo
        /// with a fixed 32.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            if (Configs.OfType<InputDigConfig>().Count() > 0)
            {
                ri.Add
                (
                    new Rem_Input_Config(new Rem_InputNormal(),
                    Configs.OfType<InputDigConfig>().Count())
                );
            }

            if (Configs.OfType<InputEzsConfig>().Count() > 0)
            {
                ri.Add(
                    new Rem_Input_Config(new Rem_InputEzs(),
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
            ri.Add(new Rem_Input_Config(new Rem_InputSelrovo(), 32));

            // Presence is checked on TcpConnEventBaseConfig, but the count comes from
            // TcpConnEventPatternBaseConfig.
            if (Configs.OfType<TcpConnEventBaseConfig>().Count() > 0)
            {
                ri.Add(new Rem_Input_Config(new Rem_InputTCP(),
                    Configs.OfType<TcpConnEventPatternBaseConfig>().Count()));
            }
        }

        /// <summary>
        /// Follows the same pattern as Rem_UpdateInput. The normal and camera entries depend on
        /// config counts, and email is added with 0 only when an SMTP config exists. Audio and
        /// Selrovo use fixed counts of 8 and 32.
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

            if (Configs.OfType<SmtpBaseConfig>().Count() > 0)
            {
                ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
            }
            
            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputAudio(), 8));
            ro.Add(new Rem_Output_Config(new Rem_OutputSelrovo(), 32));
        }
    }
}
