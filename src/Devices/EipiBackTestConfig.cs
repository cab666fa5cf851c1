/*
 * Typed settings stored through the base ReadProperty and WriteProperty: an enable flag, a start
 * hour, a minute offset and a MultiPartD count, with attribute bounds on the three integers.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class EipiBackTestConfig : EipiBaseConfig
    {
        public bool Enabled
        {
            get
            {
                return (bool)ReadProperty(() => Enabled);
            }
            set
            {
                WriteProperty(() => Enabled, value);
            }
        }

        /// <summary>
        /// StartHour is bounded by its attributes at 0 and 24.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(24)]
        public int StartHour
        {
            get
            {
                return (int)ReadProperty(() => StartHour);
            }
            set
            {
                WriteProperty(() => StartHour, value);
            }
        }
        /// <summary>
        /// OffsetMinute is bounded at 1 and 1440, the number of minutes in a day.
        /// </summary>
        [ValueMaxValue(1440)]
        [ValueMinValue(1)]
        public int OffsetMinute
        {
            get
            {
                return (int)ReadProperty(() => OffsetMinute);
            }
            set
            {
                WriteProperty(() => OffsetMinute, value);
            }
        }
        /// <summary>
        /// MultiPartD is bounded at 1 and 10.
        /// </summary>
        [ValueMaxValue(10)]
        [ValueMinValue(1)]
        public int MultiPartD
        {
            get
            {
                return (int)ReadProperty(() => MultiPartD);
            }
            set
            {
                WriteProperty(() => MultiPartD, value);
            }
        }

    }
}
