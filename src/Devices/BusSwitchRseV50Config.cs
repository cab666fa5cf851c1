/*
 * Holds serial bus settings for this switch type: RS232/485 mode, speed, word length and a
 * link-check timeout. Each is kept through ReadProperty and WriteProperty, and the attributes
 * label and order it for display.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class BusSwitchRseV50Config : BusBaseConfig
    {
        /// <summary>
        /// Режим работы RS232/485
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Режим работы RS232/485")]
        public BusModeSwitchRseV50 Mode
        {
            // Mode uses BusModeSwitchRseV50, an enum separate from the V20 switch's mode type.
            get { return (BusModeSwitchRseV50)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        /// <summary>
        /// Скорость передачи данных
        /// </summary>
        [ValueOrder(5)]
        [ValueName("Скорость бит/сек")]
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// Длина слова в битах
        /// </summary>
        [ValueOrder(6)]
        [ValueName("Длина слова в битах")]
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }

        /// <summary>
        /// Таймаут проверки связи
        /// </summary>
        [ValueOrder(9)]
        [ValueName("Таймаут проверки связи")]
        [ValueMinValue(0)]
        [ValueMaxValue(60000)]
        public int CheckTimeout
        {
            // CheckTimeout is stored as an int and is declared for 0 through 60000 inclusive.
            get { return (int)ReadProperty(() => CheckTimeout); }
            set { WriteProperty(() => CheckTimeout, value); }
        }
    }
}
