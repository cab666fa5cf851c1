/*
 * Settings of one digital input. DigName lives in a plain field and is marked as not displayed,
 * while Label, Negation and PulseDurationMin go through ReadProperty and WriteProperty.
 */
namespace Rensatix.Devices
{
    public class InputDigConfig : IndexConfig
    {

        /// <summary>
        /// Unlike the other members, this value is kept in the object itself and not in the
        /// property store.
        /// </summary>
        private string _digName;
        [Rensatix.Attributes.ValueDoNotDisplay]
        public string DigName
        {
            get
            {
                return _digName;
            }

            set
            {
                _digName = value;
            }
        }

        public string Label
        {
            get
            {
                return (string)ReadProperty(() => Label);
            }
            set
            {
                WriteProperty(() => Label, value);
            }
        }

        public bool Negation
        {
            get
            {
                return (bool)ReadProperty(() => Negation);
            }
            set
            {
                WriteProperty(() => Negation, value);
            }
        }

        /// <summary>
        /// The declared range is 0..250 in steps of 10, with a decimal point attribute of 2; the
        /// value itself stays an int.
        /// </summary>
        [Rensatix.Attributes.ValueDecimalPoint(2)]
        [Rensatix.Attributes.ValueMaxValue(250)]
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueIncValue(10)]
        public int PulseDurationMin
        {
            get
            {
                return (int)ReadProperty(() => PulseDurationMin);
            }
            set
            {
                WriteProperty(() => PulseDurationMin, value);
            }
        }
    }
}
