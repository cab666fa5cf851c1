/*
 * Camera table row holding an IP address, model and login text. Each value goes through
 * ReadProperty and WriteProperty, which take a lambda naming the property. The ValueRules
 * attributes name the rules "onIpCamera", run before an Ip change, and "onModel", run after a
 * Model change.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class CameraBasicTableConfig : CameraTableBaseConfig
    {
        [ValueIp]
        [ValueRules(RuleBefore = "onIpCamera")]
        public IpAddr Ip
        {
            // The stored value is cast to IpAddr, so it must be stored as that type.
            get { return ((IpAddr)ReadProperty(() => Ip)); }
            set { WriteProperty(() => Ip, value); }
        }

        [ValueCamModel]
        [ValueRules(RuleAfter = "onModel")]
        public CamModel Model
        {
            get { return ((CamModel)ReadProperty(() => Model)); }
            set { WriteProperty(() => Model, value); }
        }

        [ValueText]
        public string Username
        {
            get { return ((string)ReadProperty(() => Username)); }
            set { WriteProperty(() => Username, value); }
        }

        [ValueText]
        public string Password
        {
            get { return ((string)ReadProperty(() => Password)); }
            set { WriteProperty(() => Password, value); }
        }

        public CameraBasicTableConfig()
            : base()
        {
        }
    }
}
