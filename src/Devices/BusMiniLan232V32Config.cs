/*
 * Holds serial bus settings for this device type: RS232/485 mode, speed, word length, parity and
 * stop bits. Each property reads and stores its value through the base ReadProperty and
 * WriteProperty, keyed by the property expression. The attributes set each property's place and
 * label in the display.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class BusMiniLan232V32Config : BusBaseConfig
    {
        /// <summary>
        /// Режим работы RS232/485
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Режим работы RS232/485")]
        public BusModeLan232MiniV26 Mode
        {
            get { return (BusModeLan232MiniV26)ReadProperty(() => Mode); }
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
        /// Контроль четности
        /// </summary>
        [ValueOrder(8)]
        [ValueName("Контроль четности")]
        public BusParity Parity
        {
            get { return (BusParity)ReadProperty(() => Parity); }
            set { WriteProperty(() => Parity, value); }
        }

        /// <summary>
        /// Стоп-бит
        /// </summary>
        [ValueOrder(9)]
        [ValueName("Стоп-бит")]
        public BusStopBits StopBits
        {
            // Stop bits here are the BusStopBits enum, not the integer used by BusEvaConfig, so
            // the getter's cast fails if an int was stored.
            get { return (BusStopBits)ReadProperty(() => StopBits); }
            set { WriteProperty(() => StopBits, value); }
        }
    }
}
