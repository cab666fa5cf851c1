/*
 * VLAN entry settings: Vid and Fid numbers, an enable flag and memberships, all stored through
 * ReadProperty and WriteProperty keyed by the property expression.
 */
namespace Rensatix.Devices
{
    public class Vlan8995Config : VlanBaseConfig
    {
        public int Vid
        {
            get { return (int)ReadProperty(() => Vid); }
            set { WriteProperty(() => Vid, value); }
        }


        public int Fid
        {
            get { return (int)ReadProperty(() => Fid); }
            set { WriteProperty(() => Fid, value); }
        }


        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }


        /// <summary>
        /// Memberships is stored as one MultiEnums object rather than as separate properties.
        /// </summary>
        public MultiEnums Memberships
        {
            get { return (MultiEnums)ReadProperty(() => Memberships); }
            set { WriteProperty(() => Memberships, value); }
        }
    }
}
