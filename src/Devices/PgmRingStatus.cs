
/*
 * Reads the ring state as an int through a PgmRegSwitch on this connection and maps it onto
 * RingIxnerenState; any value outside the listed set yields Unknown.
 */
namespace Rensatix.Devices
{
    public class PgmRingStatus : PgmProtocol
    {

        protected override object ReadObject()
        {

            PgmRegSwitch Sw = new PgmRegSwitch(0x1E, 0x01);
            // The cast needs Read to return a boxed int; any other type throws
            // InvalidCastException.
            int o = (int)Sw.Read(Con);

            switch (o)
            {
                case 0x00: return RingIxnerenState.Off;

                case 0x2B: return RingIxnerenState.SlaveBackup;

                case 0x40: return RingIxnerenState.MasterCheck;
                case 0x4B: return RingIxnerenState.MasterBackup;
                case 0x44: return RingIxnerenState.MasterLoop;

                case 0x20: return RingIxnerenState.SlaveListen;
                case 0x22: return RingIxnerenState.SlaveLoop;
                case 0x2F: return RingIxnerenState.SlaveFail;

                default: return RingIxnerenState.Unknown;
            }
        }
    }
}
