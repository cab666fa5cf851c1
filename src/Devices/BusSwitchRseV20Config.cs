/*
 * Holds serial bus settings for this switch type: RS232/485 mode, discrete input/output mode,
 * speed and word length. Each is read and written through ReadProperty and WriteProperty under the
 * property's own expression.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusSwitchRseV20Config : BusBaseConfig
    {

        /// <summary>
        /// Режим работы RS232/485
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Режим работы RS232/485")]
        public BusModeSwitchRseV20 Mode
        {
            get { return (BusModeSwitchRseV20)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        /// <summary>
        /// Режим работы дискретного входа и выхода.
        /// </summary>
        [ValueOrder(5)]
        [ValueName("Диск.I/O режим")]
        public BusDevExpcMap DevExpcMap
        {
            // The discrete I/O mode is a BusDevExpcMap enum, and the getter casts the stored
            // object to it, so only that type may be stored.
            get { return (BusDevExpcMap)ReadProperty(() => DevExpcMap); }
            set { WriteProperty(() => DevExpcMap, value); }
        }

        /// <summary>
        /// Скорость передачи данных
        /// </summary>
        [ValueOrder(6)]
        [ValueName("Скорость бит/сек")]
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// Длина слова в битах
        /// </summary>
        [ValueOrder(7)]
        [ValueName("Длина слова в битах")]
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            // Word length is declared for 5 through 9 bits inclusive.
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }
}
