/*
 * Trap table config that adds an Enabled flag, stored and read through the base class's property
 * accessors.
 */
using System;
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class IpwdgTrapTable : TrapTableBaseConfig
    {
        public Boolean Enabled
        {
            get { return (Boolean)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
    }
}
