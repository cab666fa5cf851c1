/*
 * Seven integer timing settings. Each one is stored and fetched through the base ReadProperty and
 * WriteProperty calls, which receive a lambda naming the property. Attributes on each property
 * declare a range of 0..65535.
 */
namespace Rensatix.Devices
{
    public class EipiCommTimeConfig : EipiBaseConfig
    {
        /// <summary>
        /// The bounds 0..65535 fit an unsigned 16-bit value, and every property in this class
        /// declares the same pair.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int CallManagerResponse
        {
            // The getter unboxes the stored object to int, so the store must hold a boxed int for
            // this property; a null would throw at the cast.
            get { return (int)ReadProperty(() => CallManagerResponse); }
            set { WriteProperty(() => CallManagerResponse, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int RingingMax
        {
            get { return (int)ReadProperty(() => RingingMax); }
            set { WriteProperty(() => RingingMax, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int CallConnectionMax
        {
            get { return (int)ReadProperty(() => CallConnectionMax); }
            set { WriteProperty(() => CallConnectionMax, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int VoiceTimeout
        {
            get { return (int)ReadProperty(() => VoiceTimeout); }
            set { WriteProperty(() => VoiceTimeout, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int Redial
        {
            get { return (int)ReadProperty(() => Redial); }
            set { WriteProperty(() => Redial, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int MaxCmTimeout
        {
            get { return (int)ReadProperty(() => MaxCmTimeout); }
            set { WriteProperty(() => MaxCmTimeout, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int IncommingCallResponse
        {
            get { return (int)ReadProperty(() => IncommingCallResponse); }
            set { WriteProperty(() => IncommingCallResponse, value); }
        }
    }
}
