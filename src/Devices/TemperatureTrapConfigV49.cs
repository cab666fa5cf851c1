/*
 * Temperature trap settings with separate over-limit and under-limit switches and one shared
 * Limit, all stored through the base property accessors.
 */
using System;

using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class TemperatureTrapConfigV49 : TrapBaseConfig
    {
        public Boolean OverLimitEnabled
        {
            get { return (Boolean)ReadProperty(() => OverLimitEnabled); }
            set { WriteProperty(() => OverLimitEnabled, value); }
        }

        public Boolean UnderLimitEnabled
        {
            get { return (Boolean)ReadProperty(() => UnderLimitEnabled); }
            set { WriteProperty(() => UnderLimitEnabled, value); }
        }



        /// <summary>
        /// The range, step and decimal point are declared only as attributes; the setter itself
        /// writes any Int32 without checking it.
        /// </summary>
        [ValueIncValue(10)]
        [ValueMaxValue(999)]
        [ValueMinValue(0)]
        [ValueDecimalPoint(1)]
        public Int32 Limit
        {
            get { return (Int32)ReadProperty(() => Limit); }
            set { WriteProperty(() => Limit, value); }
        }
    }
}
