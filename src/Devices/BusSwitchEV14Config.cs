/*
 * Holds three bus switch settings. Each property's value goes through the base class's
 * ReadProperty and WriteProperty, keyed by a lambda that names the property.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class BusSwitchEV14Config : BusBaseConfig
    {
    
        public BusExpOffsetMode Mode
        {
            get { return (BusExpOffsetMode)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// These attributes declare 5 to 9 as the range for DataBits.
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
