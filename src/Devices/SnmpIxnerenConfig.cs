/*
 * Holds SNMP settings: an Enabled flag and the CommunityRo and CommunityRw strings, each stored
 * through ReadProperty and WriteProperty.
 */
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class SnmpIxnerenConfig : SnmpBaseConfig
    {
        public bool Enabled { 
            // Unboxing to bool throws if no bool value is stored, while the string getters accept
            // null.
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public string CommunityRo { 
            get { return (string) ReadProperty(() => CommunityRo); }
            set { WriteProperty(() => CommunityRo, value); }
        }

        public string CommunityRw { 
            get { return (string) ReadProperty(() => CommunityRw); }
            set { WriteProperty(() => CommunityRw, value); }
        }
    }
}
