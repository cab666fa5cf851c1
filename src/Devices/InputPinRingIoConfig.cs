/*
 * Adds a description, a negation flag and a minimum pulse duration to the base input-pin config.
 * Each value is kept through ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class InputPinRingIoConfig : InputPinBaseConfig
    {
        public string Description
        {
            get { return (string)ReadProperty(() => Description); }
            set { WriteProperty(() => Description, value); }
        }
        public bool Negation
        {
            get { return (bool)ReadProperty(() => Negation); }
            set { WriteProperty(() => Negation, value); }
        }

        /// <summary>
        /// These attributes declare a range of 0 to 250, a step of 10 and two decimal places for
        /// PulseDurationMin.
        /// </summary>
        [ValueDecimalPoint(2)]
        [ValueMaxValue(250)]
        [ValueMinValue(0)]
        [ValueIncValue(10)]
        public int PulseDurationMin
        {
            get { return (int)ReadProperty(() => PulseDurationMin); }
            set { WriteProperty(() => PulseDurationMin, value); }
        }
    }
}
