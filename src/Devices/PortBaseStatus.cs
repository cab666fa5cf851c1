/*
 * A port's status record that extends BaseStatus. Its Key appends the port index to the base key,
 * so each port of a device gets a distinct key.
 */
using Rensatix.Attributes;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace Rensatix.Devices
{
    public class PortBaseStatus : BaseStatus, IPortConfig
    {
        public PortBaseStatus()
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
                // Key is the base key followed by the index in brackets; a base key "K" with
                // PortIndex 3 gives "K[3]".
                return string.Format("{0}[{1}]"
                                        , base.Key
                                        , PortIndex
                                        );
            }
        }
    }
}
