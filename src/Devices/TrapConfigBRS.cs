/*
 * Holds two trap configs. One per-port table has link and ingress/egress enables with matching
 * limits, and one digital sensor input has a single trap enable.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortTrapTableConfig : TrapTableBaseConfig
    {
        public bool Link
        {
            get { return (bool)ReadProperty(() => Link); }
            set { WriteProperty(() => Link, value); }
        }
        public bool TotalIngress
        {
            get { return (bool)ReadProperty(() => TotalIngress); }
            set { WriteProperty(() => TotalIngress, value); }
        }
        /// <summary>
        /// The limit runs from 0 to 125000000 in steps of 125000, which gives 1000 steps across the
        /// range.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(125000000), ValueIncValue(125000)]
        public int TotalIngressLimit
        {
            get { return (int)ReadProperty(() => TotalIngressLimit); }
            set { WriteProperty(() => TotalIngressLimit, value); }
        }
        public bool TotalEgress
        {
            get { return (bool)ReadProperty(() => TotalEgress); }
            set { WriteProperty(() => TotalEgress, value); }
        }
        /// <summary>
        /// This uses the same range and step as TotalIngressLimit.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(125000000), ValueIncValue(125000)]
        public int TotalEgressLimit
        {
            get { return (int)ReadProperty(() => TotalEgressLimit); }
            set { WriteProperty(() => TotalEgressLimit, value); }
        }
    }
    /// <summary>
    /// The sensor input config adds only the trap enable to its indexed base.
    /// </summary>
    public class SensInDigitalV01Config : SensIndexBaseConfig
    {
        public bool TrapEnable
        {
            get { return (bool)ReadProperty(() => TrapEnable); }
            set { WriteProperty(() => TrapEnable, value); }
        }
    }
}
