/*
 * Rate settings made up of a RateLimit flag and a Limit number.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortRateIn6097Config : PortRateInBaseConfig
    {
        public bool RateLimit
        {
            get { return (bool)ReadProperty(() => RateLimit); }
            set { WriteProperty(() => RateLimit, value); }
        }

        /// <summary>
        /// The attributes declare a range of 0 to 1000000, but the setter itself doesn't check it.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(1000000)]
        public int Limit
        {
            get { return (int)ReadProperty(() => Limit); }
            set { WriteProperty(() => Limit, value); }
        }
    }
}
