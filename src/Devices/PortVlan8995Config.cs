/*
 * VLAN settings of one switch port: membership in the basic VLANs as one bool per port, priority,
 * CFI bit, VID, tag handling and two ingress filtering flags. Each value is stored through
 * ReadProperty and WriteProperty under its property expression. The attributes give each value's
 * display order, label and bounds.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// Конфигурация VLAN порта коммутатора
    /// </summary>
    public class PortVlan8995Config : PortVlanBaseConfig
    {
        /// <summary>
        /// Принадлежность к основным VLANам
        /// </summary>
        [ValueOrder(4)]
        [ValueName("Принадлежность VLAN")]
        public MultiBools Membership
        {
            // Device200M14 calls SetTemplate on this property with one bool per port, named P1 to
            // P5 there.
            get { return (MultiBools)ReadProperty(() => Membership); }
            set { WriteProperty(() => Membership, value); }
        }

        /// <summary>
        /// Приоритет
        /// </summary>
        [ValueOrder(5)]
        [ValueName("Приоритет")]
        [ValueMinValue(0)]
        [ValueMaxValue(7)]
        public int Priority
        {
            // The declared range 0 to 7 fits a three-bit priority value.
            get { return (int)ReadProperty(() => Priority); }
            set { WriteProperty(() => Priority, value); }
        }


        /// <summary>
        /// Бит CFI
        /// </summary>
        [ValueOrder(6)]
        [ValueName("Бит CFI")]
        public bool CfiBit
        {
            get { return (bool)ReadProperty(() => CfiBit); }
            set { WriteProperty(() => CfiBit, value); }
        }

        /// <summary>
        /// VID
        /// </summary>
        [ValueOrder(7)]
        [ValueName("VID")]
        [ValueMinValue(0)]
        [ValueMaxValue(4095)]
        public int Vid
        {
            // The declared range 0 to 4095 covers every 12-bit VID.
            get { return (int)ReadProperty(() => Vid); }
            set { WriteProperty(() => Vid, value); }
        }

        /// <summary>
        /// Управление тегом   
        /// </summary>
        [ValueOrder(8)]
        [ValueName("Управление тегом")]
        public PortVlan8995Tag Tag
        {
            // Tag handling is the PortVlan8995Tag enum, and the getter casts the stored object to
            // it.
            get { return (PortVlan8995Tag)ReadProperty(() => Tag); }
            set { WriteProperty(() => Tag, value); }
        }

        /// <summary>
        /// Ingress Vlan Filtering Mode
        /// </summary>
        [ValueOrder(9)]
        [ValueName("Режим сравнения на входе")]
        public bool IngressVlanFiltering
        {
            // Ingress filtering and non-PVID discard are independent bools, each stored on its
            // own.
            get { return (bool)ReadProperty(() => IngressVlanFiltering); }
            set { WriteProperty(() => IngressVlanFiltering, value); }
        }
        /// <summary>
        /// Discard Non-PVID
        /// </summary>
        [ValueOrder(10)]
        [ValueName("Удаление Non-PVID")]
        public bool DiscardNonPvid
        {
            get { return (bool)ReadProperty(() => DiscardNonPvid); }
            set { WriteProperty(() => DiscardNonPvid, value); }
        }
    }
}
