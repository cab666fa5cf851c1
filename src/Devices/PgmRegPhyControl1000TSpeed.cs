/*
 * Maps a PortSpeed1000T value onto three bits of one PHY register of a port, accessed through
 * PgmRegPhy. Bits 6 and 13 hold the speed, and bit 8 picks between the Fdx and Hdx variants.
 * Writing is read-modify-write, so the register's other bits keep their values.
 */
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Rensatix.Devices
{
    class PgmRegPhyControl1000TSpeed : PgmProtocol
    {
        protected int Port;

        public PgmRegPhyControl1000TSpeed(int p)
        {
            this.Port = p;
        }

        protected override object ReadObject()
        {
            PgmRegPhy Speed1G = new PgmRegPhy(Port, 0, 13, 0);
            int val = (int)Speed1G.Read(Con);

            bool AutoNeg = ((val & (1 << 8)) != 0);
            int s = 0;

            // s takes bit 6 as its bit 1 and bit 13 as its bit 0, so 0 means 10, 1 means 100 and 2
            // means 1000. With both bits set, s is 3 and the read returns null.
            s |= ((val & (1 << 6)) != 0) ? 1 << 1 : 0;
            s |= ((val & (1 << 13)) != 0) ? 1 << 0 : 0;

            switch (s)
            {
                // Bit 8 set gives the Fdx variant, e.g. bits 13 and 8 set read as Speed100Fdx.
                case  0: return (PortSpeed1000T) (AutoNeg?PortSpeed1000T.Speed10Fdx:PortSpeed1000T.Speed10Hdx);
                case  1: return (PortSpeed1000T) (AutoNeg?PortSpeed1000T.Speed100Fdx:PortSpeed1000T.Speed100Hdx);
                case  2: return (PortSpeed1000T) (AutoNeg?PortSpeed1000T.Speed1000Fdx:PortSpeed1000T.Speed1000Hdx);
            }

            return null;
        }

        protected override void WriteObject(object o)
        {
            int s = 0;

            bool AutoNeg = false;

            // A value outside the six listed leaves AutoNeg false and s at 0, so it writes the
            // same bits as Speed10Hdx.
            switch ((PortSpeed1000T)o)
            {
                case PortSpeed1000T.Speed1000Fdx:
                case PortSpeed1000T.Speed100Fdx:
                case PortSpeed1000T.Speed10Fdx: AutoNeg = true; break;

                case PortSpeed1000T.Speed1000Hdx:
                case PortSpeed1000T.Speed100Hdx:
                case PortSpeed1000T.Speed10Hdx: AutoNeg = false; break;
            }

            switch ((PortSpeed1000T)o)
            {
                case PortSpeed1000T.Speed1000Fdx:
                case PortSpeed1000T.Speed1000Hdx: s = 2; break;

                case PortSpeed1000T.Speed100Fdx:
                case PortSpeed1000T.Speed100Hdx: s = 1; break;

                case PortSpeed1000T.Speed10Fdx:
                case PortSpeed1000T.Speed10Hdx: s = 0; break;
            }


            PgmRegPhy Speed1G = new PgmRegPhy(Port, 0, 13, 0);
            int val = (int)Speed1G.Read(Con);

            // All three bits are set first, and then the unwanted ones are subtracted, which
            // clears them because each is known to be set. E.g. Speed100Hdx gives AutoNeg false
            // and s = 1, so bits 8 and 6 are removed and bit 13 stays.
            val |= (1 << 8);
            val |= (1 << 6);
            val |= (1 << 13);

            if (!AutoNeg) val -= (1 << 8);
            if ((s & (1 << 1)) == 0) val -= (1 << 6);
            if ((s & (1 << 0)) == 0) val -= (1 << 13);

            Speed1G.Write(Con, val);
        }
    }
}
