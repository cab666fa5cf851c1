/*
 * The base of the port configs, adding a port index and name and appending the index to the
 * inherited key.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortBaseConfig : BaseConfig, IPortConfig
    {
        public PortBaseConfig()
        {
        }

        [Attributes.ValueDoNotDisplay]
        public int PortIndex
        {
            get;
            set;
        }

        [Attributes.ValueDoNotDisplay]
        public string PortName
        {
            get;
            set;
        }

        [Attributes.ValueDoNotDisplay]
        public override string Key
        {
            get
            {
                // Example: a base key "Cfg" with PortIndex 2 gives "Cfg[2]".
                return string.Format("{0}[{1}]"
                                        , base.Key
                                        , PortIndex
                                        );
            }
        }
    }
}
