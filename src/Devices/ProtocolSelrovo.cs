using System;

namespace Rensatix.Devices
{
    /// <summary>
    ///   Чтение данных о составе M-IOS
    /// </summary>
    public class PgmSelrovoScan
    {
        protected Connection Con;

        public PgmSelrovoScan(Connection c)
        {
            Con = c;
        }

        /// <summary>
        ///   Получить число устройств
        /// </summary>
        public int ReadCount()
        {
            // With no arguments, string.Format returns the text unchanged.
            var i = (int)Con.SnmpGetIxneren(string.Format("10.10.1.0"), 1);
            return i;
        }

        /// <summary>
        ///   Получить информацию о ID устройств
        /// </summary>
        /// <param name="idx">Номер записи о устройстве</param>
        public int ReadIdDev(int idx)
        {
            // idx becomes the last component of the requested identifier, so 3 gives
            // "10.10.2.1.3.3".
            var i = (int)Con.SnmpGetIxneren(string.Format("10.10.2.1.3.{0}", idx), 1);
            return i;
        }

        /// <summary>
        ///   Получить информацию о типе устройств
        /// </summary>
        /// <param name="idx">Номер записи о устройстве</param>
        public string ReadProduct(int idx)
        {
            var i = (int)Con.SnmpGetIxneren(string.Format("10.10.2.1.4.{0}", idx), 1);
            switch (i)
            {
                case 0x01:
                    return("root");

                case 0x10:
                    return("IPSEN-PT100");

                case 0x20:
                    return("IPSEN-TH1");

                case 0x30:
                    return("IPSEN-D6");

                case 0x38:
                    return("IPSEN-D16");

                case 0x40:
                    return("IPSEN-T1");

                case 0x50:
                    return("IPSEN-H2O");

                case 0x60:
                    return("IPSEN-EXPC09R");

                case 0x63:
                    return("Unknown");

            }

            // Codes not listed fall through to "???", which is distinct from the "Unknown"
            // returned for 0x63.
            return("???");
            
        }

    }

    /// <summary>
    ///   Exception неверного пароля SNMP v2
    /// </summary>
    public class BadPasswordSnmp2Exception : BadPasswordException
    {
        public BadPasswordSnmp2Exception()
        {
        }
    }

}
