/*
 * Base for reading or writing one device value: Read and Write store the given Connection in Con
 * for subclasses, then call ReadObject or WriteObject, whose base versions throw.
 */
using System;
using System.Linq.Expressions;
using Rensatix.Controls;

namespace Rensatix.Devices
{
    public class Protocol
    {
        protected virtual object ReadObject() { throw new Exception("Can't read!"); }
        protected virtual void WriteObject(object o) { throw new Exception("Can't write!"); }
        protected Connection Con;
        public object Read(Connection c)
        {
            Con = c;
            return ReadObject();
        }
        public void Write(Connection c, object val)
        {
            Con = c;
            WriteObject(val);
        }
    }
}
