/*
 * Builds the config set for a device derived from DeviceIxnerenIp. It removes the temperature
 * status and the generic IP config, then adds IP, SNTP, bus, VoIP and four CM configs from their
 * creators. The Cm list is built last, over the finished Configs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices {
    public class DeviceEipi : DeviceIxnerenIp, ICmList {
        private CmList _cm;

        public DeviceEipi() : base() { }
        public DeviceEipi(int v) : base(v) { }
        public DeviceEipi(int v, string con) : base(v, con) { }
        public DeviceEipi(int v, Connection con) : base(v, con) { }

        protected override void InitConfig() {
            base.InitConfig();
            // OfType matches subclasses too, and Single throws unless exactly one match exists.
            this.Configs.Remove(Configs.OfType<TemperatureBaseStatus>().Single());
            // The generic IP config is removed so that the Eipi IP creator below can supply its
            // replacement.
            this.Configs.Remove(Configs.OfType<IpIxnerenConfig>().Single());
            var ipCc = new CfgCreatorIpIxnerenEipi();
            this.AddFromCreator(ipCc);
            var sntpCc = new CfgCreatorSntp();
            this.AddFromCreator(sntpCc);
            var busCc = new CfgCreatorBusEipi();
            this.AddFromCreator(busCc);
            var voipCc = new CfgCreatorVoipEipi();
            this.AddFromCreator(voipCc);
            this.AddCm();
        }
        /// <summary>
        /// Runs four CM creators, for indexes 0 to 3, then wraps Configs in a CmList. Cm stays null
        /// until this has run.
        /// </summary>
        protected void AddCm() {
            for (int i = 0; i < 4; i++) {
                var cc = new CfgCreatorEipiCm(i);
                this.AddFromCreator(cc);
            }
            _cm = new CmList(this.Configs);
        }
        public CmList Cm {
            get { return _cm; }
        }
    }
}
