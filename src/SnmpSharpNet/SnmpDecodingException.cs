namespace SnmpSharpNet
{
    /// <summary>
    /// An exception that is thrown when a decoding error occurs during processing
    /// of an Snmp response or other data
    /// </summary>
    public class SnmpDecodingException : SnmpException
    {
        /// <summary>
        /// The message is passed unchanged to SnmpException.
        /// </summary>
        public SnmpDecodingException(string msg)
            : base(msg)
        {
        }
    }
}
