/*
 * Exposes a bus switch's mode, speed and data-bit settings as typed properties, each stored and
 * fetched through the base class's ReadProperty and WriteProperty, keyed by a lambda naming the
 * property.
 */
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusSwitchEV12Config : BusBaseConfig
    {
        public BusExpOffsetMode Mode
        {
            get { return (BusExpOffsetMode)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        public BusSpeed19k2 Speed
        {
            get {  return (BusSpeed19k2)ReadProperty(() => Speed);  }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// DataBits is declared to accept only 5 through 9 inclusive, so 8 passes and 4 or 10 fall
        /// outside the range.
        /// </summary>
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }
}
