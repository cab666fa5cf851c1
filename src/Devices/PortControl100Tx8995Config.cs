/*
 * Port control settings for a twisted-pair port that add separate receive and transmit enable
 * flags, each a bool kept through ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortControl100Tx8995Config : PortControlTwistConfig
    {
        /// <summary>
        /// Разрешение приема
        /// </summary>
        [ValueOrder(3)]
        [ValueName("Разрешение приема")]
        public bool RxEnable
        {
            get { return (bool)ReadProperty(() => RxEnable); }
            set { WriteProperty(() => RxEnable, value); }
        }

        /// <summary>
        /// Разрешение передачи
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Разрешение передачи")]
        public bool TxEnable
        {
            // Receive and transmit are separate flags, so one direction can be off while the other
            // is on.
            get { return (bool)ReadProperty(() => TxEnable); }
            set { WriteProperty(() => TxEnable, value); }
        }
    }
}
