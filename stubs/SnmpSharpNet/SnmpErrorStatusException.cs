// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// The agent answered with a non-zero error-status.
    /// </summary>
    public class SnmpErrorStatusException : SnmpException
    {
        private int _errorStatus;
        private int _errorIndex;

        public SnmpErrorStatusException(string msg, int status, int index) : base(msg)
        {
            _errorStatus = status;
            _errorIndex = index;
        }

        public int ErrorStatus { get { return _errorStatus; } }

        public int ErrorIndex { get { return _errorIndex; } }
    }
}
