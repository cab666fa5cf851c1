/*
 * Declares an indexed config base with no members of its own, and a first version holding an IP
 * address and an enabled flag, both stored through the inherited property accessors.
 */
using System;
using Rensatix.Attributes;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    public class RAIpBaseConfig : IndexConfig
    {
    }

    public class RAIpV01Config : RAIpBaseConfig
    {
        public IpAddr Ip
        {
            get { return (IpAddr)ReadProperty(() => Ip); }
            set { WriteProperty(() => Ip, value); }
        }

        public Boolean Enabled
        {
            get { return (Boolean)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

    }





}
