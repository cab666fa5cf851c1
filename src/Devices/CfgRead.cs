/*
 * Delegate types for binding a property, named by a lambda, to a protocol, and for reading or
 * writing a described config property.
 */
using System;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public delegate void CfgRW(Expression<Func<object>> e, Protocol dp);
    public delegate object CfgRead(BaseConfig c, PropDescriptor pd);
    public delegate void CfgWrite(BaseConfig c, PropDescriptor pd, object val);
}
