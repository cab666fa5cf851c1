namespace SnmpSharpNet
{
    /// <summary>
    /// This signals an SNMP authentication failure and carries only the message passed to
    /// SnmpException.
    /// </summary>
    public class SnmpAuthenticationException : SnmpException
    {
        public SnmpAuthenticationException(string msg) : base(msg)
        {
        }
    }
}
