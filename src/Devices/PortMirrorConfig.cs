/*
 * Port mirroring settings. PortMirrorBaseConfig is an empty base type under PortBaseConfig, and
 * the V01 variant adds the IngressSrc and EgressSrc flags.
 */
namespace Rensatix.Devices
{
    public class PortMirrorBaseConfig : PortBaseConfig
    {
    }

    public class PortMirrorV01Config : PortMirrorBaseConfig
    {
        public bool IngressSrc
        {
            get { return (bool)ReadProperty(() => IngressSrc); }
            set { WriteProperty(() => IngressSrc, value); }
        }

        public bool EgressSrc
        {
            get { return (bool)ReadProperty(() => EgressSrc); }
            set { WriteProperty(() => EgressSrc, value); }
        }
    }
}
