/*
 * Bus settings for this switch type: mode, expected device map, speed and data bits. Each is
 * stored through the inherited ReadProperty and WriteProperty helpers.
 */
using System;

namespace Rensatix.Devices
{
    public class BusSwitchEcaV22Config : BusBaseConfig
    {
        public BusModeSwitchEcaV22 Mode
        {
            set { WriteProperty(() => Mode, value); }
            get { return (BusModeSwitchEcaV22)ReadProperty(() => Mode); }
        }

        public BusDevExpcMap DevExpcMap
        {
            set { WriteProperty(() => DevExpcMap, value); }
            get { return (BusDevExpcMap)ReadProperty(() => DevExpcMap); }
        }

        public BusSpeed57k6 Speed
        {
            set { WriteProperty(() => Speed, value); }
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
        }

        /// <summary>
        /// These attributes declare 5 to 9 as the allowed DataBits range for any code that reads
        /// them.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(5)]
        [Rensatix.Attributes.ValueMaxValue(9)]        
        public Int32 DataBits
        {
            set { WriteProperty(() => DataBits, value); }
            get { return (Int32)ReadProperty(() => DataBits); }
        }
    }
}
