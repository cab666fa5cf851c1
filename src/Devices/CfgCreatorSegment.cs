/*
 * Binds a ring I/O segment's settings to the device. NewIndexConfig makes the base create a
 * SegmentRingIoConfig. SetConfigRW then ties its five properties to PgmSegment objects for this
 * index, using field numbers 0 to 4. Objects of any other exact type go to the base.
 */
using System;


namespace Rensatix.Devices
{
    public class CfgCreatorSegment : CfgCreatorIndex
    {
        public CfgCreatorSegment(Int32 idx)
            : base(idx)
        {
        }

        protected override IndexConfig NewIndexConfig()
        {
            return new SegmentRingIoConfig();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SegmentRingIoConfig)))
            {
                SegmentRingIoConfig cc = (SegmentRingIoConfig)c;

                SetCfgRW(() => cc.OutputDevices, new PgmSegment(Idx, 0));
                SetCfgRW(() => cc.OutputPins, new PgmSegment(Idx, 1));
                SetCfgRW(() => cc.Negation, new PgmSegment(Idx, 2));
                SetCfgRW(() => cc.Mode, new PgmSegment(Idx, 3));                
                SetCfgRW(() => cc.Segment, new PgmSegment(Idx, 4));
            }

            else base.SetConfigRW(c);
        }
    }
}
