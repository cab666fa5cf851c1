namespace SnmpSharpNet
{
    /// <summary>
    /// An exception that is thrown when an incorrect SnmpVersion was
    /// specified in the Snmp packet
    /// </summary>
    public class SnmpInvalidVersionException : SnmpException
    {
        /// <summary>
        /// The message is passed unchanged to SnmpException.
        /// </summary>
        public SnmpInvalidVersionException(string msg)
            : base(msg)
        {
        }
    }
}
