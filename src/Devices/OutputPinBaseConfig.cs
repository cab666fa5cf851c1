/*
 * Declares the empty output pin group and a ring IO output pin config. The config's description,
 * negation, override flags and pulse duration are all stored through ReadProperty/WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// ピン/出力ピンのCfグループ
    /// </summary>
    public class OutputPinBaseConfig : PinBaseConfig
    {
    }

    public class OutputPinRingIoConfig : OutputPinBaseConfig
    {
        public string Description { get { return (string)ReadProperty(() => Description); } set { WriteProperty(() => Description, value); } }
        public bool Negation { get { return (bool)ReadProperty(() => Negation); } set { WriteProperty(() => Negation, value); } }
        public bool Override { get { return (bool)ReadProperty(() => Override); } set { WriteProperty(() => Override, value); } }
        public bool ValueOverride { get { return (bool)ReadProperty(() => ValueOverride); } set { WriteProperty(() => ValueOverride, value); } }
        /// <summary>
        /// The limits 0 to 65000, the step of 100 and the two-digit decimal point come only from
        /// these attributes on the int property.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(65000)]
        [ValueIncValue(100)]
        [ValueDecimalPoint(2)]
        public int PulseDuration { get { return (int)ReadProperty(() => PulseDuration); } set { WriteProperty(() => PulseDuration, value); } }
    }
}
