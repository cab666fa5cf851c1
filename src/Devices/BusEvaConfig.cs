/*
 * Holds serial bus settings for this device type: line speed, word length and stop-bit count. Each
 * is kept through ReadProperty and WriteProperty, and the attributes order and label it for
 * display.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusEvaConfig : BusBaseConfig
    {

        /// <summary>
        /// Скорость передачи данных
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Скорость бит/сек")]
        public BusSpeed57k6 Speed
        {
            // The getter casts the stored object straight to BusSpeed57k6, so whatever is stored
            // under Speed must be that enum.
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        /// <summary>
        /// Длина слова в битах
        /// </summary>
        [ValueOrder(5)]
        [ValueName("Длина слова в битах")]
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }

        /// <summary>
        /// Количество стоповых бит
        /// </summary>
        [ValueOrder(7)]
        [ValueName("Количество стоповых бит")]
        [ValueMinValue(1)]
        [ValueMaxValue(2)]
        public int StopBits
        {
            // StopBits is a plain integer declared between 1 and 2 here, not an enum.
            get { return (int)ReadProperty(() => StopBits); }
            set { WriteProperty(() => StopBits, value); }
        }
    }
}
