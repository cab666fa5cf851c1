/*
 * Exposes five VLAN settings as typed properties whose storage is delegated to ReadProperty and
 * WriteProperty from VlanBaseConfig, each call identified by a lambda naming the property itself.
 * Getters cast the returned object to the property's type, so a value of another type throws
 * InvalidCastException.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class Vlan6097Config : VlanBaseConfig
    {
        public int Vid
        {
            get { return (int)ReadProperty(() => Vid); }
            set { WriteProperty(() => Vid, value); }
        }

        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public MultiEnums Memberships
        {
            get { return (MultiEnums)ReadProperty(() => Memberships); }
            set { WriteProperty(() => Memberships, value); }
        }

        public bool OverridePriority
        {
            get { return (bool)ReadProperty(() => OverridePriority); }
            set { WriteProperty(() => OverridePriority, value); }
        }

        public int Priority
        {
            get { return (int)ReadProperty(() => Priority); }
            set { WriteProperty(() => Priority, value); }
        }
    }
}
