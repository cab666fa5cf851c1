/*
 * Creates the index config for a slot as a SlotBbConfig and binds its serial number to a handler
 * for this slot's index.
 */
using System;

namespace Rensatix.Devices {
    public class CfgCreatorSlot : CfgCreatorIndex {
        public CfgCreatorSlot(int idx)
            : base(idx) {
        }
        protected override IndexConfig NewIndexConfig() {
            return new SlotBbConfig();
        }
        protected override void SetConfigRW(BaseConfig c) {
            if (c.GetType().Equals(typeof(SlotBbConfig))) {
                var cc = (SlotBbConfig)c;
                // Idx is the index given to the constructor, so each slot creator reads its own
                // slot's serial.
                SetCfgRW(() => cc.Serial, new PgmSlotSerial(Idx));
            } else {
                base.SetConfigRW(c);
            }
        }
    }
}
