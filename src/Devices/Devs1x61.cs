/*
 * Declares port status and control settings for a port that takes an SFP module, each property
 * kept through ReadProperty and WriteProperty keyed by the property itself. PortStatus1000TSfp6S
 * adds the fitted module and the current speed, both marked read-only. PortControl1000TSfpConfig
 * holds the MDI and autonegotiation switches, power-down, six Advertise flags (two each for 1000,
 * 100 and 10), a forced speed and an SFP compatibility choice.
 */
namespace Rensatix.Devices
{
    public class PortStatus1000TSfp6S : PortTwistStatus
    {
        /// <summary>
        /// ValueReadOnly marks both status values as read-only, even though each keeps a setter
        /// that forwards to WriteProperty.
        /// </summary>
        [Rensatix.Attributes.ValueReadOnly]
        public SfpMode SfpModule
        {
            get { return (SfpMode)ReadProperty(() => SfpModule); }
            set { WriteProperty(() => SfpModule, value); }
        }
        [Rensatix.Attributes.ValueReadOnly]
        public PortSpeedSfp1000T Speed
        {
            get { return (PortSpeedSfp1000T)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }
    }

    public class PortControl1000TSfpConfig : PortControlBaseConfig
    {
        /// <summary>
        /// No rule across properties is kept here: the MDI, autonegotiation, advertisement and
        /// forced speed values are each stored on their own.
        /// </summary>
        public bool AutoMdi
        {
            get { return (bool)ReadProperty(() => AutoMdi); }
            set { WriteProperty(() => AutoMdi, value); }
        }
        public bool ForcedMdi
        {
            get { return (bool)ReadProperty(() => ForcedMdi); }
            set { WriteProperty(() => ForcedMdi, value); }
        }
        public bool AutoNeg
        {
            get { return (bool)ReadProperty(() => AutoNeg); }
            set { WriteProperty(() => AutoNeg, value); }
        }
        public bool PowerDown
        {
            get { return (bool)ReadProperty(() => PowerDown); }
            set { WriteProperty(() => PowerDown, value); }
        }
        public bool Advertise1000Fdx
        {
            get { return (bool)ReadProperty(() => Advertise1000Fdx); }
            set { WriteProperty(() => Advertise1000Fdx, value); }
        }

        public bool Advertise1000Hdx
        {
            get { return (bool)ReadProperty(() => Advertise1000Hdx); }
            set { WriteProperty(() => Advertise1000Hdx, value); }
        }

        public bool Advertise100Fdx
        {
            get { return (bool)ReadProperty(() => Advertise100Fdx); }
            set { WriteProperty(() => Advertise100Fdx, value); }
        }
        public bool Advertise100Hdx
        {
            get { return (bool)ReadProperty(() => Advertise100Hdx); }
            set { WriteProperty(() => Advertise100Hdx, value); }
        }

        public bool Advertise10Fdx
        {
            get { return (bool)ReadProperty(() => Advertise10Fdx); }
            set { WriteProperty(() => Advertise10Fdx, value); }
        }

        public bool Advertise10Hdx
        {
            get { return (bool)ReadProperty(() => Advertise10Hdx); }
            set { WriteProperty(() => Advertise10Hdx, value); }
        }

        /// <summary>
        /// ForcedSpeed uses PortSpeed1000T, while the status Speed uses PortSpeedSfp1000T, so the
        /// two enums are not interchangeable.
        /// </summary>
        public Rensatix.Devices.PortSpeed1000T ForcedSpeed
        {
            get { return (PortSpeed1000T)ReadProperty(() => ForcedSpeed); }
            set { WriteProperty(() => ForcedSpeed, value); }
        }

        public Rensatix.Devices.PortSfpCompatibility SfpCompatibility
        {
            get { return (PortSfpCompatibility)ReadProperty(() => SfpCompatibility); }
            set { WriteProperty(() => SfpCompatibility, value); }
        }

    }


}
