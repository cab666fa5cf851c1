/*
 * Access-management settings, with passwords and SNMP credentials. Each property stores and
 * fetches its value through ReadProperty and WriteProperty, using a lambda that names the property
 * itself. The class adds no checks of its own on what is assigned.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SecurityIxnerenConfig : SecurityBaseConfig
    {
        ///// AccessManagement
        [ValueReadOnly]
        public LoginLevelIxnerenDevice ActualLevel { get { return (LoginLevelIxnerenDevice)ReadProperty(() => ActualLevel); } set { WriteProperty(() => ActualLevel, value); } }
        /// <summary>
        /// Separate stored value from ActualLevel; assigning one does not change the other here.
        /// </summary>
        [ValueDoNotDisplay()]
        public LoginLevelIxnerenDevice LoginLevel { get { return (LoginLevelIxnerenDevice)ReadProperty(() => LoginLevel); } set { WriteProperty(() => LoginLevel, value); } }
        /// <summary>
        /// The (int) cast throws if the stored value is null or of another type.
        /// </summary>
        [ValueDoNotDisplay()]
        public int CountDownTime { get { return (int)ReadProperty(() => CountDownTime); } set { WriteProperty(() => CountDownTime, value); } }
        /// <summary>
        /// The bool casts here and on DoLogin and DoLogout throw if nothing of type bool is stored.
        /// </summary>
        [ValueDoNotDisplay()]
        public bool LoginDone { get { return (bool)ReadProperty(() => LoginDone); } set { WriteProperty(() => LoginDone, value); } }

        /// <summary>
        /// DoLogin and DoLogout are plain booleans; nothing here clears them after use.
        /// </summary>
        [ValueDoNotDisplay()]
        public bool DoLogin { get { return (bool)ReadProperty(() => DoLogin); } set { WriteProperty(() => DoLogin, value); } }
        [ValueDoNotDisplay()]
        public bool DoLogout { get { return (bool)ReadProperty(() => DoLogout); } set { WriteProperty(() => DoLogout, value); } }
        /// <summary>
        /// Unlike the Do flags above, this one is stored as a string.
        /// </summary>
        [ValueDoNotDisplay()]
        public string DoUsbReset { get { return (string)ReadProperty(() => DoUsbReset); } set { WriteProperty(() => DoUsbReset, value); } }
        /// <summary>
        /// The string casts return null when nothing is stored, and no length or content limit is
        /// applied here.
        /// </summary>
        [ValueDoNotDisplay()]
        public string Password { get { return (string)ReadProperty(() => Password); } set { WriteProperty(() => Password, value); } }
        [ValueDoNotDisplay()]
        public string String2 { get { return (string)ReadProperty(() => String2); } set { WriteProperty(() => String2, value); } }
        [ValueDoNotDisplay()]
        public string String3 { get { return (string)ReadProperty(() => String3); } set { WriteProperty(() => String3, value); } }
        /// <summary>
        /// UserPassword and MasterPassword are stored under separate keys, so setting one leaves
        /// the other unchanged.
        /// </summary>
        [ValueDoNotDisplay()]
        public string UserPassword { get { return (string)ReadProperty(() => UserPassword); } set { WriteProperty(() => UserPassword, value); } }
        [ValueDoNotDisplay()]
        public string MasterPassword { get { return (string)ReadProperty(() => MasterPassword); } set { WriteProperty(() => MasterPassword, value); } }
        [ValueDoNotDisplay()]
        public string Serial { get { return (string)ReadProperty(() => Serial); } set { WriteProperty(() => Serial, value); } }
        /// <summary>
        /// The SNMP values below come in User and Master pairs, one stored value per level, and
        /// each pair is independent.
        /// </summary>
        [ValueDoNotDisplay()]
        public string Snmpv2cCommunityUser { get { return (string)ReadProperty(() => Snmpv2cCommunityUser); } set { WriteProperty(() => Snmpv2cCommunityUser, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv2cCommunityMaster { get { return (string)ReadProperty(() => Snmpv2cCommunityMaster); } set { WriteProperty(() => Snmpv2cCommunityMaster, value); } }
        /// <summary>
        /// The SNMPv3 user name, authentication and privacy values are also stored per level, in
        /// the same pattern as the community strings.
        /// </summary>
        [ValueDoNotDisplay()]
        public string Snmpv3UserUser { get { return (string)ReadProperty(() => Snmpv3UserUser); } set { WriteProperty(() => Snmpv3UserUser, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv3UserMaster { get { return (string)ReadProperty(() => Snmpv3UserMaster); } set { WriteProperty(() => Snmpv3UserMaster, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv3AuthUser { get { return (string)ReadProperty(() => Snmpv3AuthUser); } set { WriteProperty(() => Snmpv3AuthUser, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv3AuthMaster { get { return (string)ReadProperty(() => Snmpv3AuthMaster); } set { WriteProperty(() => Snmpv3AuthMaster, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv3PrivUser { get { return (string)ReadProperty(() => Snmpv3PrivUser); } set { WriteProperty(() => Snmpv3PrivUser, value); } }
        [ValueDoNotDisplay()]
        public string Snmpv3PrivMaster { get { return (string)ReadProperty(() => Snmpv3PrivMaster); } set { WriteProperty(() => Snmpv3PrivMaster, value); } }

    }
}
