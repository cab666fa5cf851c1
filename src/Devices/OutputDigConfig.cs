/*
 * Settings of one digital output. DigName is a plain field hidden from display, while Label,
 * Negation, Override, ValueOverride and PulseDuration go through ReadProperty and WriteProperty
 * with a lambda naming each property.
 */
namespace Rensatix.Devices
{
    public class OutputDigConfig : IndexConfig
    {

        /// <summary>
        /// Kept in the object itself, not in the property store that the other members use.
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

        public bool Override
        {
            get
            {
                // Each getter unboxes the stored object, so the store must already hold a value of
                // the property's type; a null would throw.
                return (bool)ReadProperty(() => Override);
            }
            set
            {
                WriteProperty(() => Override, value);
            }
        }

        public bool ValueOverride
        {
            get
            {
                return (bool)ReadProperty(() => ValueOverride);
            }
            set
            {
                WriteProperty(() => ValueOverride, value);
            }
        }

        /// <summary>
        /// The declared range is 0..65000 in steps of 100, with a decimal point attribute of 2; the
        /// value itself stays an int.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65000)]
        [Rensatix.Attributes.ValueIncValue(100)]
        [Rensatix.Attributes.ValueDecimalPoint(2)]
        public int PulseDuration
        {
            get
            {
                return (int)ReadProperty(() => PulseDuration);
            }
            set
            {
                WriteProperty(() => PulseDuration, value);
            }
        }
    }
}
