/*
 * Maps each field of a Cm4Config to a PgmEipiCm handler addressed by a slot and a sub-index, with
 * the slot worked out from the creator's Idx. Any other config type is passed to the base
 * SetConfigRW.
 */
namespace Rensatix.Devices {
using System;

using System.Linq.Expressions;

    internal class CfgCreatorEipiCm : CfgCreatorIndex {
        public CfgCreatorEipiCm(int idx) : base(idx) { }

        /// <summary>
        /// Supplies a fresh Cm4Config whenever an index config is needed; SetConfigRW below matches
        /// exactly this type.
        /// </summary>
        protected override IndexConfig NewIndexConfig() {
            return new Cm4Config();
        }

        protected override void SetConfigRW(BaseConfig c) {
            if (c.GetType().Equals(typeof(Cm4Config))) {
                Cm4Config cc = (Cm4Config)c;

                // Each index takes two consecutive PgmEipiCm slots, so Idx 3 gives p = 6 for the
                // Cm, SIP, loop and phone fields and slot 7 for the Rd fields.
                int p = Idx * 2;
                SetCfgRW(() => cc.CmNumber, new PgmEipiCm(p, 1));
                SetCfgRW(() => cc.CmName, new PgmEipiCm(p, 2));
                SetCfgRW(() => cc.CmHost, new PgmEipiCm(p, 17));

                // The Rd fields reuse sub-indexes 1, 2 and 17 from the Cm fields, but in slot p +
                // 1.
                SetCfgRW(() => cc.RdNumber, new PgmEipiCm(p + 1, 1));
                SetCfgRW(() => cc.RdName, new PgmEipiCm(p + 1, 2));
                SetCfgRW(() => cc.RdHost, new PgmEipiCm(p + 1, 17));

                SetCfgRW(() => cc.SipUser, new PgmEipiCm(p, 18));
                SetCfgRW(() => cc.SipPassword, new PgmEipiCm(p, 19));

                // The loop and phone groups start at sub-indexes 33, 49 and 65, sixteen apart, all
                // in slot p.
                SetCfgRW(() => cc.LoopName, new PgmEipiCm(p, 33));
                SetCfgRW(() => cc.LoopNumber, new PgmEipiCm(p, 34));
                SetCfgRW(() => cc.LoopIp, new PgmEipiCm(p, 35));

                SetCfgRW(() => cc.Phone1Name, new PgmEipiCm(p, 49));
                SetCfgRW(() => cc.Phone1Number, new PgmEipiCm(p, 50));
                SetCfgRW(() => cc.Phone1Ip, new PgmEipiCm(p, 51));
                SetCfgRW(() => cc.Phone1Direct, new PgmEipiCm(p, 52));

                SetCfgRW(() => cc.Phone2Name, new PgmEipiCm(p, 65));
                SetCfgRW(() => cc.Phone2Number, new PgmEipiCm(p, 66));
                SetCfgRW(() => cc.Phone2Ip, new PgmEipiCm(p, 67));
                SetCfgRW(() => cc.Phone2Direct, new PgmEipiCm(p, 68));
            } else
                base.SetConfigRW(c);
        }
    }
}
