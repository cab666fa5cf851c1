/*
 * SNTP settings. SntpBaseConfig is an empty base type, and SntpConfig adds an enable flag, two
 * server addresses, a request interval, a time zone offset and a daylight saving value. Every
 * property is virtual, so a subclass can override the getter or setter while keeping the same
 * property name.
 */
namespace Rensatix.Devices
{
    using Rensatix.Attributes;

    public class SntpBaseConfig : BaseConfig
    {
    }

    public class SntpConfig : SntpBaseConfig
    {
        public virtual bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public virtual IpAddr NtpAddress1
        {
            get { return (IpAddr)ReadProperty(() => NtpAddress1); }
            set { WriteProperty(() => NtpAddress1, value); }
        }

        public virtual IpAddr NtpAddress2
        {
            get { return (IpAddr)ReadProperty(() => NtpAddress2); }
            set { WriteProperty(() => NtpAddress2, value); }
        }

        public virtual int TimeReqInterval
        {
            get { return (int)ReadProperty(() => TimeReqInterval); }
            set { WriteProperty(() => TimeReqInterval, value); }
        }

        /// <summary>
        /// Whole values from -24 to 24. TimeReqInterval above carries no bound attributes.
        /// </summary>
        [ValueMaxValue(24)]
        [ValueMinValue(-24)]
        public virtual int TimeZoneOffset
        {
            get { return (int)ReadProperty(() => TimeZoneOffset); }
            set { WriteProperty(() => TimeZoneOffset, value); }
        }

        [ValueMaxValue(2)]
        [ValueMinValue(-2)]
        public virtual int DaylightSaving
        {
            get { return (int)ReadProperty(() => DaylightSaving); }
            set { WriteProperty(() => DaylightSaving, value); }
        }
    }
}
