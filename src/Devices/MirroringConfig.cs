/*
 * An empty base type for mirroring configs, and a first version whose one setting, the destination
 * port, is bounded 0 to 15 by attributes.
 */
using System;
using Rensatix.Attributes;
using Rensatix.Settings;

namespace Rensatix.Devices
{
    public class MirroringBaseConfig : BaseConfig
    {
    }

    public class MirroringV01Config : MirroringBaseConfig
    {
        [ValueMinValue(0)]
        [ValueMaxValue(15)]
        public Int32 PortDst
        {
            get { return (Int32)ReadProperty(() => PortDst); }
            set { WriteProperty(() => PortDst, value); }
        }
    }
}
