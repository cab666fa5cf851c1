// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;

namespace SnmpSharpNet
{
    public class SnmpException : Exception
    {
        public SnmpException(string msg) : base(msg)
        {
        }
    }
}
