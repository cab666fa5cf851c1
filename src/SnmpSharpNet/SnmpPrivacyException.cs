/*
 * An SnmpException that keeps an optional inner cause, exposed read-only through ParentException,
 * which stays null for the message-only constructor.
 */
using System;

namespace SnmpSharpNet
{
    /// <summary>
    /// SNMP Exception for various errors encountered by SnmpPrivacyException.
    /// </summary>
    /// <seealso>SnmpAuthException</seealso>
    public class SnmpPrivacyException : SnmpException
    {
        private Exception _parentException;
        public Exception ParentException
        {
            get
            {
                return (_parentException);
            }
        }

        public SnmpPrivacyException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Stores the causing exception for callers that need the underlying failure.
        /// </summary>
        public SnmpPrivacyException(Exception ex, string msg) : base(msg)
        {
            _parentException = ex;
        }
    }
}
