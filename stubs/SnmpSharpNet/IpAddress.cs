// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System.Net;

namespace SnmpSharpNet
{
    public class IpAddress : OctetString
    {
        public IpAddress() : base(new byte[4])
        {
            _asnType = SnmpConstants.SMI_IPADDRESS;
        }

        public IpAddress(string value) : base(IPAddress.Parse(value).GetAddressBytes())
        {
            _asnType = SnmpConstants.SMI_IPADDRESS;
        }

        public override object Clone()
        {
            IpAddress ip = new IpAddress();
            ip._data = ToArray();
            return ip;
        }

        public override string ToString()
        {
            return _data.Length == 4 ? new IPAddress(_data).ToString() : base.ToString();
        }
    }
}
